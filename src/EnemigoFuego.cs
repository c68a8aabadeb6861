/*
 * Drives a walking enemy that fires projectiles on a timer, cycles two textures as a walk
 * animation, and reacts to collisions. Update fires and picks the texture from three timers that
 * OnCollisionEnter resets. FixedUpdate pushes the body each physics step with force x, whose sign
 * each bounce flips. izquierda, set by bounces, aims each shot.
 */
using UnityEngine;

public class EnemigoFuego : MonoBehaviour
{
	public AudioClip MORIR;
	public int golpes;
	
	public int x;
	public int salto;
	
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	
	public int frameSpeed = 6;
	
	public int aceleracion = 2;
	public int projectil;
	
	private bool izquierda = true;
	private bool direction = true;
	
	private float counter;
	/// <summary>
	/// Starting at 2 and 8 keeps the hit and death flashes off until a collision resets them to 0.
	/// </summary>
	private float counter2 = 2;
	private float counter3 = 8;
	
	public Rigidbody rocketPrefab;
	public Transform barrelEnd;
	
	public float Proximo = 2F;
	public float spawnRate = 2F;
	
	public void Start()
	{
		Physics.IgnoreLayerCollision(9, 15, true);
		Physics.IgnoreLayerCollision(14, 15, true);
		Physics.IgnoreLayerCollision(15, 15, true);
	}
	
	public void SpawnEgg()
	{
		Rigidbody rocketInstance;
		// The vertical push is ten times the horizontal; with projectil 50 and izquierda true the
		// force is (-50, 500, 0).
		rocketInstance = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody;
		
		if (izquierda == true)
		rocketInstance.AddForce(new Vector3(-projectil, projectil * 10, 0));
		
		if (izquierda == false)
		rocketInstance.AddForce(new Vector3(projectil, projectil * 10, 0));
	}
	
	public void Update()
	{
		if (Proximo < Time.time) 
		{
			
			SpawnEgg();
			// The next shot is scheduled from the current time, so a slow frame delays later shots
			// rather than firing a burst.
			Proximo = Time.time + spawnRate;
		}
		
		counter = counter + Time.deltaTime * frameSpeed;
		counter2 = counter2 + Time.deltaTime * frameSpeed;
		counter3 = counter3 + Time.deltaTime * frameSpeed;
		
		if (counter > 0)
		{
			if (this.renderer.material.mainTexture != imagen1)
				this.renderer.material.mainTexture = imagen1;
		}
		
		if (counter > 1)
		{
			if (this.renderer.material.mainTexture != imagen2)
				this.renderer.material.mainTexture = imagen2;
			if (counter > 2)
				counter = 0;
		}
		
		// These checks run last, so the flash texture overrides the walk frame; at frameSpeed 6
		// the hit flash lasts about 1/6 s and the death flash 8/6 s.
		if (counter2 < 1)
			this.renderer.material.mainTexture = imagen3;
		
		if (counter3 < 8)
			this.renderer.material.mainTexture = imagen3;
	}
		
	public void OnCollisionEnter(Collision obj)
	{
		
		
		if (obj.gameObject.tag == "Player")
		{
			golpes--;
			
			if (golpes > 0)
			{
				counter2 = 0;
				animation.Play();
			}
			if (golpes <= 0)
			{
				counter3 = 0;
				audio.PlayOneShot(MORIR);
				// Removing the collider stops further collision callbacks; the object itself is
				// destroyed 5 s later.
				Destroy(gameObject.collider);
				Destroy(gameObject, 5);
			}
			
		}
		
		if (obj.gameObject.tag == "terrain")
			rigidbody.AddForce(new Vector3(0,salto,0));
		
		if (obj.gameObject.tag == "Barrera")
			if (izquierda == true)
			{
				rigidbody.velocity = new Vector3(aceleracion, 0, 0);
				x = -x;
				transform.localScale = new Vector3(-1.5F, 1.5F, 1.5F);
				izquierda = false;
			}
		else
		{
		
			rigidbody.velocity = new Vector3(-aceleracion, 0, 0);
			x = -x;
			transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
			izquierda = true;
		}
		
		if (obj.gameObject.tag == "Caja")
			if (izquierda == true)
			{
				rigidbody.velocity = new Vector3(aceleracion, 0, 0);
		  		x = -x;
				transform.localScale = new Vector3(-1.5F, 1.5F, 1.5F);
				izquierda = false;
			}
		else
		{
		
			rigidbody.velocity = new Vector3(-aceleracion, 0, 0);
			x = -x;
			transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
			izquierda = true;
		}	
	}
		
	public void FixedUpdate()
	{
		rigidbody.AddForce(x, 0, 0);
	}
	
	
	public void Main()
	{
		
		
	}
}
