/*
 * Each frame casts a ray from the mouse through the main camera against this object's own collider
 * only. A Fire1 press while that ray hits within 100 units shows Visible and hides Invisible and
 * Invisible2.
 */
using UnityEngine;

[System.Serializable]
public class ActivarFondoShop : MonoBehaviour {
	public GameObject Visible;
	public GameObject Invisible;
	public GameObject Invisible2;

	public virtual void Update () {
		Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		RaycastHit hit = new RaycastHit();
		if(collider.Raycast(ray, out hit, 100.0f) && Input.GetButtonDown("Fire1")) {
			Visible.SetActive(true);
			Invisible.SetActive(false);
			Invisible2.SetActive(false);
			}
		Debug.DrawLine(ray.origin, hit.point);
		}

	public virtual void Main () {}
}
