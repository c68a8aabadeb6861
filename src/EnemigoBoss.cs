/*
 * Runs a boss that patrols like the smaller enemies and takes several hits before ending the
 * level. OnCollisionEnter returns IEnumerator, so Unity runs it as a coroutine and the hit and
 * death sequences can wait between steps. Update and the handler share counter2, which drives the
 * imagen3 flash after hits. Physics.IgnoreLayerCollision is global, so the layer changes in Start
 * and in the handler apply to every object on those layers.
 */
using UnityEngine;
using System.Collections;

public class EnemigoBoss : MonoBehaviour {
	
	public string MUERTE = "muerte";

	public GameObject Player;
	public AudioClip GOLPEADO;
	public AudioClip MORIR;
	public int golpes = 0;
	public int x = 0;
	public int salto = 0;
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public int frameSpeed = 6;
	public int aceleracion = 2;
	public GameObject Spawner;
	public GameObject Gui;
	public GameObject ANIMACION;
	public GameObject cartel;
	public GameObject invisible;
	public int golpe;
	public bool izquierda = true;
	bool direction = true;
	float counter = 0.0f;
	float counter2 = 7;
	

	// Use this for initialization
	void Start () {
		
		Physics.IgnoreLayerCollision(9, 15, true);
		Physics.IgnoreLayerCollision(14, 15, true);
		Physics.IgnoreLayerCollision(15, 15, true);
	}
	
	// Update is called once per frame
	void Update () {
		counter += Time.deltaTime * frameSpeed;
		counter2 +=Time.deltaTime * frameSpeed;
		
		
		if(counter > 0){
			if (renderer.material.mainTexture != imagen1)
				renderer.material.mainTexture = imagen1;
		}
		if(counter > 1){
			if (renderer.material.mainTexture != imagen2)
				renderer.material.mainTexture = imagen2;
		}
		if(counter > 2){
			counter = 0;
		}
		// counter2 starts at 7, above the threshold. After a reset it stays under 6 for
		// 6/frameSpeed s, which is 1 s at the default speed.
		if(counter2 < 6){
			renderer.material.mainTexture = imagen3;
		}
	}
	
	IEnumerator OnCollisionEnter(Collision obj) {
		if(obj.gameObject.tag == "Player"){

			counter2 = 0;
			golpes--;
			// Each hit shifts the push by 2: x goes down while izquierda is true and up otherwise.
			if(izquierda == true)
				x-= 2;
			if(!izquierda)
				x+= 2;
			if(golpes > 0){
				// Layers 8 and 9 stop colliding for 2 s after a non-lethal hit. The golpes <= 0
				// test below runs after the wait, so it sees any hit counted in the meantime.
				Physics.IgnoreLayerCollision(8, 9, true);
				audio.PlayOneShot(GOLPEADO);
				yield return new WaitForSeconds(2);
				Physics.IgnoreLayerCollision(8, 9, false);
			}
			if(golpes <= 0){
				// These layer flags stay set here, and the death sequence never clears them.
				Physics.IgnoreLayerCollision(8, 9, true);
				Physics.IgnoreLayerCollision(8, 10, true);
				x=0;
				counter2 = 0;
				Spawner.SetActive(false);
				audio.PlayOneShot(MORIR);
				ANIMACION.animation.Play(MUERTE);
				Player.animation.Play("FinalNivelJefe");
				Gui.SetActive(false);
				cartel.SetActive(true);
				// Each reset gives another 1 s of flash, so resets at 0, 1 and 2 s keep imagen3
				// showing until the object is destroyed.
				yield return new WaitForSeconds(1);
				counter2 = 0;
				yield return new WaitForSeconds(1);
				counter2 = 0;
				invisible.SetActive(false);
				Destroy(gameObject);
			}
			
		}
		if(obj.gameObject.tag == "terrain"){

			rigidbody.AddForce(new Vector3 (0 , salto, 0));

		}
		
		if (obj.gameObject.tag == "Barrera") {
			if (izquierda == true) {
				rigidbody.velocity = new Vector3 (aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (-1.5f, 1.5f, 1.5f);
				izquierda = false;
				
			} else {
				rigidbody.velocity = new Vector3 (-aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
				izquierda = true;
			}
			
			
		}
		if (obj.gameObject.tag == "Caja") {
			if (izquierda == true) {
				rigidbody.velocity = new Vector3 (aceleracion, 0, 0);
				x=-x;
				// This branch mirrors at 3.75 on X and Y, where the Barrera branch uses 1.5.
				transform.localScale = new Vector3 (-3.75f, 3.75f, 1.5f);
				izquierda = false;
				
			} else {
				rigidbody.velocity = new Vector3 (-aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (3.75f, 3.75f, 1.5f);
				izquierda = true;
			}
			
			
		}
	}
	
	void FixedUpdate() {
		
		rigidbody.AddForce (x, 0.0f , 0.0f);
	}
	

}
