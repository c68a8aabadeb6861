/*
 * Shop button that toggles the item keyed by PrefsPoner and keeps the key "N" in step for
 * ShopEquiparOjosNormal, which shows its own buttons from that key. Update shows Unequip or Equip
 * to match PrefsPoner, then reacts to a Fire1 press over this object's collider. Each click sets
 * "N" and replaces any of "Caja", "Batman", "Anibal", "Iron" and "Viernes" with "Normal". If the
 * item was equipped, the click deletes the item key and "N" and plays Sonido3. Otherwise it plays
 * Sonido, sets the item key and deletes the thirty quitar keys.
 */
using UnityEngine;

[System.Serializable]
public class ShopEquiparOjos : MonoBehaviour
{
	public GameObject Unequip;
	public GameObject Equip;
	public GameObject Sonido;
	/// <summary>
	/// Sonido3 plays on unequip, while Sonido plays on equip.
	/// </summary>
	public GameObject Sonido3;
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
		if (PlayerPrefs.HasKey(PrefsPoner)) {
			Unequip.SetActive(true);
			Equip.SetActive(false);
		}
		else
		{
			Unequip.SetActive(false);
			Equip.SetActive(true);
		}
		Ray posicionRaton = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if (collider.Raycast(posicionRaton, out hit, 100) && Input.GetButtonDown("Fire1")){
			
			 // "N" is set before the branch, so after an equip it stays set, and only the unequip
			 // path below removes it again.
			 PlayerPrefs.SetInt("N", 1);
			// Whether this item was equipped is read before the five keys below are replaced.
			bool puesto = PlayerPrefs.HasKey(PrefsPoner);
			
			
			// Each of the five checks that finds its key deletes it and sets "Normal". If several
			// are found in one click, "Normal" is set several times with the same result.
			if (PlayerPrefs.HasKey("Caja") ==  true){
				PlayerPrefs.DeleteKey("Caja");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			if(PlayerPrefs.HasKey("Batman") == true){
				PlayerPrefs.DeleteKey("Batman");
				PlayerPrefs.SetInt("Normal", 1);
			}
			
			if(PlayerPrefs.HasKey("Anibal") == true){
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
			
			// The check uses the state from before the click, so an item named by one of the five
			// keys unequips too.
			if (puesto) {
				PlayerPrefs.DeleteKey(PrefsPoner);
				PlayerPrefs.DeleteKey("N");
				Sonido3.audio.Play();
			}
			else
			{
				Sonido.audio.Play();
				// The key is set before the deletions, so a quitar field naming PrefsPoner would
				// remove it in the same click.
				PlayerPrefs.SetInt(PrefsPoner, 1);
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
		}
		
		
		// Drawn in the Scene view every frame, not only on clicks.
		Debug.DrawLine(posicionRaton.origin, hit.point);
	}
}
