/*
 * Swaps two objects around a trigger: when a "Player"-tagged collider enters, Activar is shown and
 * Desactivar hidden, and when it leaves the opposite state is restored.
 */
using UnityEngine;

[System.Serializable]
public class ActivarEntrarGui : MonoBehaviour {
	public GameObject Activar;
	public GameObject Desactivar;

	public virtual void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			Activar.SetActive(true);
			Desactivar.SetActive(false);		
		}	
	}
	public virtual void OnTriggerExit (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			Desactivar.SetActive(true);
			Activar.SetActive(false);
		}
		
	}

	public virtual void Main () {}
}
