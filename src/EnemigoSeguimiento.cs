/*
 * Moves an enemy toward Player while within distance and mirrors its x scale to face the player.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemigoSeguimiento : MonoBehaviour
{
	public Transform Player;
	public float speed;
	public int distance;
	private float x;
	private float y;
	private float z;

	public void Update()
	{
		if (this.Player != null)
		{
			if (Vector3.Distance(transform.position, this.Player.position) < distance)
			{
				float step = Time.deltaTime * speed;
				x = transform.position.x - Player.transform.position.x;
				y = transform.position.y - Player.transform.position.y;
				z = transform.position.z - Player.transform.position.z;
				// Each frame moves a fixed fraction of the remaining offset, so the approach slows
				// as the gap shrinks.
				transform.Translate(- x*step, -y*step, -z*step);
				if (Player.transform.position.x < transform.position.x) transform.localScale = new Vector3(3, 3, 3);
				if (Player.transform.position.x > transform.position.x) transform.localScale = new Vector3(-3, 3, 3);
			}
		}
	}
}
