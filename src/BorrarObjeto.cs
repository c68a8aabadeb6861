/*
 * Deactivates the Borrar object once, when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class BorrarObjeto : MonoBehaviour {
	public GameObject Borrar;
	
	// Use this for initialization
	public virtual void Start () {
		Borrar.SetActive(false);
	}
	public virtual void Main(){}
}
