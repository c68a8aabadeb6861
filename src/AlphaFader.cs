/*
 * Fades a font's material in and then out over time, then destroys this object. Start makes the
 * text invisible, and Update steps the alpha by elapsed time.
 */
using UnityEngine;

public class AlphaFader : MonoBehaviour {

	public Font fontFace;
	
	private float counter = 0;
	
	// Use this for initialization
	void Start () {
	
	Color c = fontFace.material.color; 
    float alpha = 0; 
    c.a = alpha; 
    fontFace.material.color = c; 
	}
	
	// Update is called once per frame
	void Update () {
		counter += Time.deltaTime;
		 
		  
		    // From 0.5 to 2.5 seconds, alpha rises by half per second, so going from 0 to 1 takes
		    // those two seconds.
		    if ( counter > .5f && counter < 2.5f && fontFace.material.color.a < 1 ) 
		    { 
			    float alpha = fontFace.material.color.a + Time.deltaTime / 2; 
			    Color c = fontFace.material.color; 
			    c.a = alpha; 
			    fontFace.material.color = c; 
			   
		 
			    
		    } 
		    // After 2.5 seconds, alpha falls at the same rate, and the object is destroyed once
		    // alpha reaches zero.
		    if ( counter > 2.5f ) 
		    { 
			    float alpha = fontFace.material.color.a - Time.deltaTime / 2; 
			    Color c = fontFace.material.color; 
			    c.a = alpha; 
			    fontFace.material.color = c; 
			    
			   if ( fontFace.material.color.a <= 0 ) 
			   { 
				   Destroy( gameObject ); 
			  	} 
		  	} 
	}
}
