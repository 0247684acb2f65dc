/*
 * Starts the LozkoUfo animation when a layer 13 object enters, unless SkrUfo is already wlaczony.
 */
using UnityEngine;

public class wykryjPlyUfo : MonoBehaviour
{//#################################

	public LozkoUfo SkrUfo;
	
//-------------------------------START
	
	public void Start ()
	{

	}
//-------------------------------UPDATE
	
	public void Update ()
	{

	}
//------------------------------TRIGGER ENTER	
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 13 && !SkrUfo.wlaczony)
			SkrUfo.StartAnim();
	}
			
}//###############################################
