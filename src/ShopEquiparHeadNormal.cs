/*
 * Shop button that toggles an item whose equipped state is whether the PlayerPrefs key named in
 * PrefsPoner exists. Each frame Update shows Unequip or Equip to match that key, then looks for a
 * Fire1 press while the mouse ray from the main camera hits this object's collider. Each click
 * deletes "Caja", "Batman", "Anibal", "Iron" and "Viernes". If the item was equipped, it then
 * removes the item key and sets "Normal". Otherwise it plays Sonido, sets the item key and deletes
 * the thirty keys held in the quitar fields.
 */
using UnityEngine;

[System.Serializable]
public class ShopEquiparHeadNormal : MonoBehaviour
{
	public GameObject Unequip;
	public GameObject Equip;
	public GameObject Sonido;
	public string PrefsPoner = "Normal";
	/// <summary>
	/// The fields quitar to quitar30 hold the keys that are deleted whenever this item is equipped.
	/// </summary>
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
		// The buttons are set before the click is handled, so a change made by a click appears on
		// the next frame.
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
		
		// Only this object's collider is tested, up to 100 units along the ray, and Fire1 is read
		// only when the ray hits.
		if (collider.Raycast(posicionRaton, out hit, 100) && Input.GetButtonDown("Fire1")){
			// Whether this item was equipped is read before the five keys below are cleared.
			bool puesto = PlayerPrefs.HasKey(PrefsPoner);
			if (PlayerPrefs.HasKey("Caja") == true)
				PlayerPrefs.DeleteKey("Caja");
			
			if(PlayerPrefs.HasKey("Batman") == true)
				PlayerPrefs.DeleteKey("Batman");
			
			if(PlayerPrefs.HasKey("Anibal") == true)
				PlayerPrefs.DeleteKey("Anibal");
			
			if(PlayerPrefs.HasKey("Iron") == true)
				PlayerPrefs.DeleteKey("Iron");
			
			if(PlayerPrefs.HasKey("Viernes") == true)
				PlayerPrefs.DeleteKey("Viernes");
			
			if (puesto) {
				// If PrefsPoner is left at its default "Normal", this delete and the SetInt below
				// cancel out, so the key stays.
				PlayerPrefs.DeleteKey(PrefsPoner);
				PlayerPrefs.SetInt("Normal",1);
			}
			else
			{
				Sonido.audio.Play();
				// The item key is set before the deletions, so a quitar field holding the same
				// name as PrefsPoner would remove it again in the same click.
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
		Debug.DrawLine(posicionRaton.origin, hit.point);
	}
}
