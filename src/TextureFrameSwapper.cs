using UnityEngine;

[System.Serializable]
public class TextureFrameSwapper : MonoBehaviour {

	//Cargar dos imagenes
	
	public Texture imagen1, imagen2;
	
	//La velocidad de nuestro script
	
	public int frameSpeed = 6;
	
	private float counter;
	
	private float counter2 = 2;
	
	
	
	/// <summary>
	/// counter climbs by frameSpeed per second; over 1 shows imagen2, otherwise imagen1, and past 2
	/// it resets. At speed 6 a full cycle takes about 1/3 s.
	/// </summary>
	public void Update () {
		counter += Time.deltaTime * frameSpeed;
		counter2 += Time.deltaTime * frameSpeed;
		
		//Para la primera imagen
		
		if (counter > 0) { 
			
			//Mostramos la primera textura en el material
			
			if (renderer.material.mainTexture != imagen1)
				renderer.material.mainTexture = imagen1;	
		}
		
		
		
		//Para la segunda imagen
		
		if (counter > 1) { 
			
			//Mostramos la segunda textura en el material
			
			if (renderer.material.mainTexture != imagen2)
				renderer.material.mainTexture = imagen2;	
		}
		
		
		
		
		
		if (counter <= 2) {}
		
		
		else{
			
			//Reiniciamos el counter
			
			counter = 0;
			
		}
	}
}
