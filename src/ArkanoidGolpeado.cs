/*
 * Counts golpes down on each 2D collision; at zero or below it adds one to Player.puntos and
 * destroys this brick.
 */
using UnityEngine;

[System.Serializable]
public class ArkanoidGolpeado : MonoBehaviour {
	public int golpes ;
	public virtual void OnCollisionEnter2D(Collision2D obj){
		golpes--;
		if (golpes <= 0) {
			Player.puntos ++;
			Destroy (gameObject);
		}
	}
	public virtual void Main(){}
}
