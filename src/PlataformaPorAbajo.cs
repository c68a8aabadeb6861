/*
 * While a Player-tagged collider is inside this trigger, Caja's collider becomes a trigger so the
 * player passes through. Leaving makes it solid again.
 */
using UnityEngine;


[System.Serializable]
public class PlataformaPorAbajo : MonoBehaviour {

	public GameObject Caja;

	public void OnTriggerEnter (Collider obj) {
		
		if(obj.gameObject.tag == "Player")
			Caja.collider.isTrigger = true;

	}

	public void OnTriggerExit (Collider obj) {

		if(obj.gameObject.tag == "Player")
			Caja.collider.isTrigger = false;
	}
}
