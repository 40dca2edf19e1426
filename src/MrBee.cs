/*
 * Trades a Swaggy-tagged object for item. With a held item named Bee Hive, a Fire3 press clears
 * the hand, destroys the Swaggy object, spawns item at spawnPoint and hides child 10, once only.
 */
using UnityEngine;

public class MrBee : MonoBehaviour
{
    private bool inside;
    private bool gotItem;
    private GameObject entered;
    public Transform item;
    public Transform spawnPoint;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Swaggy")
        {
            inside = true;
            entered = other.gameObject;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Swaggy")
        {
            inside = false;
            entered = null;
        }
    }

    void Update()
    {
        // Null is checked before name, and gotItem stops a second exchange.
        if (inside && Input.GetButtonDown("Fire3") && !gotItem && ItemManagement.Instance.objeto != null && ItemManagement.Instance.objeto.name == "Bee Hive")
        {
            ItemManagement.Instance.objeto = null;
            Destroy(entered);
            gotItem = true;
            Instantiate(item, spawnPoint.position, spawnPoint.rotation);
            // Assumes at least eleven children.
            transform.GetChild(10).gameObject.SetActive(false);
        }


    }

}
