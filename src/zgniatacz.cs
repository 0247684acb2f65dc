/*
 * Start and Update are empty, and the trigger handler's "Enemy" branch holds no statements, so
 * this component takes no action.
 */
using UnityEngine;

public class zgniatacz : MonoBehaviour
{

	public void Start ()
	{

	}
	
	public void Update ()
	{

	}
//----------------------
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy") 
		{
			
		}	
	}
}
