/*
 * Tints the sprite gray while the button is held and back to white on release.
 */
using UnityEngine;

[System.Serializable]
public class btn1 : MonoBehaviour {

	public UISprite spr;

	// Use this for initialization
	public void Start () {
	}

	public void OnPress(bool isPressed){
		if(isPressed){
			spr.color = Color.gray;
		}else{
			spr.color = Color.white;
		}
	}
}
