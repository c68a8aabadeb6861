using UnityEngine;

[System.Serializable]
public class PlayerAnimator : MonoBehaviour {
	public int frameSpeed = 10;

	[System.NonSerialized]
	public static bool Activo;

    public Texture idleLeft;
    public Texture idleRight;

	public Texture left1;
	public Texture left2;

	public Texture right1;
	public Texture right2;

    public Texture jumpUpLeft;
    public Texture jumpDownLeft;

    public Texture jumpUpRight;
    public Texture jumpDownRight;
	
	/// <summary>
	/// Walk clock; it is reset only inside the walk branches, so it keeps growing while idle or
	/// airborne.
	/// </summary>
	private float counter      = 0;
	/// <summary>
	/// True faces right; horizontal speeds within ±0.25 keep the last facing.
	/// </summary>
	private bool direction = true; // Derecha
    
    void  Start (){
		// Overrides any value set on the component, so the walk always advances 10 units per
		// second.
		frameSpeed = 10;
	}
	
	// Update is called once per frame
	void  Update (){
		if (Activo == true)
		{
			counter = counter + Time.deltaTime * frameSpeed;
			if (rigidbody.velocity.x > 0.25 && !direction) {direction = true;}
			if (rigidbody.velocity.x < -0.25 && direction == true) {direction = false;}
	
			// Idle needs both speeds within ±0.25; vertical speeds between 0.25 and 2 with little
			// horizontal motion match no branch and keep the current texture.
			if (rigidbody.velocity.x < 0.25 && rigidbody.velocity.x > -0.25 && rigidbody.velocity.y < 0.25 && rigidbody.velocity.y > -0.25){
                if (renderer.material.mainTexture != idleRight && direction == true)
                {
                    PlayerPrefs.SetInt("D", 1);
                    PlayerPrefs.DeleteKey("I");
                    renderer.material.mainTexture = idleRight;
                }
                if (renderer.material.mainTexture != idleLeft  &&  direction == false)
                {
                    renderer.material.mainTexture = idleLeft;
                    PlayerPrefs.SetInt("I", 1);
                    PlayerPrefs.DeleteKey("D");
                }
			}

            if (rigidbody.velocity.y > 2 ){
                if (direction == true  &&  renderer.material.mainTexture != jumpUpRight) {
                    renderer.material.mainTexture = jumpUpRight;
                    PlayerPrefs.SetInt("D", 1);
                    PlayerPrefs.DeleteKey("I");
                }
                if (direction == false && renderer.material.mainTexture != jumpUpLeft) {
                    renderer.material.mainTexture = jumpUpLeft;
                    PlayerPrefs.SetInt("I", 1);
                    PlayerPrefs.DeleteKey("D");
                }
			}

			if (rigidbody.velocity.y < -2){
                if (direction == true  &&  renderer.material.mainTexture != jumpDownRight) {
                        renderer.material.mainTexture = jumpDownRight;
                        PlayerPrefs.SetInt("D", 1);
                        PlayerPrefs.DeleteKey("I");
                }
                if (direction == false && renderer.material.mainTexture != jumpDownLeft) {
                        renderer.material.mainTexture = jumpDownLeft;
                        PlayerPrefs.SetInt("I", 1);
                        PlayerPrefs.DeleteKey("D");
                }
                
			}

			if (rigidbody.velocity.x > 0.25 && rigidbody.velocity.y > -2 && rigidbody.velocity.y < 2){

				// Both checks run each frame and the later one wins: counter in (0,1] shows right1
				// and (1,2] shows right2, so a step lasts about 0.2 s at 10 units per second.
				if (counter > 0 && renderer.material.mainTexture != right1) {
						renderer.material.mainTexture = right1;
                        PlayerPrefs.SetInt("D", 1);
                        PlayerPrefs.DeleteKey("I");
				}
				if (counter > 1 && renderer.material.mainTexture != right2) {
						renderer.material.mainTexture = right2;
                        PlayerPrefs.SetInt("D", 1);
                        PlayerPrefs.DeleteKey("I");
				}
				// A leftover counter such as 5 from idling shows right2 on the first walking
				// frame, then resets to 0.
				if (counter > 2) {counter = 0;}
			} 
			
			if (rigidbody.velocity.x < -0.25 && rigidbody.velocity.y > -2 && rigidbody.velocity.y < 2){
				
				if (counter > 0 && renderer.material.mainTexture != left1) {
						renderer.material.mainTexture = left1;
                        PlayerPrefs.SetInt("I", 1);
                        PlayerPrefs.DeleteKey("D");
				}
				if (counter > 1 && renderer.material.mainTexture != left2) {
						renderer.material.mainTexture = left2;
                        PlayerPrefs.SetInt("I", 1);
                        PlayerPrefs.DeleteKey("D");
				}
				if (counter > 2) {counter = 0;}
			}  
		}
	}
}
