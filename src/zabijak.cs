/*
 * Relays hits for matka in both directions. A Dostalem received here is forwarded to matka. A
 * layer 13 object entering the trigger is sent Dostalem with matka as the argument.
 */
using UnityEngine;


public class zabijak : MonoBehaviour
{//Otaczz-----------------------------------------------

	public GameObject matka;
//START####()
	
	public void Start ()
	{

		
	}

 //UPDAT##()	
	public void Update ()
	{
	}//Update

	
	//---------------------------------------------------------------------------
	public void Dostalem()
	{
		matka.SendMessage("Dostalem");
	}
	//---------------------------------
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 13)
			other.gameObject.SendMessage("Dostalem", matka);
	}
	
}//Class
