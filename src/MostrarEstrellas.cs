using UnityEngine;


[System.Serializable]
public class MostrarEstrellas : MonoBehaviour {

	/// <summary>
	/// Static, so the star count is shared by all instances and survives scene loads;
	/// BorrarPonerEstrellas sets it and ContadorEstrellas shows it.
	/// </summary>
	public static int Estrellitas;
}
