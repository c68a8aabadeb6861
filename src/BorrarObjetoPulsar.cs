/*
 * Each frame casts a mouse ray against this object's own collider; pressing Fire1 while it hits
 * within 100 units deactivates Objeto.
 */
using UnityEngine;

[System.Serializable]
public class BorrarObjetoPulsar : MonoBehaviour {
	public GameObject Objeto;
	
	public virtual void Update () {
		Ray ray = Camera. main. ScreenPointToRay( Input. mousePosition );
		RaycastHit hit = new RaycastHit();
		
		if( collider. Raycast(ray, out hit, 100.0f) && Input.GetButtonDown("Fire1") )
		 {
			Objeto.SetActive (false);			
		}
		Debug.DrawLine(ray.origin, hit.point);
		
	}
	public virtual void Main(){}
	
}	
