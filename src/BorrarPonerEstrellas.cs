/*
 * Each Fire1 click that hits this object's own collider within 100 units sets the shared static
 * MostrarEstrellas.Estrellitas to 100.
 */
using UnityEngine;

[System.Serializable]
public class BorrarPonerEstrellas : MonoBehaviour {
	public string PonerPrefs = "playerprefs";
	public string nivel = "nivel";
	
	// Update is called once per frame
	public virtual void Update () {
		Ray ray = Camera. main. ScreenPointToRay( Input. mousePosition );
		RaycastHit hit = new RaycastHit();
		
		if( collider. Raycast(ray, out hit, 100.0f) && Input.GetButtonDown("Fire1") )
		 {
			MostrarEstrellas.Estrellitas =100; 
		}		
		Debug.DrawLine(ray.origin, hit.point);
	}
	public virtual void Main(){}
}
