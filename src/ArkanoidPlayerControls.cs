/*
 * Touch controls for a 2D character, using the bottom third of the screen. There, the left fifth
 * pushes left, the second fifth pushes right and the right half jumps. Update handles walking and
 * ground-checked jumps, while FixedUpdate adds upward force while the jump zone is held in the
 * air. Ground checks use 3D Physics.Raycast, which detects only 3D colliders, from points along
 * the character's base, while movement goes through rigidbody2D. With no touches at all,
 * horizontal velocity is cleared every frame.
 */
using UnityEngine;

[System.Serializable]
public class ArkanoidPlayerControls : MonoBehaviour {
    /// <summary>
    /// Cap on horizontal walking speed. Touch acceleration is 48 units per second squared, so a cap
    /// of 14 is reached in about 0.29 s.
    /// </summary>
    public float walkSpeed = 14;
    /// <summary>
    /// Assigned directly as the upward velocity on a grounded jump, not used as a height in units.
    /// </summary>
    public float jumpHeight = 8;
    [System.NonSerialized]
    public static int NSaltos;
    public float propulsion;
    public float speed;
    public AudioClip jumpSound;
    public float boundary;
    /// <summary>
    /// Shared by every ray check in both update methods; each Raycast overwrites it before it is
    /// read.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Seconds since the jump sound last played. It limits only the sound, not the jump, to at most
    /// once per 0.25 s.
    /// </summary>
    private float jumpCounter;

    // Update is called once per frame
    public virtual void Update()
    {
        jumpCounter += Time.deltaTime;
        // The else pairs with this if, so only zero touches stops horizontal motion. A touch
        // outside both walk zones leaves velocity as it was.
        if (Input.touchCount > 0)
		foreach(Touch toque in Input.touches)
            {
                // Left zone covers the left fifth of the width and the bottom third of the height.
                // For example, on a 1000 by 600 screen that is x < 200 and y < 200, with integer
                // division truncating both bounds.
                if (toque.position.x < Screen.width / 5 && toque.position.y < Screen.height / 3)
                {
                    // Rightward motion is cancelled first, so changing direction is immediate
                    // instead of slowing down through zero.
                    if (rigidbody2D.velocity.x > 0)
                    {
                        Vector2 velocidad = rigidbody2D.velocity;
                        velocidad.x = 0;
                        rigidbody2D.velocity = velocidad;
                    }
                    // Accelerates left until reaching -walkSpeed. The last step can pass the cap
                    // by up to one frame's increment: at 60 fps, -13.5 becomes -14.3.
                    if (rigidbody2D.velocity.x > -walkSpeed)
                    {
                        Vector2 velocidad = rigidbody2D.velocity;
                        velocidad.x = rigidbody2D.velocity.x - 48 * Time.deltaTime;
                        rigidbody2D.velocity = velocidad;
                    }
                }
                // Right zone lies between one and two fifths of the width, in the same bottom
                // third. The strip from two fifths to half the width matches neither walking nor
                // jumping.
                if (toque.position.x > Screen.width / 5 && toque.position.x < Screen.width / 5 * 2 && toque.position.y < Screen.height / 3)
                {
                    if (rigidbody2D.velocity.x < 0)
                    {
                        Vector2 velocidad = rigidbody2D.velocity;
                        velocidad.x = 0;
                        rigidbody2D.velocity = velocidad;
                    }
                    if (rigidbody2D.velocity.x < walkSpeed)
                    {
                        Vector2 velocidad = rigidbody2D.velocity;
                        velocidad.x = rigidbody2D.velocity.x + 48 * Time.deltaTime;
                        rigidbody2D.velocity = velocidad;
                    }
                }
            }
        else
        {
            Vector2 velocidad = rigidbody2D.velocity;
            velocidad.x = 0;
            rigidbody2D.velocity = velocidad;
        }
        // Jumping is handled in a separate loop, so a walk touch and a jump touch in the same
        // frame both take effect.
        if (Input.touchCount > 0)
            {
		foreach(Touch toque in Input.touches)
                    if (toque.position.x > Screen.width / 2 && toque.position.y < Screen.height / 3)
                    {
                        // A lone jump touch also stops horizontal motion. With a second finger
                        // down, the walking applied by the first loop is kept.
                        if (Input.touchCount == 1)
                        {
                            Vector2 velocidad = rigidbody2D.velocity;
                            velocidad.x = 0;
                            rigidbody2D.velocity = velocidad;
                        }
                        // Six downward probes start 0.25 below the centre, at x - 0.5, x + 0.5 and
                        // x. Three accept "terrain" and three accept "Caja", and any such hit
                        // closer than 0.74 counts as grounded. Raycast reports only the nearest
                        // collider, so a closer collider with another tag blocks that probe. Every
                        // successful probe sets the same vertical velocity, so several hits do not
                        // stack.
                        if (Physics.Raycast(transform.position - new Vector3(0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                            if (hit.transform.tag == "terrain")
                                if (hit.distance < 0.74f)
                                {
                                    {
                                        Vector2 velocidad = rigidbody2D.velocity;
                                        velocidad.y = jumpHeight;
                                        rigidbody2D.velocity = velocidad;
                                    }
                                    // Because the first success resets the counter, later probes
                                    // in the same frame skip the sound.
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                        // Right-hand probe, since subtracting -0.5 moves the origin to x + 0.5.
                        if (Physics.Raycast(transform.position - new Vector3(-0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                            if (hit.transform.tag == "terrain")
                                if (hit.distance < 0.74f)
                                {
                                    {
                                        Vector2 velocidad = rigidbody2D.velocity;
                                        velocidad.y = jumpHeight;
                                        rigidbody2D.velocity = velocidad;
                                    }
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                        // Centre probe for "terrain".
                        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                            if (hit.transform.tag == "terrain")
                                if (hit.distance < 0.74f)
                                {
                                    {
                                        Vector2 velocidad = rigidbody2D.velocity;
                                        velocidad.y = jumpHeight;
                                        rigidbody2D.velocity = velocidad;
                                    }
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                        // The same three probes are repeated for objects tagged "Caja", in the
                        // order centre, left, right.
                        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                            if (hit.transform.tag == "Caja")
                                if (hit.distance < 0.74f)
                                {
                                    {
                                        Vector2 velocidad = rigidbody2D.velocity;
                                        velocidad.y = jumpHeight;
                                        rigidbody2D.velocity = velocidad;
                                    }
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                        if (Physics.Raycast(transform.position - new Vector3(0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                            if (hit.transform.tag == "Caja")
                                if (hit.distance < 0.74f)
                                {
                                    {
                                        Vector2 velocidad = rigidbody2D.velocity;
                                        velocidad.y = jumpHeight;
                                        rigidbody2D.velocity = velocidad;
                                    }
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                        if (Physics.Raycast(transform.position - new Vector3(-0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                            if (hit.transform.tag == "Caja")
                                if (hit.distance < 0.74f)
                                {
                                    {
                                        Vector2 velocidad = rigidbody2D.velocity;
                                        velocidad.y = jumpHeight;
                                        rigidbody2D.velocity = velocidad;
                                    }
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                    }
            }
    }
    /// <summary>
    /// While the jump zone is held and the ground below is farther than 0.74, propulsion is added
    /// on each physics step through rigidbody2D.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (Input.touchCount > 0)
		foreach(Touch toque in Input.touches)
            {
                // Every touch in the jump zone adds its own force, so two fingers there double the
                // push each step.
                if (toque.position.x > Screen.width / 2 && toque.position.y < Screen.height / 3)
                {
                    if (Input.touchCount == 1)
                    {
                        Vector2 velocidad = rigidbody2D.velocity;
                        velocidad.x = 0;
                        rigidbody2D.velocity = velocidad;
                    }
                    // The tag is not checked here. If the centre probe hits nothing at all, no
                    // force is added.
                    if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        if (hit.distance > 0.74f)
                            rigidbody2D.AddForce(new Vector2(0, propulsion));
                }
            }
    }
    public virtual void Main(){}
}
