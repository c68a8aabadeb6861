/*
 * Each frame, casts a ray from the mouse against this collider, up to 100 units, and plays ERROR's
 * audio on a Fire1 press over it.
 */
using UnityEngine;

public class sonarerror : MonoBehaviour {
	public GameObject ERROR;
public void Update () {

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		if (collider.Raycast (ray,out hit, 100.0F))
	if(Input.GetButtonDown("Fire1"))	
		ERROR.audio.Play();
		Debug.DrawLine (ray.origin,hit.point);
}
}
