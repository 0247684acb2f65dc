/*
 * A fire button that keeps Organizer.Fire true and the sprite black while held, then clears the
 * flag and restores white on release.
 */
using UnityEngine;

[System.Serializable]
public class btn3 : MonoBehaviour {

	public UISprite spr;

	// Use this for initialization
	public void Start () {
	}

	public void OnPress(bool isPressed){
		if(isPressed){
			spr.color = Color.black;
			Organizer.Fire = true;
		}else{
			Organizer.Fire = false;
			spr.color = Color.white;
		}
	}
}
