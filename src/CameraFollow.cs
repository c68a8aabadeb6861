/*
 * Moves the object named "Main Camera" to follow this object. Horizontally, the camera is clamped
 * to within deadZone of the object's x. Vertically, it sits altura below the object while the
 * object is at or above alturanivel, and otherwise returns to its height from Awake, stored under
 * the PlayerPrefs key "camara".
 */
using UnityEngine;

[System.Serializable]
public class CameraFollow : MonoBehaviour {
	public float altura = 5.6f;
	public float alturanivel = 8;
	public float deadZone = 0.0f; 
	public bool followVertical = false; 
	public bool followHorizontal = true; 
	private GameObject cam;

	public virtual void Awake()
	{
		cam = GameObject.Find("Main Camera"); 
		PlayerPrefs.SetFloat ("camara" , cam.transform.position.y);
		// Forced on here, overriding the inspector value and the field's default.
		followVertical = true;

	}
	public virtual void Update () { 
		if(followHorizontal == true) 
		{ 
		// With deadZone 2 and the object at x 10, the camera can rest anywhere from 8 to 12. With
		// deadZone 0, it simply copies the object's x.
		if (cam.transform.position.x >= transform.position.x + deadZone)  
		{ Vector3 posicion = cam.transform.position; posicion.x = transform.position.x + deadZone; cam.transform.position = posicion; }
		if(cam.transform.position.x <= transform.position.x - deadZone)  
		{ Vector3 posicion = cam.transform.position; posicion.x = transform.position.x - deadZone; cam.transform.position = posicion; }
		} 
		if(followVertical == true) 
		{ 
		if (transform.position.y >= alturanivel)  
		{ Vector3 posicion = cam.transform.position; posicion.y = transform.position.y - altura; cam.transform.position = posicion; }
		// At exactly alturanivel both checks run and this one wins, so the camera goes back to the
		// saved height.
		if(transform.position.y <= alturanivel)  
		{ Vector3 posicion = cam.transform.position; posicion.y = PlayerPrefs.GetFloat("camara"); cam.transform.position = posicion; }
		} 
	} 
	public virtual void Main(){}
} 
