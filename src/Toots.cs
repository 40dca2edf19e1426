/*
 * Receiving point for the Toots character. When a Toots-tagged object is inside and something is
 * held, Fire3 parents that object here at child 1's pose and swaps child 3 for child 4. It then
 * records the held item's name, points and bonus as Toots's result and empties the hand.
 */
using UnityEngine;

public class Toots : MonoBehaviour
{
    private bool inside;
    private bool gotItem;
    private GameObject entered;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Toots")
        {
            inside = true;
            entered = other.gameObject;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Toots")
        {
            inside = false;
            entered = null;
        }
    }

    void Update()
    {
        // gotItem allows only one delivery. A second item can't replace the first.
        if (inside && Input.GetButtonDown("Fire3") && gotItem == false && ItemManagement.Instance.objeto != null)
        {
            entered.transform.SetParent(transform);
            entered.transform.position = transform.GetChild(1).position;
            entered.transform.rotation = transform.GetChild(1).rotation;
            gotItem = true;
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(4).gameObject.SetActive(true);
            // These three reads must happen before objeto is cleared below. The points later feed
            // GameManager.totalPoints.
            GameManager.Instance.tootsItem = ItemManagement.Instance.objeto.name;
            GameManager.Instance.tootsPoints = ItemManagement.Instance.objeto.points;
            GameManager.Instance.tootsSpecial = ItemManagement.Instance.objeto.bonus;
            ItemManagement.Instance.objeto = null;
        }
    }


}
