using UnityEngine;

public class youtubeKont : MonoBehaviour
{

	public Store storeS;
	
	public void Start ()
	{
		const bool atk = true;
		// Hides the object at start once the store reports the video link was clicked.
		if(storeS.kliknietyYoutube == atk && gameObject.activeSelf == atk)
			gameObject.SetActive(false);
	}//Start
	
	public void Update ()
	{

	}
}
