/*
 * Runs a third boss built like EnemigoBoss2: it patrols by force x, turns at "Barrera" or "Caja",
 * switches LANZADOR and takes several hits. Update also follows a 24 s timetable that forces
 * imagen2 at fixed moments. Each hit adds 2 to DisparoEnemigo.speed and takes 0.2 from its
 * spawnRate, which are static values shared with other code. The death sequence shows cartel only
 * after its first 1 s wait.
 */
using UnityEngine;
using System.Collections;

public class EnemigoBoss3 : MonoBehaviour {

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
	float counter3 = 0.0f;
	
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
		// counter3 counts real seconds, not scaled by frameSpeed, and drives the timetable below.
		counter3 += Time.deltaTime;
		
		
		if(counter > 0){
			if (renderer.material.mainTexture != imagen1){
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
		// A reset keeps counter2 under 12 for 12/frameSpeed s, which is 2 s at the default of 6.
		if(counter2 < 12){
			LANZADOR.SetActive(false);
			renderer.material.mainTexture = imagen3;
		}
		// The five windows come after the flash branch, so they override both the cycle and
		// imagen3. Because the texture is then imagen2, in the next frame the first branch finds
		// it is not imagen1 and turns LANZADOR on again. This repeats on every frame of a window.
		if((counter3 > 3 && counter3 < 4) )
		{
			renderer.material.mainTexture = imagen2;
		}
		if((counter3 > 8 && counter3 < 9.5f) )
		{
			renderer.material.mainTexture = imagen2;
		}
		if((counter3 > 13 && counter3 < 15) )
		{
			renderer.material.mainTexture = imagen2;
		}
		if((counter3 > 19.1f && counter3 < 20.3f) )
		{
			renderer.material.mainTexture = imagen2;
		}
		if((counter3 > 21.7f && counter3 < 23.5f) )
		{
			renderer.material.mainTexture = imagen2;
		}
		// Resetting to 0 rather than subtracting 24 drops any overshoot, so each loop can run up
		// to one frame longer.
		if(counter3 > 24){
			counter3 = 0;
		}
	}
	
	IEnumerator OnCollisionEnter(Collision obj) {
		if(obj.gameObject.tag == "Player"){
			
			counter2 = 0;
			DisparoEnemigo.speed += 2;
			DisparoEnemigo.spawnRate-= 0.2f;
			golpes--;
			if(izquierda == true)
				x-= 2;
			if(!izquierda)
				x+= 2;
			// Ignores layers 8 and 9 for 2 s after a non-lethal hit. The death test below runs
			// only after the wait.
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
				// cartel appears 1 s into the sequence. The counter2 resets at 1 and 3 s keep
				// imagen3 showing until destruction.
				yield return new WaitForSeconds(1);
				cartel.SetActive(true);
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
