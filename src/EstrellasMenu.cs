/*
 * Shows this star only when PlayerPrefs holds the key named by codigo, checked once at start.
 */
using System;
using UnityEngine;

[Serializable]
public class EstrellasMenu : MonoBehaviour
{
	public string codigo = "codigo";

	// Use this for initialization
	public void Start()
	{
		if (PlayerPrefs.HasKey(codigo)) GetComponent<Renderer>().enabled = true; else GetComponent<Renderer>().enabled = false;
	}
}
