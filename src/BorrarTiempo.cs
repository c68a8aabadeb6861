/*
 * Destroys its own GameObject tiempo seconds after it starts; the integer is passed as float
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class BorrarTiempo : MonoBehaviour {
	public int tiempo = 1;
		
	// Use this for initialization
	public virtual void Start () {
		Destroy (gameObject, tiempo); 
	}
	public virtual void Main(){}
}
