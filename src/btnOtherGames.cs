/*
 * A click opens a web page listing other games in an in-app web view.
 */
using UnityEngine;

[System.Serializable]
public class btnOtherGames : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	public void OnClick () {
		EtceteraAndroid.showWebView("http://www.studio.example/our-games/");
	}
}
