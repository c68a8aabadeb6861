/*
 * Plays a timed boss cutscene. The character walks in and drops the bomb, then backs away. At the
 * explosion the light, sound and smoke appear and Pared starts sinking. The flag and smoke
 * animation follow, then Pared shrinks and stops, and the character makes three jumps.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoverPersonajeJefe : MonoBehaviour {
		
		public GameObject bomba;
		
		public GameObject humo;
		
		public GameObject Pared;
		
		public GameObject  luz;
		
		public GameObject Bandera;
		
		public AudioClip bom;

		public AudioClip soltarbomba;

		public AudioClip salto;
	
		public IEnumerator Start () {
				
				
				PlayerAnimator.Activo = true;
				
				
				yield return new WaitForSeconds(2);
				
				
				rigidbody.velocity = new Vector3(3, rigidbody.velocity.y, rigidbody.velocity.z);
				
				yield return new WaitForSeconds(1.8f);
				
				
				rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
				
				
				audio.PlayOneShot(soltarbomba);
				
				
				// The bomb shows at 3.8 seconds and is hidden for the blast at 9.8 seconds (3.8 +
				// 1 + 3 + 2).
				bomba.SetActive(true);
			
				
			
				yield return new WaitForSeconds(1);

				
				rigidbody.velocity = new Vector3(-5, rigidbody.velocity.y, rigidbody.velocity.z);
				
				yield return new WaitForSeconds(3);
				
				
				rigidbody.velocity = new Vector3(1, rigidbody.velocity.y, rigidbody.velocity.z);
				
				
				yield return new WaitForSeconds(2);
				
				
				bomba.SetActive(false);
				
				
				luz.SetActive(true);
				
				
				audio.PlayOneShot(bom);
				
	
				
				humo.SetActive(true);
				
				
				Pared.rigidbody.velocity = new Vector3(Pared.rigidbody.velocity.x, -2.3f, Pared.rigidbody.velocity.z);
				
				
				
				
				yield return new WaitForSeconds(4);
				
				
				
				Bandera.SetActive(true);
				
					
				
				// humo needs an Animation component for this call to work.
				humo.animation.Play();
				
				yield return new WaitForSeconds(1);
				

				
				// Each run reduces Pared's x scale by exactly 1, for example from 3 to 2.
				Pared.transform.localScale -= new Vector3(1, 0, 0);
		
				
				Pared.rigidbody.velocity = new Vector3(Pared.rigidbody.velocity.x, 0, Pared.rigidbody.velocity.z);
				
				
				
				audio.PlayOneShot(salto);
								
				
				// Y is set before x, so the 0.1 sideways drift keeps the jump speed of 14.
				rigidbody.velocity = new Vector3(rigidbody.velocity.x, 14, rigidbody.velocity.z);
				
				
				rigidbody.velocity = new Vector3(0.1f, rigidbody.velocity.y, rigidbody.velocity.z);
				
				
				yield return new WaitForSeconds(1);
				
				
				audio.PlayOneShot(salto);
				
				
				rigidbody.velocity = new Vector3(rigidbody.velocity.x, 14, rigidbody.velocity.z);
				
				
				rigidbody.velocity = new Vector3(0.1f, rigidbody.velocity.y, rigidbody.velocity.z);
				
				
				yield return new WaitForSeconds(1);
				
				
				audio.PlayOneShot(salto);
				
				
				// The third jump has no wait after it, and the coroutine ends here.
				rigidbody.velocity = new Vector3(rigidbody.velocity.x, 14, rigidbody.velocity.z);
				
				
				rigidbody.velocity = new Vector3(0.1f, rigidbody.velocity.y, rigidbody.velocity.z);
				

		
		}
}
