/*
 * Grabs a layer 13 object for 1.5 seconds and forwards layer 19 hits as "Dostalem". The hold flag,
 * set by Poczekaj for one second, blocks any new trigger in that time.
 */
using UnityEngine;
using System.Collections;

public class wodorost : MonoBehaviour 
{//#########################################
	
	public bool hold;
	public Vector3 poz;
	
	public Transform zlap;
	public bool zlapany;
//----------------------------START

	public void Start () 
	{
	
	}
//----------------------------UPDATE

	public void Update () 
	{
	
	}
//---------------------------ON TRIG ENT	
	
	public IEnumerator OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.layer == 13 && !hold)
		{
			
	        if(Org.instance.YouSkr != null)
			{
				// The position is captured once; Petla writes it back every frame while zlapany
				// stays true.
				zlap = other.gameObject.transform;
				poz = zlap.position;
				
				zlapany = true;
				StartCoroutine(Petla());
				Org.instance.YouSkr.PradP2();
				
				Org.instance.YouSkr.Nurek.SetActive(false);
			}
			
			// The velocity is zeroed for every layer 13 entrant, even when YouSkr is null, so the
			// entering object needs a rigidbody.
			other.gameObject.rigidbody.velocity = Vector3.zero;
					
			StartCoroutine(Poczekaj());
			
			// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so this waits without
			// blocking the frame.
			yield return new WaitForSeconds(1.5f);
			
			zlapany = false;
			
			Vector3 v = Org.instance.Duszek.transform.position;				
			v.x = 0;
			Org.instance.Duszek.transform.position = v;				
			
		}
		else if(other.gameObject.layer == 19 && !hold)
		{
			StartCoroutine(Poczekaj());
			other.gameObject.SendMessage("Dostalem");
		}
	}
//---------------------------PETlA ZLAPAC	
	
	public IEnumerator Petla()
	{		
		// The loop also ends if the held transform is destroyed.
		while(zlapany == true && zlap != null)
		{			
			zlap.position = poz;			
			yield return null;	
		}
	}//##########################
	
	public IEnumerator Poczekaj()
	{
		hold = true;
		yield return new WaitForSeconds(1);
		hold = false;
	}//########################
}
