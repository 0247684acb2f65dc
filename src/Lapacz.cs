/*
 * When a layer 13 object enters while Ludek is inactive, this catcher destroys that object and any
 * Org prelJetPuck. It then shows the touch object and routes EasyTouch input to itself. DajeszGo
 * then raises Ludek and plays a sound, and it starts UFO spawning once the move is done.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Lapacz : MonoBehaviour
{
	public GameObject Ludek;
	public AudioClip Sound;
	public LozkoUfo LozkoUfoSkr;
	
	public virtual void  Start ()
	{
		Sound = (AudioClip) Resources.Load("UfoTake", typeof(AudioClip));
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		// Ludek becomes active in DajeszGo, which keeps later entries from catching again.
		if (other.gameObject.layer == 13 && !Ludek.activeSelf)
		{
			Destroy(other.gameObject);
			if (Org.instance.prelJetPuck != null)
				Destroy(Org.instance.prelJetPuck);
			Org.instance.TouchObj.SetActive(true);
			EasyTouch.SetOtherReceiverObject(gameObject);
			StartCoroutine_Auto(DajeszGo());
		}
	}
	
	public virtual IEnumerator DajeszGo ()
	{
		Ludek.SetActive(true);
		Hashtable moveArgs = new Hashtable()
		{
			{"y", 0.2f},
			{"islocal", true},
			{"easetype", "easeInOutCubic"},
			{"time", 0.8f}
		};
		iTween.MoveTo(Ludek, moveArgs);
		Org.Asource2.audio.clip = Sound;
		Org.Asource2.audio.pitch = 1.2f;
		Org.Asource2.audio.Play();
		// The wait equals the 0.8 s tween, so UFO spawning starts after Ludek stops moving.
		yield return new WaitForSeconds(0.8f);
		StartCoroutine_Auto(LozkoUfoSkr.SpamujUfo());
	}
	
	public virtual void  Main (){}
}
