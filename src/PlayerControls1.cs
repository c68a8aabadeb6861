/*
 * Moves a Rigidbody player from touches in the bottom third of the screen. A finger in the
 * leftmost fifth accelerates it left and one in the second fifth accelerates it right. A finger in
 * the right half jumps it when a downward ray finds "terrain" or "Caja" close beneath. Update
 * handles walking, stopping and jumping each frame, and the jump sound plays at most once per 0.25
 * s. FixedUpdate adds upward force each physics step while the jump zone is held over distant
 * ground. Unlike PlayerControls, it keeps no still-time counter and sets no animator flags.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerControls1 : MonoBehaviour
{
    [NonSerialized]
    public static int NSaltos;

    /// <summary>
    /// Cap on horizontal speed. Acceleration stops once it is reached, but the final step may pass
    /// it by up to one frame's increment.
    /// </summary>
    public float walkSpeed = 14f;

    public float jumpHeight = 8f;

    /// <summary>
    /// Upward force added per physics step while the jump zone is held and the ground under the
    /// centre ray is more than 0.74 away; zero means no lift.
    /// </summary>
    public float propulsion;

    public AudioClip jumpSound;

    private RaycastHit hit;

    /// <summary>
    /// Time since the last jump sound. It starts at zero, so jumps in the first quarter second make
    /// no sound.
    /// </summary>
    private float jumpCounter;

    public virtual void Update()
    {
        // Grows by real frame time, so the 0.25 s gap between sounds does not depend on frame
        // rate.
        jumpCounter += Time.deltaTime;
        // Touches are handled one by one, so one finger can walk while another jumps.
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // The zone bounds use integer division. With a 720-wide screen, left-walk is x <
                // 144 and right-walk is 144 < x < 288, and a touch exactly on 144 does nothing.
                if (touch.position.x < (Screen.width / 5))
                {
                    if (touch.position.y < (Screen.height / 3))
                    {
                        // Leftward input first cancels any rightward speed, so the change of
                        // direction is immediate.
                        if (rigidbody.velocity.x > 0)
                        {
                            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                        // Subtracts 48 units/s² times the frame time, about 0.8 per frame at 60
                        // fps, until speed reaches -walkSpeed.
                        if (rigidbody.velocity.x > (-walkSpeed))
                        {
                            rigidbody.velocity = new Vector3(rigidbody.velocity.x - (48 * Time.deltaTime), rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                    }
                }
                // Right-walk zone: the second fifth of the width, bottom third of the height,
                // mirroring the left branch.
                if (touch.position.x > (Screen.width / 5))
                {
                    if (touch.position.x < ((Screen.width / 5) * 2))
                    {
                        if (touch.position.y < (Screen.height / 3))
                        {
                            if (rigidbody.velocity.x < 0)
                            {
                                rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                            }
                            if (rigidbody.velocity.x < walkSpeed)
                            {
                                rigidbody.velocity = new Vector3(rigidbody.velocity.x + (48 * Time.deltaTime), rigidbody.velocity.y, rigidbody.velocity.z);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Lifting every finger stops horizontal motion outright but leaves vertical velocity
            // alone, so a jump or fall carries on.
            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
        }
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Jump zone: the right half of the width in the bottom third of the height.
                if (touch.position.x > (Screen.width / 2))
                {
                    if (touch.position.y < (Screen.height / 3))
                    {
                        // With only the jump finger down, walking stops. If another finger is also
                        // down, the walk velocity from above survives.
                        if (Input.touchCount == 1)
                        {
                            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                        // Three ray origins, at x-0.5, x+0.5 and the centre, all 0.25 below the
                        // position, are each cast twice, once per tag. A first hit closer than
                        // 0.74 means ground lies within 0.99 of the position.
                        if (Physics.Raycast(transform.position - new Vector3(0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "terrain")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    // Assigning jumpHeight outright means repeated grounded hits
                                    // in the same frame give one jump, not a stacked one.
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    // Only the first qualifying ray after the 0.25 s gap plays the
                                    // sound, because it resets the timer for the rays after it.
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                            }
                        }
                        if (Physics.Raycast(transform.position - new Vector3(-0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "terrain")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                            }
                        }
                        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "terrain")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                            }
                        }
                        // Same grounded test as above, but it accepts objects tagged "Caja",
                        // letting the player jump off them.
                        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "Caja")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                            }
                        }
                        if (Physics.Raycast(transform.position - new Vector3(0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "Caja")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                            }
                        }
                        if (Physics.Raycast(transform.position - new Vector3(-0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "Caja")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    if (jumpCounter > 0.25f)
                                    {
                                        audio.PlayOneShot(jumpSound);
                                        jumpCounter = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void FixedUpdate()
    {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.position.x > (Screen.width / 2))
                {
                    if (touch.position.y < (Screen.height / 3))
                    {
                        // Keeps the single-touch halt in step with physics updates.
                        if (Input.touchCount == 1)
                        {
                            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            // Force applies only when the centre ray's hit is farther than 0.74,
                            // whatever its tag. If the ray hits nothing, the player gets no lift.
                            if (hit.distance > 0.74f)
                            {
                                rigidbody.AddForce(0, propulsion, 0);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Has no body, so unlike PlayerControls.Main it advances no counter.
    /// </summary>
    public virtual void Main()
    {
    }

    /// <summary>
    /// Assigns the same values as the field initializers. Unity applies serialized Inspector values
    /// after construction, so these act only as defaults.
    /// </summary>
    public PlayerControls1()
    {
        walkSpeed = 14f;
        jumpHeight = 8f;
    }
}
