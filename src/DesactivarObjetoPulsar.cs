/*
 * Each frame, casts a ray from the mouse through the main camera at this object's collider, up to
 * 100 units. A Fire1 press while it hits hides Objeto.
 */
using System;
using UnityEngine;

[Serializable]
public class DesactivarObjetoPulsar : MonoBehaviour
{
	public GameObject Objeto;

	private float counter;

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo = default(RaycastHit);
		if (collider.Raycast(ray, out hitInfo, 100f) && Input.GetButtonDown("Fire1"))
		{
			Objeto.SetActive(false);
		}
		Debug.DrawLine(ray.origin, hitInfo.point);
	}
}
