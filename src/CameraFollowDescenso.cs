/*
 * Each frame, on each enabled axis, pulls the object named "Main Camera" back inside a band of
 * half-width deadZone around this object.
 */
using UnityEngine;

[System.Serializable]
public class CameraFollowDescenso : MonoBehaviour {
	public float deadZone = 0.0f; 
	public bool followVertical = false; 
	public bool followHorizontal = true; 
	private GameObject cam;

	public virtual void Start()
	{
		// Looked up once by exact name; Unity runs Start before the first Update, so cam is set
		// before it is used.
		cam = GameObject.Find("Main Camera"); 
		
	}
	public virtual void Update () { 
		if(followHorizontal == true) 
		{ 
		if (cam.transform.position.x >= transform.position.x + deadZone)  
		{ Vector3 posicion = cam.transform.position; posicion.x = transform.position.x + deadZone; cam.transform.position = posicion; }
		if(cam.transform.position.x <= transform.position.x - deadZone)  
		{ Vector3 posicion = cam.transform.position; posicion.x = transform.position.x - deadZone; cam.transform.position = posicion; }
		} 
		// The vertical band uses the same deadZone. For example, deadZone 1 with the object at y
		// -5 keeps the camera between -6 and -4 as it descends.
		if(followVertical == true) 
		{ 
		// When the camera sits exactly on an edge, the check fires but sets the same value, so
		// nothing moves.
		if (cam.transform.position.y >= transform.position.y + deadZone)  
		{ Vector3 posicion = cam.transform.position; posicion.y = transform.position.y + deadZone; cam.transform.position = posicion; }
		if(cam.transform.position.y <= transform.position.y - deadZone)  
		{ Vector3 posicion = cam.transform.position; posicion.y = transform.position.y - deadZone; cam.transform.position = posicion; }
		} 
	} 
	public virtual void Main(){}
} 
