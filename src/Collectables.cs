/*
 * Each frame, mirrors the ten rank flags on GameManager onto the first ten children, showing a
 * child only while its flag is true. Ranks S, A, B, C, D and Loser map to children 0 to 5, and
 * Brutality, Edgy, Sexy and Yummy map to children 6 to 9.
 */
using UnityEngine;

public class Collectables : MonoBehaviour
{
    
    void Update()
    {
        // Child order in the hierarchy decides which rank each child shows. With fewer than ten
        // children, GetChild raises an out-of-bounds error.
        if (GameManager.Instance.RankS)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }

        if (GameManager.Instance.RankA)
        {
            transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(1).gameObject.SetActive(false);
        }

        if (GameManager.Instance.RankB)
        {
            transform.GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(2).gameObject.SetActive(false);
        }

        if (GameManager.Instance.RankC)
        {
            transform.GetChild(3).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(3).gameObject.SetActive(false);
        }

        if (GameManager.Instance.RankD)
        {
            transform.GetChild(4).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(4).gameObject.SetActive(false);
        }

        if (GameManager.Instance.RankLoser)
        {
            transform.GetChild(5).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(5).gameObject.SetActive(false);
        }
        // The four special ranks are separate flags from the letter ranks. Because GameManager
        // keeps every flag across scenes and runs, several children can be visible at once.
        if (GameManager.Instance.RankBrutality)
        {
            transform.GetChild(6).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(6).gameObject.SetActive(false);
        }
        if (GameManager.Instance.RankEdgy)
        {
            transform.GetChild(7).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(7).gameObject.SetActive(false);
        }
        if (GameManager.Instance.RankSexy)
        {
            transform.GetChild(8).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(8).gameObject.SetActive(false);
        }
        if (GameManager.Instance.RankYummy)
        {
            transform.GetChild(9).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(9).gameObject.SetActive(false);
        }
    }
}
