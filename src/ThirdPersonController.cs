/*
 * Moves a CharacterController relative to the camera's yaw each frame, turning the character
 * smoothly toward its movement and applying jumping and gravity.
 */
using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
    public CharacterController controller;
    public Transform cam;
    public float speed = 5f;
    public float smoothing = .1f;
    public float turnSmooth;
    public float gravity = -9.81f;
    public float groundDistance = .1f;
    public float jumpHeight = 3;

    private Vector3 velocity;
    public Transform groundCheck;
    public LayerMask groundMask;
    private bool isGrounded;

    private void Start()
    {
        // Locks the cursor for play. End and ToMenu unlock it again when leaving the level.
        Cursor.lockState = CursorLockMode.Locked;
    }
    // Update is called once per frame
    void Update()
    {
        isGrounded = Physics.CheckSphere(groundCheck.position, groundDistance, groundMask);
        // A small downward speed rather than zero keeps the controller pressed to the ground and
        // stops fall speed building up while standing.
        if(isGrounded && velocity.y < 0)
        {
            velocity.y = -2f;
        }
        float horizontalMov = Input.GetAxisRaw("Horizontal");
        float verticalMov = Input.GetAxisRaw("Vertical");
        Vector3 direction = new Vector3(horizontalMov, 0f, verticalMov).normalized;
        // No turning or moving without input, so the character keeps its last facing.
        if (direction.magnitude >= .1f)
        {
            // The input angle is added to the camera yaw. For example, pressing right (90 degrees)
            // with a camera yaw of 30 degrees targets 120 degrees.
            float targetAngle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg + cam.eulerAngles.y;
            float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, targetAngle, ref turnSmooth, smoothing);
            transform.rotation = Quaternion.Euler(0f, angle, 0f);

            Vector3 moveDir = Quaternion.Euler(0f, targetAngle, 0f) * Vector3.forward;
            controller.Move(moveDir.normalized * speed * Time.deltaTime);
        }

        if (Input.GetButtonDown("Jump") && isGrounded)
        {
            // Uses v = sqrt(2gh). With jumpHeight 3 and gravity -9.81, the upward speed is about
            // 7.67 units per second.
            velocity.y = Mathf.Sqrt(jumpHeight * -2f * gravity);
        }
        velocity.y += gravity * Time.deltaTime;
        // deltaTime is applied twice because gravity is an acceleration: velocity grows by g·dt,
        // and the move is velocity·dt.
        controller.Move(velocity * Time.deltaTime);
    }
}
