/*
 * Moves a rigidbody back and forth. FixedUpdate pushes it with the force (x, y, z) on every
 * physics step. A hit on a Barrera- or Caja-tagged object flips that force and sets a launch
 * velocity whose sign alternates.
 */
using UnityEngine;


[System.Serializable]
public class BallBouncer : MonoBehaviour {

    public int x;
    public int y;
    public int z;
    public int aceleracionx = 2;
    public int aceleraciony = 2;
    public int aceleracionz = 2;
    public bool izquierda = true;



    public void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Barrera")
        {

	        // Because izquierda toggles on each hit, the default velocities alternate between
	        // (2,2,2) and (-2,-2,-2), while a force x of 5 becomes -5 and then 5 again.
	        if(izquierda == true){
	        
	            rigidbody.velocity = new Vector3(aceleracionx, aceleraciony, aceleracionz);
	            x = -x;
				y = -y;
				z = -z;
				izquierda = false;
	            
	        }
	
	        else
	        {
	            rigidbody.velocity = new Vector3(-aceleracionx, -aceleraciony, -aceleracionz);
	            x = -x;
				y = -y;
				z = -z;
	            izquierda = true;
	
	        }

		}


        if (obj.gameObject.tag == "Caja")
        {
	
	        if(izquierda == true){
	        
	            rigidbody.velocity = new Vector3(aceleracionx, aceleraciony, aceleracionz);
	            x = -x;
				y = -y;
				z = -z;
				izquierda = false;
	            
	        }
	
	        else
	        {
	            rigidbody.velocity = new Vector3(-aceleracionx, -aceleraciony, -aceleracionz);
	            x = -x;
				y = -y;
				z = -z;
	            izquierda = true;
	
	        }

		}


    }

		public void FixedUpdate () {

					// x, y and z default to 0, so without Inspector values only the collision
					// velocities move the body.
					rigidbody.AddForce(x, y, z);

		}

	
}
