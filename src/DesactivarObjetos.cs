/*
 * Each frame, if the PlayerPrefs key named by Prefs exists, shows RightObject for key "D" or
 * LeftObject for key "I". If both exist, "I" wins, being checked last. Otherwise both are hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class DesactivarObjetos : MonoBehaviour
{
	public string Prefs;

	public GameObject RightObject;

	public GameObject LeftObject;

	public DesactivarObjetos()
	{
		Prefs = string.Empty;
	}

	public void Update()
	{
		if (PlayerPrefs.HasKey(Prefs))
		{
			if (PlayerPrefs.HasKey("D"))
			{
				RightObject.SetActive(true);
				LeftObject.SetActive(false);
			}
			if (PlayerPrefs.HasKey("I"))
			{
				LeftObject.SetActive(true);
				RightObject.SetActive(false);
			}
		}
		else
		{
			RightObject.SetActive(false);
			LeftObject.SetActive(false);
		}
	}
}
