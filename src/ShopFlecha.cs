/*
 * On a Fire1 press over this object's collider, plays Sonido2, shows three objects and hides two,
 * then hides itself, which stops its Update until something reactivates it.
 */
using UnityEngine;

[System.Serializable]
public class ShopFlecha : MonoBehaviour
{
	public GameObject Visible;
	public GameObject Visible2;
	public GameObject Visible3;
	public GameObject Invisible;
	public GameObject Invisible2;
	public GameObject Sonido2;
	public virtual void Update ()
	{
		Ray posicionRaton = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if (collider.Raycast(posicionRaton, out hit, 100) && Input.GetButtonDown("Fire1")){
			Sonido2.audio.Play();
			Visible.SetActive(true);
			Visible2.SetActive(true);
			Visible3.SetActive(true);
			Invisible.SetActive(false);
			Invisible2.SetActive(false);
			gameObject.SetActive(false);
			
		}
		Debug.DrawLine(posicionRaton.origin, hit.point);
	}
}
