/*
 * Pushes this object's rigidbody when it touches objects tagged "caja" or "caja2".
 */
using UnityEngine;

public class ForceApplier : MonoBehaviour {

	public float potencia;
	public float potencia2;
	

/// <summary>
/// A solid collision pushes along z, while entering a trigger pushes upward.
/// </summary>
public void OnCollisionEnter(Collision obj) {
		if (obj.gameObject.tag == ("caja"))
		rigidbody.AddForce(new Vector3 (0 ,0, potencia));
    }
	
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == ("caja")){
			rigidbody.AddForce(new Vector3(0, potencia, 0));
		}
		if(other.gameObject.tag == ("caja2")){
			rigidbody.AddForce(new Vector3(0, potencia2, 0));
		}
	}
}
