/*
 * Drives an enemy that either walks or flies, depending on volador, and fires projectiles on a
 * timer while Spawn is set. Update picks a helmeted or bare texture pair by the hit count and
 * overlays hit and death flashes from timers that OnCollisionEnter resets. OnCollisionEnter runs
 * one of two near-identical branches: the walker bounces only in x, while the flier also flips y
 * and falls under gravity on death. FixedUpdate applies the force (x, y), whose signs the bounces
 * flip.
 */
using UnityEngine;

public class EnemigoNormal : MonoBehaviour
{
	public AudioClip MORIR;
	public int golpes;
	
	public int x;
	public int y;
	public int salto;
	
	public Texture Casco1;
	public Texture Casco2;
	
	public Texture Normal1;
	public Texture Normal2;
	
	public Texture GolpeCasco;
	public Texture GolpeNormal;
	
	public GameObject Casco;
	
	public int frameSpeed = 6;
	
	public int aceleracionx = 2;
	public int aceleraciony = 2;
	
	public bool volador;
	
	private bool izquierda = true;
	private bool direction = true;
	
	private float counter;
	private float counter2 = 2;
	private float counter3 = 8;
	
	
	public bool Spawn;
	
	public int projectil;
	
	public float Proximo = 2F;
	public float spawnRate = 2F;
	
	public Rigidbody rocketPrefab;
	public Transform barrelEnd;
	
	public void Start()
	{
		// IgnoreLayerCollision applies to the whole physics scene, not only to this object, and is
		// set again by each instance that starts.
		Physics.IgnoreLayerCollision(9, 15, true);
		Physics.IgnoreLayerCollision(14, 15, true);
		Physics.IgnoreLayerCollision(15, 15, true);
	}
	
	public void SpawnEgg()
	{
		Rigidbody rocketInstance;
		rocketInstance = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody;
		
		if (izquierda == true)
			rocketInstance.AddForce(new Vector3(-projectil, projectil * 10, 0));
		
		if (izquierda == false)
			rocketInstance.AddForce(new Vector3(projectil, projectil * 10, 0));
	}

	
	public void Update()
	{
		
		// Firing needs both the timer and Spawn; while Spawn is false Proximo stays in the past,
		// so a shot fires on the first frame after Spawn becomes true.
		if (Proximo < Time.time && Spawn == true) 
		{
			
			SpawnEgg();
			Proximo = Time.time + spawnRate;
		}
		counter = counter + Time.deltaTime * frameSpeed;
		counter2 = counter2 + Time.deltaTime * frameSpeed;
		counter3 = counter3 + Time.deltaTime * frameSpeed;
		
		
		// golpes above 1 selects the helmeted pair; starting from 3, the first hit leaves 2 and
		// keeps it, and the second leaves 1 and switches to the bare pair.
		if (golpes > 1)
		{
			
			if (counter > 0)
			{
				if (this.renderer.material.mainTexture != Casco1)
					this.renderer.material.mainTexture = Casco1;
			}
			
			if (counter > 1)
			{
				if (this.renderer.material.mainTexture != Casco2)
					this.renderer.material.mainTexture = Casco2;
			}
			
			// The hit flash lasts while counter2 is below 2, about 1/3 s at frameSpeed 6.
			if (counter2 < 2)
					this.renderer.material.mainTexture = GolpeCasco;
			
			if (counter > 2)
					counter = 0;
		}
		
		
		if (golpes <= 1)
		{
			
			if (counter > 0)
			{
				if (this.renderer.material.mainTexture != Normal1)
					this.renderer.material.mainTexture = Normal1;
			}
			
			if (counter > 1)
			{
				if (this.renderer.material.mainTexture != Normal2)
					this.renderer.material.mainTexture = Normal2;
			}
			
			if (counter2 < 2)
				this.renderer.material.mainTexture = GolpeNormal;
			
			if (counter > 2)
				counter = 0;
			
			// The death flash is checked only in this branch, because golpes is at most 0 after
			// death.
			if (counter3 < 8)
				this.renderer.material.mainTexture = GolpeNormal;
		}
	}
		
	public void OnCollisionEnter(Collision obj)
	{
		
		
		if (volador == false)
		{
			if (obj.gameObject.tag == "Player")
			{
				counter2 = 0;
				// The walker plays the animation on every hit, the fatal one included; the flier
				// plays it only while golpes stays above 0.
				animation.Play();
				golpes--;
				
				// Reaching exactly one remaining hit activates the Casco object, at the same point
				// where Update switches to the bare textures.
				if (golpes == 1)
					Casco.SetActive(true);
				
				if (golpes <= 0)
				{
					counter3 = 0;
					audio.PlayOneShot(MORIR);
					
					Destroy(gameObject.collider);
					Destroy(gameObject, 5);
				}
				
			}
		
			if (obj.gameObject.tag == "terrain")
				rigidbody.AddForce(new Vector3(0,salto,0));
		
			if (obj.gameObject.tag == "Barrera")
				if (izquierda == true)
				{
					rigidbody.velocity = new Vector3(aceleracionx, 0, 0);
					x = -x;
					transform.localScale = new Vector3(-1.5F, 1.5F, 1.5F);
					izquierda = false;
				}
			else
			{
		
				rigidbody.velocity = new Vector3(-aceleracionx, 0, 0);
				x = -x;
				transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
				izquierda = true;
			}
		
			if (obj.gameObject.tag == "Caja")
				if (izquierda == true)
				{
					rigidbody.velocity = new Vector3(aceleracionx, 0, 0);
					x = -x;
					transform.localScale = new Vector3(-1.5F, 1.5F, 1.5F);
					izquierda = false;
				}
			else
			{
		
				rigidbody.velocity = new Vector3(-aceleracionx, 0, 0);
				x = -x;
				transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
				izquierda = true;
			}	
		}
		else
		{
		
			if (obj.gameObject.tag == "Player")
			{
				counter2 = 0;
				golpes--;
				
				if (golpes > 0)
				{
					counter2 = 0;
					animation.Play();
				}
				
				if (golpes == 1)
					Casco.SetActive(true);
				
				if (golpes <= 0)
				{
					counter3 = 0;
					
					audio.PlayOneShot(MORIR);
					
					// Releasing constraints and turning on gravity lets the dead flier fall until
					// it is destroyed 5 s later.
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
					// The flier reverses both axes, with velocity, x and y all changing sign, so
					// it heads back along the opposite diagonal.
					rigidbody.velocity = new Vector3(aceleracionx, aceleraciony, 0);
					x = -x;
					y = -y;
					transform.localScale = new Vector3(-1.5F, 1.5F, 1.5F);
					izquierda = false;
				}
			else
			{
		
				rigidbody.velocity = new Vector3(-aceleracionx, -aceleraciony, 0);
				x = -x;
				y = -y;
				transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
				izquierda = true;
			}
		
			if (obj.gameObject.tag == "Caja")
				if (izquierda == true)
				{
					rigidbody.velocity = new Vector3(aceleracionx, aceleraciony, 0);
					x = -x;
					y = -y;
					transform.localScale = new Vector3(-1.5F, 1.5F, 1.5F);
					izquierda = false;
				}
			else
			{
		
				rigidbody.velocity = new Vector3(-aceleracionx, -aceleraciony, 0);
				x = -x;
				y = -y;
				transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
				izquierda = true;
			}	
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
