using UnityEngine;

public class Exit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Application.Quit is ignored when running inside the Unity editor.
        if (Input.GetKey("escape"))
        {
            Application.Quit();
        }
    }
}
