/*
 * When Fire3 is pressed while overlapping a trigger tagged "Wobby" and ItemManagement holds an
 * item, this object takes the overlapped object as a child at child 1's pose and swaps child 3 for
 * child 4. It also copies the item's name, points and bonus into GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Wobby : MonoBehaviour
{
    private bool inside;
    private bool gotItem;
    private GameObject entered;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Wobby") 
        {
            this.inside = true;
            this.entered = other.gameObject;
        } 
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Wobby"){
            this.inside = false;
            this.entered = null;
        }
    }

    private void Update() 
    {
        // Nothing here resets gotItem, so only the first press inside a zone with an item held attaches one.
        if (this.inside && Input.GetButtonDown("Fire3") && (!this.gotItem) && ItemManagement.Instance.objeto != null) 
        {
            // entered is non-null here because the trigger callbacks set it together with inside.
            this.entered.transform.SetParent(this.transform);
            this.entered.transform.position = this.transform.GetChild(1).position;
            this.entered.transform.rotation = this.transform.GetChild(1).rotation;

            this.gotItem = true;

            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(true);

            GameManager.Instance.wobbyItem = ItemManagement.Instance.objeto.name;
            GameManager.Instance.wobbyPoints = ItemManagement.Instance.objeto.points;
            GameManager.Instance.wobbySpecial = ItemManagement.Instance.objeto.bonus;

            // Clearing the held item after copying its values keeps it from being handed over
            // twice.
            ItemManagement.Instance.objeto = null;
        }
    }
}
