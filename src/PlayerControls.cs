/*
 * Moves a Rigidbody player from touches in the bottom third of the screen. A finger in the
 * leftmost fifth walks it left, one in the second fifth walks it right, and one in the right half
 * jumps it. Update sets the horizontal velocity each frame. When a downward ray finds "terrain" or
 * "Caja" close below, Update also sets the vertical velocity and plays a jump sound at most once
 * per 0.25 s. FixedUpdate keeps counter, which grows while the player stands horizontally still,
 * and pushes upward with a force while the jump zone is held over distant ground. Update reads
 * counter to choose which of two static Activo flags is on.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerControls : MonoBehaviour
{
    [NonSerialized]
    public static int NSaltos;

    /// <summary>
    /// Horizontal speed cap in units per second. Walking only adds velocity while below it, so the
    /// last step can overshoot: at 60 fps, 13.9 + 0.8 gives 14.7.
    /// </summary>
    public float walkSpeed = 14f;

    public float jumpHeight = 8f;

    /// <summary>
    /// Upward force applied each physics step while the jump zone is held and the centre ray finds
    /// something more than 0.74 below; at its default of zero it gives no lift.
    /// </summary>
    public float propulsion;

    public AudioClip jumpSound;

    private RaycastHit hit;

    /// <summary>
    /// Seconds since the last jump sound, grown every frame; it starts at zero, so a jump in the
    /// first 0.25 s after start is silent.
    /// </summary>
    private float jumpCounter;

    /// <summary>
    /// Scaled time the player has stood horizontally still. FixedUpdate and Main write it and
    /// Update reads it.
    /// </summary>
    private float counter = 0f;

    /// <summary>
    /// Growth rate for counter. With a 0.02 s fixed step and a value of 6, counter grows 0.12 per
    /// step and passes 15 after 125 steps, about 2.5 s of standing still.
    /// </summary>
    public int frameSpeed = 6;

    public virtual void Update()
    {
        jumpCounter += Time.deltaTime;
        // While counter is 15 or less, PlayerAnimator.Activo is on. After enough stillness the two
        // flags swap, and any horizontal motion resets counter to 0 and swaps them back.
        if (counter <= 15)
        {
            PlayerAnimatorMenu.Activo = false;
            PlayerAnimator.Activo = true;
        }
        else
        {
            PlayerAnimatorMenu.Activo = true;
            PlayerAnimator.Activo = false;
        }
        // Each touch is tested on its own, so a walk touch and a jump touch can both act in the
        // same frame.
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Screen.width / 5 is integer division. On a 1080-wide screen the left-walk zone
                // is x < 216 and the right-walk zone is 216 < x < 432, so a touch exactly at 216
                // moves nothing.
                if (touch.position.x < (Screen.width / 5))
                {
                    if (touch.position.y < (Screen.height / 3))
                    {
                        // When turning from rightward motion, horizontal speed drops to zero
                        // first, so reversing is instant instead of slowing through the old
                        // direction.
                        if (rigidbody.velocity.x > 0)
                        {
                            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                        // Accelerates at 48 units/s², about 0.8 per frame at 60 fps, so reaching
                        // the cap of 14 takes roughly 18 frames.
                        if (rigidbody.velocity.x > (-walkSpeed))
                        {
                            rigidbody.velocity = new Vector3(rigidbody.velocity.x - (48 * Time.deltaTime), rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                    }
                }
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
            // With no finger down, horizontal motion stops at once. The vertical and depth
            // velocity are kept, so a fall continues.
            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
        }
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.position.x > (Screen.width / 2))
                {
                    if (touch.position.y < (Screen.height / 3))
                    {
                        // A lone jump touch halts walking. With a second finger on a walk zone,
                        // the horizontal velocity set above is kept.
                        if (Input.touchCount == 1)
                        {
                            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                        // Six rays point straight down from 0.25 below the position, at x-0.5,
                        // x+0.5 and the centre. Each spot is cast once for "terrain" and once for
                        // "Caja", and each cast judges only the first collider hit. A hit under
                        // 0.74 away, meaning a surface within 0.99 of the position, counts as
                        // grounded.
                        if (Physics.Raycast(transform.position - new Vector3(0.5f, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            if (hit.transform.tag == "terrain")
                            {
                                if (hit.distance < 0.74f)
                                {
                                    // The vertical velocity is set, not added to, so several
                                    // grounded rays in one frame still give a single jump of
                                    // jumpHeight.
                                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
                                    // Resetting jumpCounter after the first sound stops the later
                                    // rays in this frame, and a held touch over the next 0.25 s,
                                    // from playing it again.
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
        // Only a horizontal velocity of exactly 0 counts as still, as set by Update's zeroing
        // branches. Inside FixedUpdate, Time.deltaTime returns the fixed step.
        if (rigidbody.velocity.x == 0)
            counter += Time.deltaTime * frameSpeed; else
            counter = 0;
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.position.x > (Screen.width / 2))
                {
                    if (touch.position.y < (Screen.height / 3))
                    {
                        // Repeats Update's single-touch halt at the physics rate.
                        if (Input.touchCount == 1)
                        {
                            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
                        }
                        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit))
                        {
                            // This is the reverse of Update's ground test: lift applies only while
                            // the centre ray finds something more than 0.74 below, whatever its
                            // tag. A ray that hits nothing adds no force.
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
    /// Adds one frame's scaled time to counter each time it is called.
    /// </summary>
    public virtual void Main()
    {
        counter += Time.deltaTime * frameSpeed;
    }
}
