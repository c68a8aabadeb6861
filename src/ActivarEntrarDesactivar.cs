/*
 * Keeps Activar active while a collider tagged "Player" stays inside this trigger, and deactivates
 * it when that collider leaves.
 */
using UnityEngine;

[System.Serializable]
public class ActivarEntrarDesactivar : MonoBehaviour {
	public GameObject Activar;

	/// <summary>
	/// Activation is repeated on every stay step, so if something else hides Activar while the
	/// player remains inside, it is shown again.
	/// </summary>
	public virtual void OnTriggerStay (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			Activar.SetActive(true);
		}
	
	}
	 
	public virtual void OnTriggerExit (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			Activar.SetActive(false);
		}
	
	}

	public virtual void Main () {}
}
