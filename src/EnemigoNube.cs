/*
 * Animates a cloud enemy by swapping its material texture on a timer and keeps it trailing the
 * player. Horizontally it stays within deadZone of the player. Vertically it rises to altura above
 * the player once the player climbs past alturanivel. Being pushed flips its x scale to face the
 * other way.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemigoNube : MonoBehaviour
{
	public AudioClip MORIR;
	public int golpes;
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public int frameSpeed = 6;
	public float altura = 5.6f;
	public float alturanivel = 8;
	public bool izquierda;
	public bool derecha;
	private float counter = 0;
	private float counter2 = 2;
	private float alturaInicio;
	public GameObject player;
	public float deadZone;

	// Use this for initialization
	public void Start()
	{
		// Each cloud keeps its own start height, which Update goes back to.
		alturaInicio = transform.position.y;
	}

	// Update is called once per frame
	public void Update()
	{
		// With frameSpeed 6, counter passes 1 after about a sixth of a second, so imagen1 and
		// imagen2 each show for that long before counter resets past 2.
		counter += Time.deltaTime*frameSpeed;
		counter2 += Time.deltaTime*frameSpeed;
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
		// Example: with deadZone 3, a cloud at x 0 and the player at x 4, the cloud snaps to x 1,
		// and derecha sets the x scale to -1.5 this frame.
		if (player.transform.position.x >= transform.position.x + deadZone)
		{
			transform.position = new Vector3(player.transform.position.x - deadZone, transform.position.y, transform.position.z);
			derecha = true;
		}
		if (player.transform.position.x <= transform.position.x - deadZone)
		{
			transform.position = new Vector3(player.transform.position.x + deadZone, transform.position.y, transform.position.z);
			izquierda = true;
		}
		if (player.transform.position.y >= alturanivel)
		{
			transform.position = new Vector3(transform.position.x, player.transform.position.y + altura, transform.position.z);
		}
		// At exactly alturanivel both branches run and this one wins, so the start height is used.
		if (player.transform.position.y <= alturanivel)
		{
			transform.position = new Vector3(transform.position.x, alturaInicio, transform.position.z);
		}
		// The flags are cleared right after use, so the scale changes only on frames when the
		// cloud was pushed.
		if (izquierda == true)
		{
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			izquierda = false;
		}
		if (derecha == true)
		{
			transform.localScale = new Vector3(-1.5f, 1.5f, 1.5f);
			derecha = false;
		}
	}
}
