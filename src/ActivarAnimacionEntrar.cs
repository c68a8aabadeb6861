/*
 * When a collider whose tag equals the Player field enters this trigger, the Animation component
 * on Activar is switched on.
 */
using UnityEngine;

[System.Serializable]
public class ActivarAnimacionEntrar : MonoBehaviour {
	public GameObject Activar;
	public string animacion = "";
	public string Player = "Player";

	public virtual void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == Player) 
			{
			Activar.animation.enabled = true;
			}
	
	
	}

	public virtual void Main () {}
}
