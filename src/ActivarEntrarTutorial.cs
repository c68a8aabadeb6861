/*
 * Shows Activar when a "Player"-tagged collider enters this trigger. On exit, it plays the clip
 * named by animacion on Activar and hides Activar 0.4 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActivarEntrarTutorial : MonoBehaviour {
	public string animacion = "";
	public GameObject Activar;

	public virtual void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == "Player") {
			Activar.SetActive(true);
	}	
}
	/// <summary>
	/// Unity runs an OnTriggerExit that returns IEnumerator as a coroutine, which is what lets the
	/// wait come before the deactivation.
	/// </summary>
	public virtual IEnumerator OnTriggerExit (Collider obj) {
		if (obj.gameObject.tag == "Player") 
			{
				Activar.animation.Play(animacion);
				yield return new WaitForSeconds(0.4f);
				Activar.SetActive(false);				
			}
		}
	public virtual void Main () {}
}
