/*
 * Moves the rigidbody along x at 5 units per second every frame and reverses direction at the
 * edges of the x band.
 */
using UnityEngine;

public class you2 : MonoBehaviour
{//####################################


	public Transform trans;
	
	public bool wPrawo;
	
//---------------------------------------START

	
	public void Start ()
	{
		trans = gameObject.transform;
		
	}//start#####
//--------------------------------------UPDATE

	public void Update ()
	{
		move();
	}

	public void move()
	{	
		if(!wPrawo)
		{		
			Vector3 v = rigidbody.velocity;							
			v.x = -5;
			rigidbody.velocity = v;							
		}	
	
		else
		{		
			Vector3 v = rigidbody.velocity;				
			v.x = 5;
			rigidbody.velocity = v;
		}
		
		// At x = -1.4 the first test holds, wPrawo turns true, and the next frame sets x velocity
		// to 5. At 1.2 or more it turns back to -5.
		if(!(trans.position.x > -1.3f))		
			wPrawo = true;											
		else if(!(trans.position.x < 1.2f))		
			wPrawo = false;		
	}
	
}//###################################
