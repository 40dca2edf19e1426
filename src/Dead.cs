/*
 * When a collider tagged Piedra touches this object, it is replaced by item at the same position
 * and rotation.
 */
using UnityEngine;

public class Dead : MonoBehaviour
{
    public Transform item;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Piedra")
        {
            Instantiate(item, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
