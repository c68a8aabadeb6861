/*
 * Any collision or trigger entry schedules this object's own destruction after tiempo seconds,
 * three by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Destruir : MonoBehaviour
{
	public int tiempo;

	public Destruir()
	{
		tiempo = 3;
	}

	public void OnCollisionEnter(Collision obj)
	{
		UnityEngine.Object.Destroy(gameObject, tiempo);
	}

	public void OnTriggerEnter(Collider obj)
	{
		UnityEngine.Object.Destroy(gameObject, tiempo);
	}
}
