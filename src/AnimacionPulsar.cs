/*
 * Clicking this object's collider with Fire1 hides animado at once and reactivates it tiempo
 * seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimacionPulsar : MonoBehaviour {
	public GameObject animado;
	public float Proximo = 2;
	/// <summary>
	/// Whole seconds, passed to WaitForSeconds as a float.
	/// </summary>
	public int tiempo;
	public virtual IEnumerator funcion ()
	{
		
		yield return new WaitForSeconds(tiempo);
		animado.SetActive(true);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Ray ray = Camera. main. ScreenPointToRay( Input. mousePosition );
		RaycastHit hit = new RaycastHit();
		
		if( collider. Raycast(ray, out hit, 100.0f) && Input.GetButtonDown("Fire1") )
		 {
			// A second click during the wait hides animado again and starts another coroutine. The
			// first coroutine can then show the object before the second delay ends.
			animado.SetActive (false);			
			StartCoroutine(funcion ());
			
		}
		Debug.DrawLine(ray.origin, hit.point);
		
	}
	public virtual void Main(){}
}	
