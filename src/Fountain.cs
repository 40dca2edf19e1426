/*
 * Trades a Wobby-tagged object for item. While it is inside and the held item is named Coin, a
 * Fire3 press clears the held item, destroys the Wobby object and spawns item at spawnPoint, once
 * only.
 */
using UnityEngine;

public class Fountain : MonoBehaviour
{
    private bool inside;
    private bool gotItem;
    private GameObject entered;
    public Transform item;
    public Transform spawnPoint;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Wobby")
        {
            inside = true;
            entered = other.gameObject;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Wobby")
        {
            inside = false;
            entered = null;
        }
    }

    void Update()
    {
        // The null check has to come before reading name, because objeto is null whenever nothing
        // is held. name is the Items data field.
        if (inside && Input.GetButtonDown("Fire3") && !gotItem && ItemManagement.Instance.objeto != null && ItemManagement.Instance.objeto.name == "Coin")
        {
            ItemManagement.Instance.objeto = null;
            Destroy(entered);
            gotItem = true;
            Instantiate(item, spawnPoint.position, spawnPoint.rotation);
        }
    }
}
