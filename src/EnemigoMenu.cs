/*
 * Drives a walking enemy that cycles two textures, flashes a third on a Player hit, and dies when
 * its hit count reaches zero. OnCollisionEnter flips direction at Barrera and Caja objects, and
 * each bounce also moves and rescales the body, so the two kinds of bounce leave it at different
 * heights and sizes. FixedUpdate keeps pushing with force x.
 */
using UnityEngine;

public class EnemigoMenu : MonoBehaviour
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
	
	public bool izquierda = true;
	private bool direction = true;
	
	private float counter;
	private float counter2 = 2;
	
	public void Update()
	{
		counter = counter + Time.deltaTime * frameSpeed;
		counter2 = counter2 + Time.deltaTime * frameSpeed;
		
		// With counter reset above 2, imagen1 shows while counter is in (0, 1] and imagen2 while
		// it is in (1, 2]; at frameSpeed 6 each lasts about 1/6 s.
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
			counter2 = 0;
			golpes--;
			if (golpes > 0)
				animation.Play();
			
			if (golpes <= 0)
			{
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
			rigidbody.velocity = new Vector3(aceleracion, 0, 0);
			x = -x;
			// A Barrera bounce lifts the body 3 units and sets scale 3, while a Caja bounce lowers
			// it 3 and sets scale 2; a negative x scale mirrors the body to match the new
			// direction.
			transform.position += new Vector3 (0, 3, 0) ;
			transform.localScale = new Vector3(-3, 3, 1.5F);
			izquierda = false;
		}
		else
		{
		
			rigidbody.velocity = new Vector3(-aceleracion, 0, 0);
			x = -x;
			transform.position += new Vector3 (0, 3, 0) ;
			transform.localScale = new Vector3(3, 3, 1.5F);
			izquierda = true;
		}
		
		if (obj.gameObject.tag == "Caja")
			if (izquierda == true)
		{
			rigidbody.velocity = new Vector3(aceleracion, 0, 0);
			x = -x;
			transform.position -= new Vector3 (0, 3, 0) ;
			transform.localScale = new Vector3(-2, 2, 1.5F);
			izquierda = false;
		}
		else
		{
		
			rigidbody.velocity = new Vector3(-aceleracion, 0, 0);
			x = -x;
			transform.position -= new Vector3 (0, 3, 0) ;
			transform.localScale = new Vector3(2, 2, 1.5F);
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
