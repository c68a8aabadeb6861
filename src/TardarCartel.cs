/*
 * Waits two seconds after start, then plays this object's default animation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TardarCartel : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(2);
		animation.Play();
	}
}
