/*
 * Moves any collider whose tag matches Players to a fixed position when it enters this trigger,
 * then plays a sound.
 */
using UnityEngine;

public class Teletransporte : MonoBehaviour {
	public float TargetX;
	public float TargetY;
	public float TargetZ;
	public AudioClip TELETRANSPORTE;
	public string Players = "Player";
	
public void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == Players){
		obj.transform.position= new Vector3(TargetX, TargetY, TargetZ);
		audio.PlayOneShot(TELETRANSPORTE);
		}
    }
}
