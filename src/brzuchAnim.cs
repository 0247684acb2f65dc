/*
 * Each frame drives the belly and leg animations from the You script, turning with mOnRight and
 * switching between jump and walk clips.
 */
using UnityEngine;

[System.Serializable]
public class brzuchAnim : MonoBehaviour {

	public You yosS;
	public Transform trans;
	public Animation AnimBrzuch;
	public Animation AnimNogi;
	public bool wLocie =false;

	// Use this for initialization
	public void Start () {
	
		trans = gameObject.transform;
	}
	
	// Update is called once per frame
	public void Update () {
		Move ();
	}

	public void Move(){

		if(yosS.mOnRight){
			Quaternion obrot = trans.localRotation;
			obrot.y = 0;
			trans.localRotation = obrot;
		} else {
			Quaternion obrot = trans.localRotation;
			obrot.y = 180;
			trans.localRotation = obrot;
		}

		// wLocie holds the last state, so clips restart only when JumpWlocie changes and not every
		// frame, and each queued clip follows the one played before it.
		if(yosS.JumpWlocie && !wLocie){
			wLocie = true;
			AnimBrzuch.Play("brzuchSkok");
			AnimBrzuch.PlayQueued("brzuchSkok2");
			AnimNogi.Play("NigiSkok1");
			AnimNogi.PlayQueued("NigiSkok2");
		}
		else if(!yosS.JumpWlocie && wLocie){
			wLocie = false;
			AnimBrzuch.Play("brzuchWalk1");
			AnimNogi.Play("nogiWalk1");
		}
	}

}
