/*
 * Fades this renderer's material colour back and forth between colorStart and colorEnd, taking
 * duration seconds each way.
 */
using UnityEngine;

[System.Serializable]
public class CambiarColor : MonoBehaviour {
	public Color colorStart = Color.white;
	public Color colorEnd = Color.black;
	public float duration = 1.0F;
	
	// Update is called once per frame
	public virtual void Update () {
		// With duration 1 at time 1.5, PingPong returns 0.5, so the colour is halfway on its way
		// back.
		float lerp = Mathf.PingPong (Time.time, duration) / duration;
		renderer.material.color = Color.Lerp (colorStart, colorEnd, lerp);
	}
	public virtual void Main(){}
}
