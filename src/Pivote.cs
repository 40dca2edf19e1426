/*
 * Trades a Toots-tagged object for item. With a held item named Sword, a Fire3 press clears the
 * hand, destroys the Toots object, spawns item at spawnPoint, turns this object 90 degrees about X
 * and hides child 6, once only.
 */
using UnityEngine;

public class Pivote : MonoBehaviour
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
        // Null must be checked before name. gotItem makes this a one-time event.
        if (inside && Input.GetButtonDown("Fire3") && !gotItem && ItemManagement.Instance.objeto != null && ItemManagement.Instance.objeto.name == "Sword")
        {
            ItemManagement.Instance.objeto = null;
            Destroy(entered);
            gotItem = true;
            Instantiate(item, spawnPoint.position, spawnPoint.rotation);
            transform.Rotate(90, 0, 0);
            transform.GetChild(6).gameObject.SetActive(false);
        }


    }

}
