/*
 * Runs an enemy that patrols like the others and fires copies of rocketPrefab from barrelEnd every
 * spawnRate seconds. It fires one straight up, or three in a fan when parado is set. It survives
 * until golpes player hits. Each earlier hit plays its animation and briefly shows imagen4. The
 * last hit shows imagen4 longer, removes the collider and destroys the object 5 s later. Update
 * both schedules the shots and animates the texture, and OnCollisionEnter starts the flashes by
 * resetting counter2 or counter3.
 */
using UnityEngine;

public class EnemigoExpulsar : MonoBehaviour {
	
	public AudioClip MORIR;
	public int golpes = 0;
	public int x = 0;
	public int salto = 0;
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public Texture imagen4;
	public int frameSpeed = 6;
	public int aceleracion = 2;
	public int projectil;
	public int lateral;
	public bool parado;

	bool izquierda = true;
	bool direction = true;
	public float counter = 0.0f;
	float counter2 = 2;
	float counter3 = 8;
	public Rigidbody rocketPrefab;
	public Transform barrelEnd;
	public float Proximo = 2;
	public float spawnRate = 2;
	
	// Use this for initialization
	void Start () {
		
		Physics.IgnoreLayerCollision(9, 15, true);
		Physics.IgnoreLayerCollision(14, 15, true);
		Physics.IgnoreLayerCollision(15, 15, true);
	}
	
	/// <summary>
	/// Example: projectil 50 and lateral 20 give forces (0,500,0), (200,500,0) and (-200,500,0).
	/// The centre shot gets the same upward force whatever izquierda is.
	/// </summary>
	void SpawnEgg () {
		Rigidbody rocketInstance = null;
		Rigidbody rocketInstance2 = null;
		Rigidbody rocketInstance3 = null;
		rocketInstance = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody;
		if(parado == true){
			rocketInstance2 = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody;
			rocketInstance2.AddForce(new Vector3 ((lateral * 10), (projectil * 10), 0));
			rocketInstance3 = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody;
			rocketInstance3.AddForce(new Vector3 (-(lateral * 10), (projectil * 10), 0));
		}
		if(izquierda == true)
			rocketInstance.AddForce(new Vector3 (0, (projectil * 10), 0));
		if(!izquierda)
			rocketInstance.AddForce(new Vector3 (0, (projectil * 10), 0));
	}
	
	// Update is called once per frame
	void Update () {
		// Proximo starts at 2, so the first volley comes after 2 s of game time. Proximo is then
		// set from the current time, so a long frame delays later volleys instead of firing
		// several at once.
		if (Proximo < Time.time){
			SpawnEgg ();
			Proximo = Time.time + spawnRate;
		}
		counter += Time.deltaTime * frameSpeed;
		counter2 +=Time.deltaTime * frameSpeed;
		counter3 +=Time.deltaTime * frameSpeed;
		
		
		if(counter > 0){
			if (renderer.material.mainTexture != imagen1)
				renderer.material.mainTexture = imagen1;
		}
		if(counter > 1){
			// imagen3 and the counter reset run only in a frame that finds a texture other than
			// imagen2.
			if (renderer.material.mainTexture != imagen2){
				renderer.material.mainTexture = imagen2;
				if(counter > 2){
					if (renderer.material.mainTexture != imagen3)
						renderer.material.mainTexture = imagen3;
				}
				if(counter > 3){
					counter = 0;
				}
			}
		}
		
		// counter2 < 2 lasts 2/frameSpeed s after a non-lethal hit. counter3 < 8 lasts
		// 8/frameSpeed s after the lethal hit, about 1.3 s at the default of 6. Both start at
		// their thresholds, so neither flash shows at load.
		if(counter2 < 2){
			renderer.material.mainTexture = imagen4;
		}
		if(counter3 < 8){
			renderer.material.mainTexture = imagen4;
		}
	}
	
	void OnCollisionEnter(Collision obj) {
		if(obj.gameObject.tag == "Player"){
			
			// golpes is decremented before either test, so with the default of 0 the first contact
			// goes straight to the death branch.
			golpes--;
			if(golpes > 0){
			counter2 = 0;
				
			animation.Play();
				
				
			}
			// Update keeps running during the 5 s before destruction, so volleys keep spawning
			// until then.
			if(golpes <= 0){
				
				counter3 = 0;
				audio.PlayOneShot(MORIR);
				Destroy(gameObject.collider);
				Destroy(gameObject, 5);
			}
				
		}
		if(obj.gameObject.tag == "terrain"){
			
			rigidbody.AddForce(new Vector3 (0 , salto, 0));
			
		}
		
		
		if (obj.gameObject.tag == "Barrera") {
			if (izquierda == true) {
				rigidbody.velocity = new Vector3 (aceleracion, 0, 0);
				x=-x;
				// Mirrors at scale 3 on every axis, flipping only the sign of X.
				transform.localScale = new Vector3 (-3, 3, 3);
				izquierda = false;
				
			} else {
				rigidbody.velocity = new Vector3 (-aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (3, 3, 3);
				izquierda = true;
			}
			
			
		}
		if (obj.gameObject.tag == "Caja") {
			if (izquierda == true) {
				rigidbody.velocity = new Vector3 (aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (-3, 3, 3);
				izquierda = false;
				
			} else {
				rigidbody.velocity = new Vector3 (-aceleracion, 0, 0);
				x=-x;
				transform.localScale = new Vector3 (3, 3, 3);
				izquierda = true;
			}
			
			
		}
	}
	
	void FixedUpdate() {
		
		rigidbody.AddForce (x, 0.0f , 0.0f);
	}
	
}
