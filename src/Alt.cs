/*
 * Each frame, shows child 1 and hides child 0 once GameManager reports every rank earned, and does
 * the reverse otherwise.
 */
using UnityEngine;

public class Alt : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.allRank)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }
}
