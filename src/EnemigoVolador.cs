/*
 * Drives a flying enemy that FixedUpdate pushes by forceX and forceY while its texture cycles. A
 * player collision counts down golpes, and at zero the enemy falls, plays MORIR and is destroyed
 * after five seconds. Touching terrain bounces it up by salto. Barrera or Caja reverse its push
 * and flip its facing.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemigoVolador : MonoBehaviour
{
	public AudioClip MORIR;
	public int golpes;
	public int forceX;
	public int forceY;
	public int salto;
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public int frameSpeed = 6;
	public int aceleracionx = 2;
	public int aceleraciony = 2;
	public bool izquierda = true;
	private bool direction = true;
	private float counter = 0;
	private float counter2 = 2;
	private float counter3 = 8;

	public void Update()
	{
		counter += Time.deltaTime*frameSpeed;
		// counter2 and counter3 start at their thresholds, so imagen3 stays hidden until a
		// collision resets them. With frameSpeed 6, a hit shows imagen3 for about 0.17 s and death
		// for about 1.33 s.
		counter2 += Time.deltaTime*frameSpeed;
		counter3 += Time.deltaTime*frameSpeed;
		if (counter > 0)
		{ 
		 	if (GetComponent<Renderer>().material.mainTexture != imagen1) GetComponent<Renderer>().material.mainTexture = imagen1;
		}
		if (counter > 1)
		{ 
			if (GetComponent<Renderer>().material.mainTexture != imagen2) GetComponent<Renderer>().material.mainTexture = imagen2;
		}
		if (counter > 2) counter = 0;
		if (counter2 < 1) GetComponent<Renderer>().material.mainTexture = imagen3;
		if (counter3 < 8) GetComponent<Renderer>().material.mainTexture = imagen3;
	}

	public void OnCollisionEnter(Collision obj)
	{
		if (obj.gameObject.tag == "Player")
		{
			counter2 = 0;
			golpes--;
			if (golpes > 0)
			{
				counter2 = 0;
				GetComponent<Animation>().Play();
			}
			if (golpes <= 0)
			{
				counter3 = 0;
				GetComponent<AudioSource>().PlayOneShot(MORIR);
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				GetComponent<Rigidbody>().useGravity = true;
				// Removing the collider at once stops further hits while the body falls under
				// gravity.
				UnityEngine.Object.Destroy(gameObject.GetComponent<Collider>());
				UnityEngine.Object.Destroy(gameObject, 5);
			}
		}
		if (obj.gameObject.tag == "terrain") GetComponent<Rigidbody>().AddForce(new Vector3(0, salto, 0));
		// Each barrier or box hit toggles izquierda. Negating forceX and forceY reverses the
		// constant push, while the set velocity starts the enemy moving the other way.
		if (obj.gameObject.tag == "Barrera") if (izquierda == true)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(aceleracionx, aceleraciony, 0);
			forceX = -forceX;
			forceY = -forceY;
			transform.localScale = new Vector3(-1.5f, 1.5f, 1.5f);
			izquierda = false;
		}
		else
		{
			GetComponent<Rigidbody>().velocity = new Vector3(-aceleracionx, -aceleraciony, 0);
			forceX = -forceX;
			forceY = -forceY;
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			izquierda = true;
		}
		if (obj.gameObject.tag == "Caja") if (izquierda == true)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(aceleracionx, aceleraciony, 0);
			forceX = -forceX;
			forceY = -forceY;
			transform.localScale = new Vector3(-1.5f, 1.5f, 1.5f);
			izquierda = false;
		}
		else
		{
			GetComponent<Rigidbody>().velocity = new Vector3(-aceleracionx, -aceleraciony, 0);
			forceX = -forceX;
			forceY = -forceY;
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			izquierda = true;
		}
	}

	public void FixedUpdate()
	{
		GetComponent<Rigidbody>().AddForce(forceX, forceY, 0);
	}
}
