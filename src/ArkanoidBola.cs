/*
 * Drives the Arkanoid ball and the win and lose flow, sharing state through the static
 * Player.puntos score and Muerte.Vidas lives. Start zeroes the score and runs Empezar, which after
 * three seconds makes the Rigidbody2D dynamic and pushes it with a fixed force. Until launched,
 * Update pins the ball to playerObject's x. After launch, each collision speeds it up by fuerza on
 * every nonzero axis. Falling below y -8 either costs a life and relaunches the ball or ends the
 * game; reaching PuntosNecesarios shows Cartelganar.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ArkanoidBola : MonoBehaviour {
	public GameObject Gui;
	public GameObject VIDAS;
	public GameObject Cartelmuerte;
	public GameObject Cartelganar;
	public AudioClip MORIR;
	public int PuntosNecesarios;
	public GameObject Faltantes;
	private bool ballIsActive;
	private Vector3 ballPosition;
	/// <summary>
	/// Snapshot of the velocity taken at the start of each collision, before fuerza is applied.
	/// </summary>
	public Vector2 velocidad;
	private Vector2 ballInitialForce;
	public float fuerza;

	// This will be our "rod" that the ball bounces off of
	public GameObject playerObject;

	/// <summary>
	/// Moves each velocity axis further from zero by fuerza. For example, with fuerza 1, (3, -4)
	/// becomes (4, -5). An axis that is exactly 0 is left unchanged.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D obj) {
        velocidad = rigidbody2D.velocity;
        if (rigidbody2D.velocity.x > 0)
        {
            Vector2 nuevaVelocidad = rigidbody2D.velocity;
            nuevaVelocidad.x = rigidbody2D.velocity.x + fuerza;
            rigidbody2D.velocity = nuevaVelocidad;
        }
        if (rigidbody2D.velocity.x < 0)
        {
            Vector2 nuevaVelocidad = rigidbody2D.velocity;
            nuevaVelocidad.x = rigidbody2D.velocity.x - fuerza;
            rigidbody2D.velocity = nuevaVelocidad;
        }
        if (rigidbody2D.velocity.y > 0)
        {
            Vector2 nuevaVelocidad = rigidbody2D.velocity;
            nuevaVelocidad.y = rigidbody2D.velocity.y + fuerza;
            rigidbody2D.velocity = nuevaVelocidad;
        }
        if (rigidbody2D.velocity.y < 0)
        {
            Vector2 nuevaVelocidad = rigidbody2D.velocity;
            nuevaVelocidad.y = rigidbody2D.velocity.y - fuerza;
            rigidbody2D.velocity = nuevaVelocidad;
        }
	}
	/// <summary>
	/// Runs three seconds after each launch request. ballPosition records the spawn point, and the
	/// flag ends up true once the push is applied.
	/// </summary>
	public virtual IEnumerator Empezar()
	{
		yield return new WaitForSeconds(3);
		ballInitialForce = new Vector2(100.0F, 300.0F);
		ballIsActive = false;
		ballPosition = transform.position;
		// Kinematic bodies ignore forces, so the body must be made dynamic before AddForce has any
		// effect; it is set kinematic again after a lost life.
		rigidbody2D.isKinematic = false;
		rigidbody2D.AddForce(ballInitialForce);
		ballIsActive = !ballIsActive;
	}
	public virtual void Start () {
		Player.puntos = 0;
		StartCoroutine (Empezar());
	}
	
	// Update is called once per frame
	public virtual void Update()
	{

			// Checked every frame before the miss check. Once the target score is reached, the
			// same hidden and shown state is simply re-applied each frame.
			if(Player.puntos >= PuntosNecesarios)
			{
				ballIsActive = false;
				// Clearing the flag and setting y to 20 makes the next block hold the ball at
				// height 20 under the paddle's x, taking it out of play.
				ballPosition.y = 20;
				Gui.SetActive(false);
				VIDAS.SetActive(false);
				Cartelganar.SetActive(true);
			}
				
			// While the ball is inactive, it is held at ballPosition with x copied from the
			// paddle. Before the first launch ballPosition is still zero, so the ball sits at y 0.
			if( !ballIsActive && playerObject != null )
			{
				// Update the ball position to move along the x-axis relative to the player
				ballPosition.x = playerObject.transform.position.x;
				transform.position = ballPosition;
			}
				
			// If the ball is active...
			if(ballIsActive)
			{
				// Going below y -8 counts as a miss. With Muerte.Vidas at 0 or less the game ends.
				// Otherwise one life is spent, the ball is reset above the paddle at y 0, made
				// kinematic, and relaunched by Empezar.
				if (transform.position.y < -8)
					if ( Muerte.Vidas <= 0)
						{
						Player.puntos = 0;
						// Toggling the flag deactivates the ball, so from the next frame it is
						// parked at y 20 and this miss check stops running.
						ballIsActive = !ballIsActive;
						ballPosition.y = 20;
						audio.PlayOneShot(MORIR);
						Gui.SetActive(false);
						VIDAS.SetActive(false);
						Cartelmuerte.SetActive(true);
						}
					else 
					{
					Muerte.Vidas --;
					ballIsActive = !ballIsActive;
					ballPosition.x = playerObject.transform.position.x;
					ballPosition.y =0;
					transform.position = ballPosition;
					rigidbody2D.isKinematic = true;
					StartCoroutine (Empezar());						
					}	
			}
	}
	public virtual void Main(){}
}
