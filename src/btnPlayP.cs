/*
 * A resume button used during pause. OnClick restores the player's saved velocity, clears
 * Org.Pauza, and slides itself and the end button to local x 0 and the mission panel to x -500.
 * After 0.2 s it hides itself and the end button, shows the pause button and plays a plop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnPlayP : MonoBehaviour {

	public GameObject PauzaBtn;
	public GameObject KoniecBtn;
	public GameObject sourceA;
	public AudioClip AudioPlop;
	public bool pocz;
	public bool rozw;

	public GameObject MisionObj;
	
	// Use this for initialization
	public void Start () {
	}
	
	public IEnumerator OnClick () {
		if(Org.instance.YouSkr != null && Org.instance.PlayerWgrze != null){
			// Velocity from btnpauza.predkosc is restored only for a body that uses gravity and is
			// not kinematic.
			if(Org.instance.PlayerWgrze.rigidbody.useGravity && !Org.instance.PlayerWgrze.rigidbody.isKinematic)
				Org.instance.PlayerWgrze.rigidbody.velocity = ((btnpauza)PauzaBtn.GetComponent(typeof(btnpauza))).predkosc;
		}

		MisionObj.SetActive(false);

		Org.Pauza = false;
		// ignoretimescale makes these tweens run on real time instead of scaled time.
		iTween.MoveTo(gameObject, new Hashtable(){
			{"x", 0},
			{"time",0.2f},
			{"islocal", true},
			{"easetype", iTween.EaseType.easeInOutQuad},
			{"ignoretimescale", true}
		});
		iTween.MoveTo(KoniecBtn, new Hashtable(){
			{"x", 0},
			{"time",0.2f},
			{"islocal", true},
			{"easetype", iTween.EaseType.easeInOutQuad},
			{"ignoretimescale", true}
		});

		iTween.MoveTo(MisionObj, new Hashtable(){
			{"x", -500},
			{"time",0.4f},
			{"islocal", true},
			{"easetype", iTween.EaseType.easeInOutQuad},
			{"ignoretimescale", true}
		});

		yield return new WaitForSeconds(0.2f);

		gameObject.SetActive(false);
		KoniecBtn.SetActive(false);
		PauzaBtn.SetActive(true);
		sourceA.audio.clip = AudioPlop;
		sourceA.audio.Play();
	}
}
