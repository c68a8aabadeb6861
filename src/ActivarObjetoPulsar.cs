/*
 * Clicking this object's own collider with Fire1 starts a coroutine that activates Objeto after
 * tiempo seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActivarObjetoPulsar : MonoBehaviour {
	public GameObject Objeto;
	private float counter;
	public float tiempo;

	/// <summary>
	/// Every click starts its own coroutine, so several quick clicks each activate Objeto after
	/// their own delay.
	/// </summary>
	public virtual IEnumerator Activar () 
	{
		yield return new WaitForSeconds(tiempo);
		Objeto.SetActive(true);
	}

	public virtual void Update () {
		Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		RaycastHit hit = new RaycastHit();
		if(collider.Raycast(ray, out hit, 100.0f) && Input.GetButtonDown("Fire1")) 
			StartCoroutine(Activar());
		// When the ray misses, hit keeps its default point of zero, so the debug line runs to the
		// world origin.
		Debug.DrawLine(ray.origin, hit.point);
	}

	public virtual void Main () {}
}
