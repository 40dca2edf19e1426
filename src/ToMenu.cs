/*
 * Returns to the menu on Escape or when Menuster is called. It resets every character's item,
 * points and special in GameManager and frees the cursor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToMenu : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKey("escape"))
        {
            Menuster();
        }
    }

    public void Menuster()
    {
        // The rank flags are not reset, so earned ranks carry over to later runs.
        GameManager.Instance.swaggyItem = "None";
        GameManager.Instance.swaggyPoints = 0;
        GameManager.Instance.swaggySpecial = "No";

        GameManager.Instance.tootsItem = "None";
        GameManager.Instance.tootsPoints = 0;
        GameManager.Instance.tootsSpecial = "No";

        GameManager.Instance.wobbyItem = "None";
        GameManager.Instance.wobbyPoints = 0;
        GameManager.Instance.wobbySpecial = "No";
        Cursor.lockState = CursorLockMode.None;
        SceneManager.LoadScene("Menu");
    }
}
