/*
 * Clicking this object's collider pauses the game. It shows and animates Cartel and hides its own
 * renderer. A coroutine then nearly freezes time and deactivates This.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PausarNivel : MonoBehaviour {
	
	//El padre de los cartelitos del pausar
	
	
	public GameObject This;
	
	
	public GameObject Cartel;
	
	public string animacion = string.Empty;
	
	public void Update () {
		
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		
		RaycastHit hit;
		
		if (collider.Raycast (ray, out hit, 100.0f)&& Input.GetButtonDown("Fire1")){
		
		
			//Cartel activado
			
			Cartel.SetActive(true);
			
			Cartel.animation.Play(animacion);
						
			renderer.enabled = false;
			
			StartCoroutine(Carteles());
			
		}
		Debug.DrawLine (ray.origin, hit.point);
	}
		
	
	/// <summary>
	/// The 0.25-second wait runs at normal speed before the freeze.
	/// </summary>
	public IEnumerator Carteles () {
		
		//Para parar el tiempo.
			
		yield return new WaitForSeconds(0.25f);
					
		// This is not exactly zero: one scaled second now takes 10000 real seconds. PausarBack
		// resets it to 1.
		Time.timeScale = 0.0001f;
					
		This.SetActive(false);
	}
}
