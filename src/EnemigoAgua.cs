/*
 * Drives a patrolling enemy. FixedUpdate pushes it along X with a constant force x.
 * OnCollisionEnter bounces it off "terrain", turns it round at "Barrera" or "Caja" and counts
 * player hits. Update alternates two textures and shows a short imagen3 flash after each hit,
 * which starts when the collision handler zeroes the shared counter2.
 */
using UnityEngine;

public class EnemigoAgua : MonoBehaviour {
	
	public AudioClip MORIR;
	public int golpes = 0;
	public int x = 0;
	public int salto = 0;
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public int frameSpeed = 6;
	public int aceleracion = 2;
	public bool izquierda = true;
	bool direction = true;
	float counter = 0.0f;
	float counter2 = 2;


	void Update () {
		
		// Both counters grow by frameSpeed units per second. At the default of 6, imagen1 and
		// imagen2 each show for about 1/6 s before counter passes 2 and wraps.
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
		// counter2 starts at 2, so nothing flashes at load. After a hit it stays under 1 for
		// 1/frameSpeed s, and because this assignment runs last it overrides the cycle.
		if(counter2 < 1){
			renderer.material.mainTexture = imagen3;
		}
	}
	
	void OnCollisionEnter(Collision obj) {
		if(obj.gameObject.tag == "Player"){
				
			counter2 = 0;
			golpes--;
			// With the default golpes of 0, the first player contact kills. Removing the collider
			// stops further hits, while the object stays for 5 s to play its sound and animation.
			if(golpes <= 0){
				audio.PlayOneShot(MORIR);
				animation.Play();
				Destroy(gameObject.collider);
				Destroy(gameObject, 5);
			}
				
		}
		if(obj.gameObject.tag == "terrain"){
				
			rigidbody.AddForce(new Vector3 (0 , salto, 0));
				
		}
		
		if (obj.gameObject.tag == "Barrera") {
			// Sets the new velocity, negates the push x and mirrors the X scale so the sprite
			// faces the new direction.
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
		
		rigidbody.AddForce (x, 0.0f , 0.0f);
	}
					 
}
