/*
 * A jump button that keeps Organizer.Jump true and the sprite black while held, then clears the
 * flag and restores white on release.
 */
using UnityEngine;

[System.Serializable]
public class btn4 : MonoBehaviour {

	public UISprite spr;
	public float tParam;

	// Use this for initialization
	public void Start () {
	}

	public void OnPress(bool isPressed){
		if(isPressed){
			spr.color = Color.black;
			Organizer.Jump = true;
		}else{
			Organizer.Jump = false;
			spr.color = Color.white;
		}
	}
}
