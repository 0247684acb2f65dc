/*
 * A click opens a Facebook page in an in-app web view through EtceteraAndroid.
 */
using UnityEngine;

[System.Serializable]
public class btnFacebook : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	public void OnClick () {
		EtceteraAndroid.showWebView("http://www.facebook.com/examplestudiogames");
	}
}
