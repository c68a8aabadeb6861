/*
 * Keeps this GameObject alive across scene loads, from its Start onward.
 */
using System;
using UnityEngine;

[Serializable]
public class PersistentObject : MonoBehaviour
{
	public void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
}
