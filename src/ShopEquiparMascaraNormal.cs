/*
 * Same toggle as ShopEquiparMascara, but with no sound on unequip. The PlayerPrefs key named in
 * PrefsPoner marks the item as worn, and each frame Update mirrors it onto Unequip and Equip
 * before handling clicks. A Fire1 press over this object's collider removes the key and sets
 * "Normal" when the key exists. When it does not, the press plays Sonido, sets the key and deletes
 * the thirty keys in the quitar fields.
 */
using UnityEngine;

[System.Serializable]
public class ShopEquiparMascaraNormal : MonoBehaviour
{
	public GameObject Unequip;
	public GameObject Equip;
	public GameObject Sonido;
	/// <summary>
	/// Defaults to "Normal", which is also the key the unequip branch sets.
	/// </summary>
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
		// This display runs before the click handling, so a click is shown one frame later.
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
		
		if (collider.Raycast(posicionRaton, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			if (PlayerPrefs.HasKey(PrefsPoner)) {
				// With PrefsPoner left at its default, this delete and the SetInt that follows
				// cancel out, so the key stays and nothing stored changes.
				PlayerPrefs.DeleteKey(PrefsPoner);
				PlayerPrefs.SetInt("Normal",1);
			}
			else
			{
				Sonido.audio.Play();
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
		// The debug line is drawn in the Scene view every frame, whether or not the ray hit.
		Debug.DrawLine(posicionRaton.origin, hit.point);
	}
}
