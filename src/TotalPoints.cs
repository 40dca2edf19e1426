/*
 * Shows GameManager's totalPoints each frame. GameManager recomputes that sum in its own Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalPoints : MonoBehaviour
{
    private Text collectText;

    private void Start()
    {
        collectText = GetComponent<Text>();
    }
    // Update is called once per frame
    void Update()
    {
        collectText.text = GameManager.Instance.totalPoints.ToString();
    } 
}
