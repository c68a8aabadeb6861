using UnityEngine;

[System.Serializable]
public class ObjetoMovimiento3imagenes1 : MonoBehaviour {

//Cargar tres imagenes
	
	public Texture imagen1, imagen2, imagen3;
	
	//La velocidad de nuestro script
	
	public int frameSpeed = 6;
	
	private float counter;



	/// <summary>
	/// counter climbs by frameSpeed per second and picks imagen1 below 1, imagen2 from 1 to 2 and
	/// imagen3 above 2, then resets past 3. At speed 6 each image lasts about 1/6 s.
	/// </summary>
	public void Update () {
		
		counter += Time.deltaTime * frameSpeed;
		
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
		
		
		
		//Para la tercera imagen
		
		if (counter > 2) { 
			
			//Mostramos la tercera textura en el material
			
			if (renderer.material.mainTexture != imagen3)
				renderer.material.mainTexture = imagen3;	
		}
		
		if (counter <= 3) {}
		
		
		else{
			
			//Reiniciamos el counter
			
			counter = 0;
			
		}
	}
}
