/*
 * Tracks the single held item in objeto and keeps a carried child object locked to another child's
 * pose.
 */
using UnityEngine;

public class ItemManagement : MonoBehaviour
{
    public static ItemManagement Instance;

    public Items objeto;

    private void Start()
    {
        Instance = this;
    }
    /// <summary>
    /// Returns false and changes nothing while something is held, so at most one item is held at a
    /// time.
    /// </summary>
    public bool GetItem(Items item)
    {
        if(objeto!= null)
        {
            return false;
        }
        else
        {
            objeto = item;
            return true;
        }
    }

    private void Update()
    {
        // Treats child 4 as the carried object and child 3 as the point it follows.
        if (transform.childCount >= 5)
        {
            transform.GetChild(4).position = transform.GetChild(3).position;
            transform.GetChild(4).rotation = transform.GetChild(3).rotation;
        }

        if (Input.GetButtonDown("Fire2") && objeto != null)
        {
            // Fire2 drops the item by unparenting child 4 and emptying the hand.
            transform.GetChild(4).parent = null;
            objeto = null;
        }
    }
}
