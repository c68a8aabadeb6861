/*
 * While an object tagged objeto stays in this trigger, pushes its rigidbody along world Y by
 * velocidad.
 */
using System;
using UnityEngine;

[Serializable]
public class CrearFuerza : MonoBehaviour
{
	public int velocidad;

	public string objeto;

	public CrearFuerza()
	{
		objeto = string.Empty;
	}

	public void OnTriggerStay(Collider obj)
	{
		if (obj.gameObject.tag == objeto)
		{
			obj.rigidbody.AddForce(new Vector3(0f, velocidad, 0f));
		}
	}
}
