using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour {

	public static int puntos;
	
	public int saltoenemigo;
	
	public int saltocaja;

	public GameObject ObjetosNormal;
	
	public GameObject ObjetosVolador;
	
	//Sonido cuando cojes vida
	
	public AudioClip VIDACOGER;
	
	//Sonido cuando golpeas cajas
	
	public AudioClip GOLPEAR;
	
	//Sonido cuando te golpean
	
	public AudioClip HIT;

	//Sonido de los caramelos.
	
	public AudioClip CARAMELO;
	
	//Sonido cuando mueres
	
	public AudioClip MORIR;

	//Sonido de ganar
	
	public AudioClip GANAR;

	//Dinos mientras estas en el aire

	public AudioClip MUELLE;

	//Animaciones
	
	//*****CambioAlaENojo
	
	public AnimationClip Cambio;
	
	//*****Muere
	
	public AnimationClip morir;
	
	//*****Final
	
	public AnimationClip Final;
	
	//Pausar
	
	public GameObject MenuPausa;
	
	//Caramelos
	
	public GameObject Caramelos;
	
	//Cartel de caramelos faltantes.
	
	public GameObject Faltantes;

	//Cartel de cuando se te golpean
	
	public GameObject Animgolpeado;
		
	//Cartel de cuando mueres
	
	public GameObject Cartelmuerte;
	
	//Objetos que hay que destruir
	
	public GameObject Enemigos;
	
	//Destruir objetos para iniciar animacion
	
	public GameObject Objetos;
	
	//Cartel al ganar
	
	public GameObject Cartelganar;
	
	public GameObject Cartelganarbonus;
	
	//Cambio de Gui
	
	public GameObject Gui;
	
	//Desactivar vidas cuando mueres
	
	public GameObject VIDAS;

	//Rayo de choque
	
	private RaycastHit hit;
	
	private RaycastHit hit2;

	public GameObject Parent;

	public void Start () {


	
		// Keys written here go to PlayerPrefs, which persist between sessions; "Volar" marks the
		// flying form and is cleared on death or finish.
		PlayerPrefs.SetInt("D",1);
		
		PlayerPrefs.DeleteKey("I");

		puntos = 0;
		
		//Para que no colisionen las capas
		
		Physics.IgnoreLayerCollision(8,10,false);
		// Layer 8 is hit by 9, 10 and 12 but ignores 11 and 13. Player re-enables 8–9 after the
		// two-second hit immunity.
		Physics.IgnoreLayerCollision(8,9,false);
		Physics.IgnoreLayerCollision(8,11,true);
		Physics.IgnoreLayerCollision(9,9,true);
		Physics.IgnoreLayerCollision(9,11,false);
		Physics.IgnoreLayerCollision(8,12,false);
		Physics.IgnoreLayerCollision(9,12,true);
		Physics.IgnoreLayerCollision(9,10,true);
		Physics.IgnoreLayerCollision(9,13,true);
		Physics.IgnoreLayerCollision(8,13,true);
		Physics.IgnoreLayerCollision(13,13,true);
		
		
		//Para que no choque con los caramelos
		
		Physics.IgnoreLayerCollision(13,11,true);
		// Layer 14 ignores every other layer listed and itself.
		Physics.IgnoreLayerCollision(14,9,true);
		Physics.IgnoreLayerCollision(14,10,true);
		Physics.IgnoreLayerCollision(14,11,true);
		Physics.IgnoreLayerCollision(14,12,true);
		Physics.IgnoreLayerCollision(14,13,true);
		Physics.IgnoreLayerCollision(14,14,true);
	
		
		//Menupausa
		
		MenuPausa = GameObject.Find("MenuPausa");
		
		
		
		
		//Caramelos
		
		Caramelos = GameObject.Find("Caramelos");
		
		
	}
	
	public void Update () {
				
		// Crushed when something tagged "Aplastar" is within 0.5 above and "terrain" within 0.5
		// below; once the death sign shows, the check stops, so the death plays once.
		if (!Cartelmuerte.activeSelf && Physics.Raycast (transform.position - new Vector3 (0, 0, 0), new Vector3(0, 1, 0), out hit) && hit.transform.tag == "Aplastar" && hit.distance < 0.5f &&
		    Physics.Raycast( transform.position - new Vector3(0,0,0), new Vector3(0,-1,0), out hit2) && hit2.transform.tag == "terrain" && hit2.distance < 0.5f 
		    ){
			
			PlayerPrefs.DeleteKey("Volar");
			
			Caramelos.SetActive(false);
			
			MenuPausa.SetActive(false);
			
			Muerte.Vidas = 0;
			
			animation.Play(morir.name);
			audio.PlayOneShot(MORIR);
			
			Gui.SetActive(false);
			
			VIDAS.SetActive(false);
			
			Cartelmuerte.SetActive(true);
			
		}

	}

	public void OnTriggerStay (Collider obj) {
								
			if(obj.gameObject.tag == "Caja"){
			
				
			
				// Parenting to the box makes the player ride along with it; leaving the trigger
				// restores the Parent object.
				transform.parent = obj.transform;
				
				 print("Activado");
				
			}
			
			if (obj.gameObject.tag=="Salto") {

				audio.PlayOneShot(MUELLE);

				// OnTriggerStay runs every physics step inside the spring, so the force and sound
				// repeat while the player stays in it.
				rigidbody.AddForce(new Vector3(0, saltocaja, 0));
			}

			if (obj.gameObject.tag=="Salto2") {
				
				audio.PlayOneShot(MUELLE);
				
				rigidbody.AddForce(new Vector3(0, saltocaja+20, 0));
			}
			

	}

	public void OnTriggerExit (Collider obj) {

		if(obj.gameObject.tag == "Caja"){
			
			
			
			transform.parent = Parent.transform;
				
			print("Desactivado");
			
		}
	}

	/// <summary>
	/// A coroutine version of OnTriggerEnter lets the waits below stop one hit without blocking the
	/// frame.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider obj) {

		if(obj.gameObject.tag == "Fondo"){
			
			
		
			//Para borrar los keys
			
			PlayerPrefs.DeleteKey("Volar");
			
			animation.Play(morir.name);
			audio.PlayOneShot(MORIR);
			
			Gui.SetActive(false);
			
			VIDAS.SetActive(false);
			
			Cartelmuerte.SetActive(true);
			
			//Muerte
			
			Muerte.Vidas = 0;
			
			MenuPausa.SetActive(false);
			
			
			Caramelos.SetActive(false);
			
		}
		
		
		if(obj.gameObject.tag == "Final"){
			
			
			PlayerPrefs.DeleteKey("Volar");
			
			
			Caramelos.SetActive(false);
			
			
			//Quitar el pausar
			
			MenuPausa.SetActive(false);
			
			audio.PlayOneShot(GANAR);
			
			Gui.SetActive(false);
			
			VIDAS.SetActive(false);
			
			Enemigos.SetActive(false);
			
			Objetos.SetActive(false);
			
			Cartelganar.SetActive(true);
			
			animation.Play(Final.name);
						
			yield return new WaitForSeconds(0.5f);
										
			Faltantes.SetActive(true);
			
		}
		
		
		if(obj.gameObject.tag == "Final2"){
			
			
			
			PlayerPrefs.DeleteKey("Volar");
			
			
			Caramelos.SetActive(false);
			
			
			//Quitar el pausar
			
			MenuPausa.SetActive(false);
			
			audio.PlayOneShot(GANAR);
			
			Gui.SetActive(false);
			
			VIDAS.SetActive(false);
			
			Enemigos.SetActive(false);
			
			Objetos.SetActive(false);
			
			Cartelganarbonus.SetActive(true);
			
			animation.Play(Final.name);
			
		}
		
		if(obj.gameObject.tag == "Muerte"){
			
			// With no lives left the hit kills; otherwise one life is lost. The check comes first,
			// so the count can never go below zero here.
			if(Muerte.Vidas <= 0){
			
			
				PlayerPrefs.DeleteKey("Volar");
			
			
				Caramelos.SetActive(false);
			
				MenuPausa.SetActive(false);
			
				animation.Play(morir.name);
				audio.PlayOneShot(MORIR);
			
				Gui.SetActive(false);
			
				VIDAS.SetActive(false);
			
				Cartelmuerte.SetActive(true);
			
			}
			
			if(Muerte.Vidas > 0){
				
				Muerte.Vidas--;
				
				// Turns off player–enemy collisions (layers 8 and 9) for 2 s so one contact cannot
				// take several lives.
				Physics.IgnoreLayerCollision(8, 9, true);
								
			
				if(PlayerPrefs.HasKey("Volar"))	
					Animgolpeado.animation.Play("Golpeado2");
					
				else
					Animgolpeado.animation.Play("Golpeado");
				
				audio.PlayOneShot(HIT);
				
				yield return new WaitForSeconds(2f);
				
				Physics.IgnoreLayerCollision(8, 9, false);
			}
			
		}
		
		// The tag is a lowercase "caja", unlike the "Caja" used for riding boxes.
		if(obj.gameObject.tag == "caja"){
			
			audio.PlayOneShot(GOLPEAR);	
			
		}
		
		if(obj.gameObject.tag == "Caramelo"){

			//Sonido que hace el caramelo cuando te lo comes.
	
			audio.PlayOneShot(CARAMELO);

			//Esto es para llevar lla cuenta de los Caramelos
			
			puntos++;

			Destroy(obj.gameObject);

		}
		
		
	}
	
	public void OnCollisionEnter (Collision obj) {

		if (obj.gameObject.tag == "Cambio") {
				
				PlayerPrefs.SetInt("Volar",1);
									
				animation.Play(Cambio.name);
				
				ObjetosNormal.SetActive(false);
				
				ObjetosVolador.SetActive(true);	
				
				audio.PlayOneShot(VIDACOGER);			
				
				Destroy(obj.gameObject);
								
				
		}
		
		
		
		if(obj.gameObject.tag == "Vida"){
			
			
			
			audio.PlayOneShot(VIDACOGER);
			
			
			
			// Lives rise only up to 3: at 2 the count becomes 3, above 2 the pickup is just
			// removed.
			if(Muerte.Vidas <= 2){
				
			Muerte.Vidas++;
				
			
			Destroy(obj.gameObject);
				
				
			}
			else{
				
				
				Destroy(obj.gameObject);
				
			}
			
			
		}
		
		
		if (obj.gameObject.tag == "Enemigo") {
			
			
			audio.PlayOneShot(GOLPEAR);
			
			//Esto es para que rebote cuando te pones encima del enemigo.
			
			rigidbody.AddForce(new Vector3(0, saltoenemigo, 0));
			
		}
		

	}

}
