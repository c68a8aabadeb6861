/*
 * Activates Activar on every physics step that a collider tagged "Player" stays inside this
 * trigger; nothing in this class deactivates it again.
 */
using UnityEngine;

[System.Serializable]
public class ActivarEntrar : MonoBehaviour {
	public GameObject Activar;

	public virtual void OnTriggerStay (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			Activar.SetActive(true);
		}
	
	}

	public virtual void Main () {}
}
