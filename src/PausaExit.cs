using UnityEngine;

[System.Serializable]
public class PausaExit : MonoBehaviour {
	
	public string nivel;

	public PausaExit () {
		this.nivel = "nivel";
	}

	public void Update () {
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		
		RaycastHit hit;
		
		// The click counts only when the mouse ray hits this object's own collider within 100
		// units.
		if (collider.Raycast (ray, out hit, 100.0f)&& Input.GetButtonDown("Fire1")){
		
		
			//Para que se quite el parar el tiempo.
			
			Time.timeScale = 1;
			
			//Borra los Keys
			
			PlayerPrefs.DeleteKey("Volar");
						
			Application.LoadLevel(nivel);
			
			
		
		}
		Debug.DrawLine (ray.origin, hit.point);
		
	}
}
