/*
 * Plays a timed intro cutscene. The character jumps, turns right while blinking interrogacion,
 * runs, stops, and finally shows Tap.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoverPersonajeHistoria : MonoBehaviour {
	           
	public GameObject interrogacion;
	
	public GameObject Tap;

	public IEnumerator Start () {
		
		PlayerAnimator.Activo = true;
		
		yield return new WaitForSeconds(13.8f);
	
		audio.Play();

		// The y and x components are set in two separate assignments, and each keeps the other's
		// current value. The jump therefore goes up at 12 and left at -3.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, 12, rigidbody.velocity.z);
		rigidbody.velocity = new Vector3(-3, rigidbody.velocity.y, rigidbody.velocity.z);
		
		yield return new WaitForSeconds(1);

		rigidbody.velocity = new Vector3(4, rigidbody.velocity.y, rigidbody.velocity.z);
		interrogacion.SetActive(true);

		// Five waits of 0.2 seconds blink interrogacion on and off three times, about one second
		// in all.
		yield return new WaitForSeconds(0.2f);
		
		interrogacion.SetActive(false);

		yield return new WaitForSeconds(0.2f);

		interrogacion.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		interrogacion.SetActive(false);
		
		yield return new WaitForSeconds(0.2f);	
		
		interrogacion.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		interrogacion.SetActive(false);

		rigidbody.velocity = new Vector3(5, rigidbody.velocity.y, rigidbody.velocity.z);

		yield return new WaitForSeconds(5);
		
		rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);

		// Tap appears about 28.8 seconds after Start (13.8 + 1 + 1 + 5 + 8). WaitForSeconds uses
		// scaled time, so a changed Time.timeScale shifts this.
		yield return new WaitForSeconds(8);

		Tap.SetActive(true);
	}
}
