/*
 * Plays the default clip of animado's Animation component whenever a "Player"-tagged collider
 * enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class AnimacionEntrar : MonoBehaviour {
	public GameObject animado;
	
	public virtual void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			animado.animation.Play ();
		}	
		
	}
	public virtual void Main(){}
	
}
