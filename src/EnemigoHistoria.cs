/*
 * Drives an enemy pushed by a constant (x, y) force that cycles two textures and flashes a third
 * when a Player collision lowers its hit count. Update reads the timers that OnCollisionEnter
 * resets, and FixedUpdate applies the force, whose signs each Barrera bounce flips.
 */
using UnityEngine;

public class EnemigoHistoria : MonoBehaviour
{
	public AudioClip MORIR;
	public int golpes;
	
	public int x;
	public int y;
	public int salto;
	
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	
	public int frameSpeed = 6;
	
	public int aceleracionx = 2;
	public int aceleraciony = 2;
	
	public bool izquierda = true;
	private bool direction = true;
	
	private float counter;
	private float counter2 = 2;
	
	public void Update()
	{
		counter = counter + Time.deltaTime * frameSpeed;
		counter2 = counter2 + Time.deltaTime * frameSpeed;
		
		if (counter > 0)
		{
			if (this.renderer.material.mainTexture != imagen1)
				this.renderer.material.mainTexture = imagen1;
		}
		
		if (counter > 1)
		{
			if (this.renderer.material.mainTexture != imagen2)
				this.renderer.material.mainTexture = imagen2;
		}
			if (counter > 2)
				counter = 0;
		
			if (counter2 < 1)
				this.renderer.material.mainTexture = imagen3;
	}
		
	public void OnCollisionEnter(Collision obj)
	{
		
		
		if (obj.gameObject.tag == "Player")
		{
			// counter2 is reset on every Player hit, the fatal one included, so the flash texture
			// shows for 1/frameSpeed seconds.
			counter2 = 0;
			golpes--;
			if (golpes > 0)
				animation.Play();
			
			if (golpes <= 0)
			{
				audio.PlayOneShot(MORIR);
				
				// Freeing all constraints and enabling gravity lets the dead body fall until it is
				// destroyed 5 s later.
				rigidbody.constraints = RigidbodyConstraints.None;
				rigidbody.useGravity = true;
				
				Destroy(gameObject.collider);
				Destroy(gameObject, 5);
			}
			
		}
		
		if (obj.gameObject.tag == "terrain")
			rigidbody.AddForce(new Vector3(0,salto,0));
		
		if (obj.gameObject.tag == "Barrera")
			if (izquierda == true)
		{
			rigidbody.velocity = new Vector3(aceleracionx, aceleraciony, 0);
			x = -x;
			y = -y;
			transform.localScale = new Vector3(-0.4F, 0.4F, 1.5F);
			izquierda = false;
		}
		else
		{
		
			rigidbody.velocity = new Vector3(-aceleracionx, -aceleraciony, 0);
			x = -x;
			y = -y;
			transform.localScale = new Vector3(0.4F, 0.4F, 1.5F);
			izquierda = true;
		}
		
	}
		
	public void FixedUpdate()
	{
		rigidbody.AddForce(x, y, 0);
	}
	
	
	public void Main()
	{
		
		
	}
}
