/*
 * Activates Activar once, when a collider whose tag exactly equals the configurable Tag field
 * enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class ActivarEntrarCualquier : MonoBehaviour {
	public GameObject Activar;
	public string Tag = "";

	public virtual void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == Tag) {
			Activar.SetActive(true);
		}
	
	}

	public virtual void Main () {}
}
