/*
 * Trades a Toots-tagged object inside this trigger for item. On Fire3 it clears the held item,
 * destroys the Toots object, spawns item at spawnPoint and destroys this object.
 */
using UnityEngine;

public class Snake : MonoBehaviour
{
    private bool inside;
    private bool gotItem;
    private GameObject entered;
    public Transform item;
    public Transform spawnPoint;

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
        // No particular held item is needed, and one press is enough.
        if (inside && Input.GetButtonDown("Fire3") && !gotItem)
        {
            ItemManagement.Instance.objeto = null;
            Destroy(entered);
            gotItem = true;
            Instantiate(item, spawnPoint.position, spawnPoint.rotation);
            Destroy(gameObject);
        }


    }
}
