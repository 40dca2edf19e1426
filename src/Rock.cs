/*
 * Once this object has no children left, moves it forward at 5 units per second for cont seconds.
 */
using UnityEngine;

public class Rock : MonoBehaviour
{
    private bool gotItem;
    public float cont;

    // Update is called once per frame
    void Update()
    {
        if(transform.childCount <= 0)
        {
            // gotItem is never cleared, so the movement continues even if children are added back.
            gotItem = true;
        }

        if (gotItem && cont > 0)
        {
            cont -= Time.deltaTime;
            transform.Translate(Vector3.forward * 5 * Time.deltaTime);
        }
    }
}
