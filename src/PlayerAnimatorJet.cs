using UnityEngine;

[System.Serializable]
public class PlayerAnimatorJet : MonoBehaviour {
	/// <summary>
	/// Rate of the walk clock in units per second; nothing overrides it at start, so the inspector
	/// value applies. At 6, a two-unit step lasts about 0.33 s.
	/// </summary>
	public int frameSpeed = 6;
		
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
	/// Reset only in the walk branches; while idle or airborne it keeps growing.
	/// </summary>
	private float counter         = 0;
	/// <summary>
	/// True faces right; it changes only when horizontal speed passes ±0.25.
	/// </summary>
	private bool direction = true; // Derecha
	
	// Update is called once per frame
	void  Update (){
		{
			counter = counter + Time.deltaTime * frameSpeed;
			if (rigidbody.velocity.x > 0.25 && !direction) {direction = true;}
			if (rigidbody.velocity.x < -0.25 && direction == true) {direction = false;}
	
			// Idle only when both speeds are within ±0.25. A texture that already matches is left
			// alone, so PlayerPrefs is written only on a change.
			if (rigidbody.velocity.x < 0.25 && rigidbody.velocity.x > -0.25 && rigidbody.velocity.y < 0.25 && rigidbody.velocity.y > -0.25){
                if (renderer.material.mainTexture != idleRight && direction == true)
                {
                    renderer.material.mainTexture = idleRight;
                    PlayerPrefs.SetInt("D", 1);
                    PlayerPrefs.DeleteKey("I");
                }
                if (renderer.material.mainTexture != idleLeft && direction == false)
                {
                    renderer.material.mainTexture = idleLeft;
                    PlayerPrefs.SetInt("I", 1);
                    PlayerPrefs.DeleteKey("D");
                } 
			}

            // Rising or falling faster than 2 units per second shows the jump textures; the walk
            // branches require vertical speed within ±2, so they never overwrite these.
            if (rigidbody.velocity.y > 2)
            {
                if (direction == true && renderer.material.mainTexture != jumpUpRight)
                {
                    renderer.material.mainTexture = jumpUpRight;
                    PlayerPrefs.SetInt("D", 1);
                    PlayerPrefs.DeleteKey("I");
                }
                if (direction == false && renderer.material.mainTexture != jumpUpLeft)
                {
                    renderer.material.mainTexture = jumpUpLeft;
                    PlayerPrefs.SetInt("I", 1);
                    PlayerPrefs.DeleteKey("D");
                }   
			}

            if (rigidbody.velocity.y < -2)
            {
                if (direction == true && renderer.material.mainTexture != jumpDownRight)
                {
                    renderer.material.mainTexture = jumpDownRight;
                    PlayerPrefs.SetInt("D", 1);
                    PlayerPrefs.DeleteKey("I");
                }
                if (direction == false && renderer.material.mainTexture != jumpDownLeft)
                {
                    renderer.material.mainTexture = jumpDownLeft;
                    PlayerPrefs.SetInt("I", 1);
                    PlayerPrefs.DeleteKey("D");
                }
			}

			if (rigidbody.velocity.x > 0.25 && rigidbody.velocity.y > -2 && rigidbody.velocity.y < 2){

				// The later check wins within a frame: counter in (0,1] gives right1 and (1,2]
				// gives right2.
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
				// The reset happens in the same frame that counter passes 2, so that frame still
				// shows right2.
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
                // After a long idle the leftover counter exceeds 2, so walking left starts on
                // left2 and restarts the cycle from 0.
                if (counter > 2) { counter = 0; }
			}  
		}
	}
}
