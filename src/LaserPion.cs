/*
 * A laser emitter whose yellow part toggles every sped seconds. Contact with layer 13 or the tag
 * "Po" kills the player through Org.instance.YouSkr. It then switches the emitter off, spawns
 * particles, flags obsLas as killed and plays a sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LaserPion : MonoBehaviour
{
	public GameObject Partikle;
	public float sped = 0.1f;
	public GameObject zolty;
	public ObslLasera obsLas;
	public AudioClip audioS;
	
	public virtual void  Awake ()
	{
		StartCoroutine_Auto(BlinkCycle());
	}
	
	public virtual IEnumerator BlinkCycle ()
	{
		yield return new WaitForSeconds(sped);
		if (!zolty.activeSelf)
			zolty.SetActive(true);
		else
			zolty.SetActive(false);
		// Each cycle starts a new coroutine through ContinueBlink and RestartBlink. Blinking goes
		// on until the object is switched off, which in Unity stops its coroutines.
		ContinueBlink();
	}
	
	public virtual void  ContinueBlink ()
	{
		RestartBlink();
	}
	
	public virtual void  RestartBlink ()
	{
		StartCoroutine_Auto(BlinkCycle());
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.layer == 13 || other.gameObject.tag == "Po")
		{
			if (Org.instance.YouSkr != null)
				Org.instance.YouSkr.ZabijMniee();
			Dostalem();
		}
	}
	
	public virtual void  Dostalem ()
	{
		gameObject.SetActive(false);
		Instantiate(Partikle, transform.position, transform.rotation);
		obsLas.zabity = true;
		Org.Asource2.audio.clip = audioS;
		Org.Asource2.audio.Play();
	}
	
	public virtual void  Main (){}
}
