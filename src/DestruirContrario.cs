/*
 * Destroys whatever collides with or enters this object's trigger, after tiempo seconds, three by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class DestruirContrario : MonoBehaviour
{
	public int tiempo;

	public DestruirContrario()
	{
		tiempo = 3;
	}

	public void OnCollisionEnter(Collision obj)
	{
		UnityEngine.Object.Destroy(obj.gameObject, tiempo);
	}

	public void OnTriggerEnter(Collider obj)
	{
		UnityEngine.Object.Destroy(obj.gameObject, tiempo);
	}
}
