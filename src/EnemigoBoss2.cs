/*
 * Runs a second boss that patrols, takes hits and dies much like EnemigoBoss, and also switches a
 * LANZADOR object. LANZADOR is active while the texture cycle runs and inactive during the imagen3
 * flash after a hit. Each hit also changes the static speed and spawnRate of DisparoEnemigo. Those
 * values are shared and are not restored by this class. The death sequence destroys the rigidbody
 * before the final waits.
 */
using UnityEngine;
using System.Collections;

public class EnemigoBoss2 : MonoBehaviour {
	
	public GameObject Player;
	public GameObject LANZADOR;


	public AudioClip GOLPEADO;
	public AudioClip MORIR;
	public string MUERTE = "Explosion";
	public int golpes = 0;
	public int x = 0;
	public int salto = 0;
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public int frameSpeed = 6;
	public int aceleracion = 2;
	public GameObject Gui;
	public GameObject ANIMACION;
	public GameObject cartel;
	public GameObject invisible;
	public int golpe;
	public bool izquierda = true;
	bool direction = true;
	float counter = 0.0f;
	float counter2 = 13;
	
	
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
			if (renderer.material.mainTexture != imagen1){
				// This runs whenever the texture is not imagen1, including every frame of a flash.
				// In those frames the flash branch below switches LANZADOR off again within the
				// same frame.
				LANZADOR.SetActive(true);
				renderer.material.mainTexture = imagen1;
			}
		}
		if(counter > 1){
			if (renderer.material.mainTexture != imagen2)
				renderer.material.mainTexture = imagen2;
		}
		if(counter > 2){
			counter = 0;
		}
		// counter2 starts at 13. A reset keeps it under 12 for 12/frameSpeed s, which is 2 s at
		// the default of 6.
		if(counter2 < 12){
			LANZADOR.SetActive(false);
			renderer.material.mainTexture = imagen3;
		}
	}
	
	IEnumerator OnCollisionEnter(Collision obj) {
		if(obj.gameObject.tag == "Player"){
			
			counter2 = 0;
			// For example, after three hits speed has risen by 9 and spawnRate has dropped by 0.9.
			DisparoEnemigo.speed += 3;
			DisparoEnemigo.spawnRate-= 0.3f;
			golpes--;
			if(izquierda == true)
				x-= 2;
			if(!izquierda)
				x+= 2;
			// Layers 8 and 9 are ignored for 2 s. The golpes <= 0 test runs only after that wait.
			if(golpes > 0){
				Physics.IgnoreLayerCollision(8, 9, true);
				audio.PlayOneShot(GOLPEADO);
				yield return new WaitForSeconds(2);
				Physics.IgnoreLayerCollision(8, 9, false);
			}
			if(golpes <= 0){
				Physics.IgnoreLayerCollision(8, 9, true);
				Physics.IgnoreLayerCollision(8, 10, true);
				x=0;
				counter2 = 0;
				audio.PlayOneShot(MORIR);
				ANIMACION.animation.Play(MUERTE);
				Player.animation.Play("FinalNivelJefe");
				Gui.SetActive(false);
				Destroy(rigidbody);
				cartel.SetActive(true);
				// Resets at 0, 1 and 3 s keep imagen3 showing until destruction, since each one
				// gives 2 s of flash at the default speed.
				yield return new WaitForSeconds(1);
				counter2 = 0;
				yield return new WaitForSeconds(2);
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
				transform.localScale = new Vector3 (-1.5f, 1.5f, 1.5f);
				izquierda = false;
				
			} else {
				rigidbody.velocity = new Vector3 (-aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
				izquierda = true;
			}
			
			
		}
	}
	
	void FixedUpdate() {
		// The rigidbody is gone once the death sequence starts.
		if (rigidbody != null)
			rigidbody.AddForce (x, 0.0f , 0.0f);
	}
}
