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
		const int u = -140;
		float t;
		Vector3 v = transform.localEulerAngles;
		
		v.z = t = u;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 1
	
	public void Jeden()
	{
		const int u = -90;
		float t;
		Vector3 v = transform.localEulerAngles;
		
		v.z = t = u;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 2
	
	public void Dwa()
	{
		const int u = -45;
		float t;
		Vector3 v = transform.localEulerAngles;
		
		v.z = t = u;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 3
	
	public void Trzy()
	{
		const int u = 45;
		float t;
		Vector3 v = transform.localEulerAngles;
		
		v.z = t = u;
		
		transform.localEulerAngles = v;	
	}
//--------------------------------- 4
	
	public void Cztery()
	{
		const int u = 0;
		float t;
		Vector3 v = transform.localEulerAngles;
		
		v.z = t = u;
		
		transform.localEulerAngles = v;	
		// Only the last step closes the mission table.
		StartCoroutine(skrMisje.Wylacz());
	}
	
}
