/*
 * Shows a score bonus popup pinned over a world position. D plays the alarm, adds 20 to
 * Org.destrScore, spawns particles and sets obliczaj. While obliczaj is set, LateUpdate maps
 * TargetS through the world camera's viewport onto the GUI camera each frame, keeping the popup's
 * own z. After two seconds the popup stops tracking and hides.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bonusP : MonoBehaviour {
	
	public Vector3  TargetS ;
	public Camera worldCamera ;
	public Camera guiCamera ;
	public Transform trans;
	public bool obliczaj;
	public GameObject sourceA;
	public AudioClip AlarmSource;
	public UILabel numerL;
	public GameObject partikle;

	public void Awake () {
		trans = transform ;
	}
	
	public void Update () {
	}

	public void LateUpdate (){
		if(obliczaj){
			Vector3 screenpos = worldCamera.WorldToViewportPoint( TargetS ) ;
			screenpos = guiCamera.ViewportToWorldPoint( screenpos );
			trans.position = new Vector3(screenpos.x, screenpos.y, trans.position.z);
		}
	}
	/// <summary>
	/// Shows the bonus at height wysokosc for two seconds, then hides the popup.
	/// </summary>
	public IEnumerator D (float wysokosc){
		bool zrobione=false;
		for(int z = 0; z <= Achiv.instance.WylosowaneMis.Length-1; z++){
			if(Achiv.instance.WylosowaneMis[z] == 2 && !Achiv.instance.MisjeDoOsiag[2] && zrobione == false){
				Mision2();
				zrobione = true;
			}
		}
		sourceA.audio.clip = AlarmSource;
		// The pitch rises with Org.EcxNal, so a value of 5 gives 1 + 5/2.5 = 3.
		sourceA.audio.pitch = 1 + (Org.EcxNal/2.5f);
		numerL.text = "" + Org.EcxNal;
		sourceA.audio.Play();
		Org.destrScore += 20;
		Instantiate(partikle,new Vector3(0,wysokosc,0),trans.rotation);
		// The popup follows x 0.2 and y wysokosc in world space.
		TargetS.x = 0.2f;
		TargetS.y = wysokosc;
		obliczaj = true;
		animation.Play();
		yield return new WaitForSeconds(2);
		obliczaj = false;
		gameObject.SetActive(false);
	}
	public void Mision2(){
		Org.instance.Mision2++;
		
		// The counter must exceed 5, so the mission completes on the call that takes it to 6.
		if(Org.instance.Mision2 > 5){
			Achiv.instance.MisjeDoOsiag[2] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}


}
