/*
 * Plays a fixed, looping texture sequence on the menu character, driven by a clock that rises by
 * frameSpeed units per second. The sequence is a first pose set, a second set from 14, then
 * saludar and saludar2 alternating from 36 to 50, restarting after 54 (about 9 s at 6). Every
 * threshold is tested each frame in ascending order, so the highest one passed decides the
 * texture. Nothing advances while Activo is false.
 */
using UnityEngine;

[System.Serializable]
public class PlayerAnimatorMenu : MonoBehaviour {
	public Texture imagen1;
	public Texture imagen2;
	public Texture imagen3;
	public Texture imagen4;
	public Texture imagen5;
	public Texture imagen6;
	
	[System.NonSerialized]
	public static bool Activo;
	
	public Texture saludar;
	public Texture saludar2;
	
	public int frameSpeed = 6;
	private float counter      = 0;
	private float counter2 = 2;
	
	// Update is called once per frame
	void  Update (){
		if (Activo == true)
		{
			counter = counter + Time.deltaTime * frameSpeed;
			counter2 = counter2 + Time.deltaTime * frameSpeed;
			// Whenever the previous frame ended on another texture, this fires again. Each such
			// frame passes through imagen1 and rewrites D before later checks replace the texture.
			if (counter > 0){
				if (renderer.material.mainTexture != imagen1) {
					renderer.material.mainTexture = imagen1;
					PlayerPrefs.SetInt("D",1);
					PlayerPrefs.DeleteKey("I");
				}
			}
			if (counter > 0.5){
				if (renderer.material.mainTexture != imagen2) {renderer.material.mainTexture = imagen2;}
			}  
			
			if (counter > 1){
				if (renderer.material.mainTexture != imagen3) {renderer.material.mainTexture = imagen3;}
			} 
			
			// Example at counter 7: imagen1, imagen2, imagen3 and imagen2 are assigned in turn,
			// leaving imagen2.
			if (counter > 6){
				if (renderer.material.mainTexture != imagen2) {renderer.material.mainTexture = imagen2;}
			}  
			
			if (counter > 10){
				if (renderer.material.mainTexture != imagen3) {renderer.material.mainTexture = imagen3;}
			} 
			if (counter > 14){
				if (renderer.material.mainTexture != imagen4) {
					renderer.material.mainTexture = imagen4;
					PlayerPrefs.SetInt("I",1);
					PlayerPrefs.DeleteKey("D");
				}
			}
			if (counter > 14.5){
				if (renderer.material.mainTexture != imagen5) {renderer.material.mainTexture = imagen5;}
			}  
			
			if (counter > 15){
				if (renderer.material.mainTexture != imagen6) {renderer.material.mainTexture = imagen6;}
			} 
			
			if (counter > 20){
				if (renderer.material.mainTexture != imagen5) {renderer.material.mainTexture = imagen5;}
			}  
			
			if (counter > 24){
				if (renderer.material.mainTexture != imagen6) {renderer.material.mainTexture = imagen6;}
			} 
			if (counter > 28){
				if (renderer.material.mainTexture != imagen1) {
					renderer.material.mainTexture = imagen1;
					PlayerPrefs.SetInt("D",1);
					PlayerPrefs.DeleteKey("I");
				}
			}
			
			// From 36, each whole unit flips between saludar and saludar2, one flip about every
			// 0.17 s at 6 units per second.
			if (counter > 36){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 37){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 38){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 39){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 40){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 41){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 42){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 43){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 44){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 45){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 46){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 47){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 48){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			
			if (counter > 49){
				if (renderer.material.mainTexture != saludar2) {renderer.material.mainTexture = saludar2;}
			} 
			
			if (counter > 50){
				if (renderer.material.mainTexture != saludar) {renderer.material.mainTexture = saludar;}
			} 
			// The frame that passes 54 still ends on saludar from the 50 check; the next frame
			// starts again from imagen1.
			if (counter > 54){
				counter = 0;
			}
		}
	}
}
