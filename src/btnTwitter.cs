/*
 * A click opens a Twitter profile page in an in-app web view.
 */
using UnityEngine;

[System.Serializable]
public class btnTwitter : MonoBehaviour {

	// Use this for initialization

	public void Start () {
	}
	
	public void OnClick () {
		EtceteraAndroid.showWebView("https://twitter.com/Example_Studio");
	}
}
