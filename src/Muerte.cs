/*
 * Copies the Inspector vidas into the static Vidas that Player reads and changes.
 */
using UnityEngine;


[System.Serializable]
public class Muerte : MonoBehaviour {

	public static int Vidas;

	public int vidas;

	public void Start () {
		Vidas = vidas;

	}
}
