/*
 * On a layer 13 entry, and only while Org.instance.YouSkr exists, calls its TrzepBabci and logs
 * "babciaHit".
 */
using UnityEngine;

public class zabijakBaba : MonoBehaviour
{
	
	public void Start ()
	{

	}
	
	public void Update ()
	{

	}
	
	
	public void OnTriggerEnter(Collider other)
	{
	
		
		if(other.gameObject.layer == 13 && Org.instance.YouSkr != null)
		{
			Org.instance.YouSkr.TrzepBabci();
			print("babciaHit");
		}
	}
}
