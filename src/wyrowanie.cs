/*
 * Sets only the z of the local Euler angles to one of five fixed values: Zero -140, Jeden -90, Dwa
 * -45, Trzy 45, Cztery 0. The x and y angles are kept.
 */
using UnityEngine;

public class wyrowanie : MonoBehaviour
{
	public tabelkaBtnn skrMisje;
	
//----------------------------------START
	
	public void Start ()
	{

	}
//----------------------------------UPDATE
	
	public void Update ()
	{

	}
//--------------------------------- 0
	
	public void Zero()
	{
		Vector3 v = transform.localEulerAngles;
		
		v.z = -140;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 1
	
	public void Jeden()
	{
		Vector3 v = transform.localEulerAngles;
		
		v.z = -90;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 2
	
	public void Dwa()
	{
		Vector3 v = transform.localEulerAngles;
		
		v.z = -45;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 3
	
	public void Trzy()
	{
		Vector3 v = transform.localEulerAngles;
		
		v.z = 45;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 4
	
	public void Cztery()
	{
		Vector3 v = transform.localEulerAngles;
		
		v.z = 0;
		
		transform.localEulerAngles = v;	
		// The coroutine runs on this behaviour, not on skrMisje, so it stops if this object is
		// deactivated or destroyed.
		StartCoroutine(skrMisje.Wylacz());
	}
	
}
