/*
 * Clicking this object's collider resumes the game. It shows and animates Cartel, restores
 * Time.timeScale to 1, and re-enables the Pausar button.
 */
using UnityEngine;


[System.Serializable]
public class PausarBack : MonoBehaviour {
	
	public GameObject Cartel;
	
	public string animacion = string.Empty;
	
	public GameObject Pausar;


	
	public void Update () {
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		
		RaycastHit hit;
		
		// This reacts only to this object's collider within 100 units, and only on the frame Fire1
		// is pressed.
		if (collider.Raycast (ray, out hit, 100.0f)&& Input.GetButtonDown("Fire1")){
		
		
			//Cartel activado
			
			Cartel.SetActive(true);
			
			Cartel.animation.Play(animacion);
		
		
		
			//Para que se quite el parar el tiempo.
			
			Time.timeScale = 1;
			
			
			//Activar boton
			
			Pausar.SetActive(true);
			
			// The renderer is re-enabled as well, since PausarNivel hides its own renderer.
			Pausar.renderer.enabled = true;
			
		}
		
		Debug.DrawLine (ray.origin, hit.point);
	}
}
