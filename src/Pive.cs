/*
 * A Toots-tagged trigger. Given a held item named Snake, a Fire3 press consumes that item and the
 * Toots object, then slides this object down and forward at 5 units per second for cont seconds.
 * When cont reaches zero it hides children 0, 3 and 4, tips 90 degrees about X and spawns cara.
 */
using UnityEngine;

public class Pive : MonoBehaviour
{
    private bool inside;
    private bool gotItem;
    private GameObject entered;
    public Transform cara;
    public float cont;
    private bool tippedOver;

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
        if (inside && Input.GetButtonDown("Fire3") && !gotItem && ItemManagement.Instance.objeto != null && ItemManagement.Instance.objeto.name == "Snake")
        {
            ItemManagement.Instance.objeto = null;
            Destroy(entered);
            gotItem = true;
        }

        // cont counts down by frame time. For example, cont 2 gives about 10 units of travel along
        // each local axis before stopping.
        if(gotItem && cont > 0)
        {
            cont -= Time.deltaTime;
            transform.Translate(Vector3.down * 5 * Time.deltaTime);
            transform.Translate(Vector3.forward * 5 * Time.deltaTime);
        }
        // Runs once, guarded by tippedOver. If cont starts at zero or below, it fires on the first
        // frame.
        if(cont <= 0 && tippedOver == false)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(4).gameObject.SetActive(false);
            transform.Rotate(90, 0, 0);
            // cara is spawned after the rotation, so it takes the tipped-over orientation.
            Instantiate(cara, transform.position, transform.rotation);
            tippedOver = true;
        }
    }

}
