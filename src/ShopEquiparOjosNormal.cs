/*
 * Shop button whose state comes from the key "N" rather than from PrefsPoner. While "N" exists,
 * Equip is shown and Unequip hidden, and the reverse when it is absent. A Fire1 press over this
 * object's collider replaces any of "Caja", "Batman", "Anibal", "Iron" and "Viernes" with
 * "Normal". If "N" was set, the press removes it and plays Sonido. Every press then deletes the
 * thirty quitar keys. ShopEquiparOjos sets "N" on equip and deletes it on unequip, so the two
 * buttons swap visibility through that key.
 */
using UnityEngine;

[System.Serializable]
public class ShopEquiparOjosNormal : MonoBehaviour
{
	public GameObject Unequip;
	public GameObject Equip;
	public GameObject Sonido;
	public string PrefsPoner = "Normal";
	public string quitar = "";
	public string quitar2 = "";
	public string quitar3 = "";
	public string quitar4 = "";
	public string quitar5 = "";
	public string quitar6 = "";
	public string quitar7 = "";
	public string quitar8 = "";
	public string quitar9 = "";
	public string quitar10 = "";
	public string quitar11 = "";
	public string quitar12 = "";
	public string quitar13 = "";
	public string quitar14 = "";
	public string quitar15 = "";
	public string quitar16 = "";
	public string quitar17 = "";
	public string quitar18 = "";
	public string quitar19 = "";
	public string quitar20 = "";
	public string quitar21 = "";
	public string quitar22 = "";
	public string quitar23 = "";
	public string quitar24 = "";
	public string quitar25 = "";
	public string quitar26 = "";
	public string quitar27 = "";
	public string quitar28 = "";
	public string quitar29 = "";
	public string quitar30 = "";

	
	public virtual void Update ()
	{
		// This is the reverse of the other shop buttons: a present key shows Equip, not Unequip.
		if (PlayerPrefs.HasKey("N")) {
			Unequip.SetActive(false);
			Equip.SetActive(true);
		}
		else
		{
			Unequip.SetActive(true);
			Equip.SetActive(false);
		}
		Ray posicionRaton = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if (collider.Raycast(posicionRaton, out hit, 100) && Input.GetButtonDown("Fire1")) {
			
			
			if (PlayerPrefs.HasKey("Caja") ==  true) {
				PlayerPrefs.DeleteKey("Caja");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			if(PlayerPrefs.HasKey("Batman") == true) {
				PlayerPrefs.DeleteKey("Batman");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			if(PlayerPrefs.HasKey("Anibal") == true) {
				PlayerPrefs.DeleteKey("Anibal");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			if(PlayerPrefs.HasKey("Iron") == true) {
				PlayerPrefs.DeleteKey("Iron");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			if(PlayerPrefs.HasKey("Viernes")  == true) {
				PlayerPrefs.DeleteKey("Viernes");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			// Sonido plays only when "N" was set, so a click with "N" already absent is silent
			// while the deletions below still run.
			if(PlayerPrefs.HasKey("N")) {
				PlayerPrefs.DeleteKey("N");
				Sonido.audio.Play();
			}
			// These thirty deletions sit outside every condition, so they happen on each click
			// whether or not any key was cleared above.
			PlayerPrefs.DeleteKey(quitar);
				PlayerPrefs.DeleteKey(quitar2);
				PlayerPrefs.DeleteKey(quitar3);
				PlayerPrefs.DeleteKey(quitar4);
				PlayerPrefs.DeleteKey(quitar5);
				PlayerPrefs.DeleteKey(quitar6);
				PlayerPrefs.DeleteKey(quitar7);
				PlayerPrefs.DeleteKey(quitar8);
				PlayerPrefs.DeleteKey(quitar9);
				PlayerPrefs.DeleteKey(quitar10);
				PlayerPrefs.DeleteKey(quitar11);
				PlayerPrefs.DeleteKey(quitar12);
				PlayerPrefs.DeleteKey(quitar13);
				PlayerPrefs.DeleteKey(quitar14);
				PlayerPrefs.DeleteKey(quitar15);
				PlayerPrefs.DeleteKey(quitar16);
				PlayerPrefs.DeleteKey(quitar17);
				PlayerPrefs.DeleteKey(quitar18);
				PlayerPrefs.DeleteKey(quitar19);
				PlayerPrefs.DeleteKey(quitar20);
				PlayerPrefs.DeleteKey(quitar21);
				PlayerPrefs.DeleteKey(quitar22);
				PlayerPrefs.DeleteKey(quitar23);
				PlayerPrefs.DeleteKey(quitar24);
				PlayerPrefs.DeleteKey(quitar25);
				PlayerPrefs.DeleteKey(quitar26);
				PlayerPrefs.DeleteKey(quitar27);
				PlayerPrefs.DeleteKey(quitar28);
				PlayerPrefs.DeleteKey(quitar29);
				PlayerPrefs.DeleteKey(quitar30);
		}
		// Scene-view debug line, drawn every frame.
		Debug.DrawLine(posicionRaton.origin, hit.point);
	}
}
