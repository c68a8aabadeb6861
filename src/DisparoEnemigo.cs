/*
 * Turns gradually toward Player, moves forward at velocidadePerseguidor units per second, and
 * fires projectile clones along its forward axis every spawnRate seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class DisparoEnemigo : MonoBehaviour
{
	public Transform Player;

	public float damp;

	public int velocidadePerseguidor;

	[NonSerialized]
	public static int speed = 20;

	public Rigidbody projectile;

	public int Speed;

	public int spawnrate;

	[NonSerialized]
	public static float spawnRate = 2f;

	public float Proximo;

	public DisparoEnemigo()
	{
		damp = 2f;
		velocidadePerseguidor = 4;
		spawnrate = 2;
		Proximo = 2f;
	}

	/// <summary>
	/// The statics are shared by all instances, so the last instance to run Start sets the
	/// projectile speed and interval for every instance.
	/// </summary>
	public void Start()
	{
		speed = Speed;
		spawnRate = spawnrate;
	}

	public void SpawnEgg()
	{
		Rigidbody disparo = (Rigidbody)UnityEngine.Object.Instantiate(projectile, transform.position, Player.rotation);
		disparo.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
	}

	public void Update()
	{
		if (Player != null)
		{
			Quaternion to = Quaternion.LookRotation(Player.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, to, damp * Time.deltaTime);
			transform.Translate(0f, 0f, velocidadePerseguidor * Time.deltaTime);
			// Proximo starts at 2, so the first shot comes after two seconds. For example, a shot
			// at 2.01 schedules the next at 4.01.
			if (Proximo < Time.time)
			{
				SpawnEgg();
				Proximo = Time.time + spawnRate;
			}
		}
	}
}
