/*
 * Hides its own object at start when storeS reports kliknietyYoutube.
 */
using UnityEngine;

public class youtubeKont : MonoBehaviour
{

	public Store storeS;
	
	public void Start ()
	{
		if(storeS.kliknietyYoutube && gameObject.activeSelf)
			gameObject.SetActive(false);
	}//Start
	
	public void Update ()
	{

	}
}
