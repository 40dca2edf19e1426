/*
 * Makes this object a pickup. When the Player-tagged object is within characterDistance of point
 * and Fire1 is pressed, it offers objeto to ItemManagement and, if accepted, parents itself to the
 * player. Its rigidbody is frozen while it has a parent and released when dropped.
 */
using UnityEngine;

public class KeyX : MonoBehaviour
{
    private Rigidbody rb;

    public Items objeto;
    public Transform player;
    public Transform point;
    public float characterDistance = 1;
    private bool isNear;
    public LayerMask playerMask;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        if (gameObject.transform.parent != null)
        {
            // Freezing position and rotation lets the parent carry the object without physics
            // pulling it away.
            rb.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        }
        else
        {
            rb.constraints = RigidbodyConstraints.None;
        }

        isNear = Physics.CheckSphere(point.position, characterDistance, playerMask);
        // GetItem is evaluated last, so the hand slot is claimed only when the player is near and
        // has pressed Fire1. A false result leaves the object where it is.
        if (isNear && Input.GetButtonDown("Fire1") && ItemManagement.Instance.GetItem(objeto) == true)
        {
            gameObject.transform.parent = player;
        }

    }
    private void OnDrawGizmosSelected()
    {
        if(point == null)
        {
            return;
        }
        Gizmos.DrawWireSphere(point.position, characterDistance);
    }
}
