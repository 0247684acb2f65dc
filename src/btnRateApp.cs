/*
 * A click asks for a store review through EtceteraAndroid with the shown title and message, then
 * calls resetAskForReview right away.
 */
using UnityEngine;

[System.Serializable]
public class btnRateApp : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}

	public void OnClick (){
        EtceteraAndroid.askForReviewNow( "Do you like this game?", "Please rate so we can keep the free updates coming", false );
        EtceteraAndroid.resetAskForReview ();
	}

}
