using UnityEngine;

[System.Serializable]
public class BorrarVidas : MonoBehaviour {
	public virtual void Start () {
		// With the shared lives set to 0, the next ball ArkanoidBola loses shows the loss panel.
		Muerte.Vidas = 0;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main(){}
}
