/*
 * When a layer-13 collider enters while wlaczony is false and Org.instance.YouSkr exists, KasynoS
 * is told the player left (WSrodku cleared, NaWyjscie called) and AClip plays at pitch 1.4 on the
 * audio object copied from Org in Start. Unless Org.Dopalacz is set, the entering object's
 * linkDoPlay supplies the player and its You script, and ZaminiajPlayera moves that player out of
 * the kulka mode.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BulletSwitch : MonoBehaviour {

	public bool wlaczony;
	public You PalyerS;
	public GameObject Player;
	public kulka kulaS;
	public Vector3 velocityMy;
	public linkDoPlay PlayLink;
	public KasynoS CasinoScript;
	
	public GameObject ASourceB;

	public AudioClip AClip;
	// Use this for initialization
	public virtual void Start () {
		ASourceB = Org.AsourceB;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer==13 && wlaczony==false && Org.instance.YouSkr!=null) {
			CasinoScript.WSrodku = false;
			CasinoScript.NaWyjscie();
			ASourceB.audio.clip = AClip;
			ASourceB.audio.pitch = 1.4f;
			ASourceB.audio.Play();
			if (Org.Dopalacz == false) {
				linkDoPlay link = (linkDoPlay)other.gameObject.GetComponent(typeof(linkDoPlay));
				if (link != null) {
					Player = link.PlayerObj;
					PalyerS = link.PlayerSkr;
					
					StartCoroutine(ZaminiajPlayera());
				}
			}
			
		}
		
	}
	
	public virtual IEnumerator ZaminiajPlayera () {
		// The flag is set before the WrakiecieJest check, so after the first run no later entry
		// does anything, even if no switch took place.
		wlaczony = true;
		if (PalyerS.WrakiecieJest == false) {
			kulaS = (kulka)Player.GetComponent(typeof(kulka));
			kulaS.enabled = false;
			Player.GetComponent<BoxCollider>().enabled = true;
			
			PalyerS.KulkaObj.SetActive(false);
			Org.wKasynie = false;
			Player.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			
			Player.rigidbody.useGravity = false;
			Player.rigidbody.angularDrag = 0.05f;
			Player.rigidbody.drag = 0;
			
			Vector3 katy = Player.transform.localEulerAngles;
			katy.z = 0;
			Player.transform.localEulerAngles = katy;
			
			
			
			PalyerS.KontLudekObg.SetActive(true);
			iTween.MoveTo(PalyerS.KamHolder0, iTween.Hash("y", 0, "islocal", true, "time", 2, "easetype", "easeInOutCubic"));
			// You is re-enabled after 0.05 s, long before the 2 s camera tween ends.
			yield return new WaitForSeconds(0.05f);
			
			PalyerS.enabled = true;
		}

	}
	public virtual void Main () {}
}
