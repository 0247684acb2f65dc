/*
 * A ball that, when a layer 13 collision or a layer 21 or 13 trigger reaches it, switches itself
 * off, spawns BombAtom and plays a break sound.
 */
using UnityEngine;

[System.Serializable]
public class KulkAtom : MonoBehaviour
{
	public GameObject BombAtom;
	public GameObject[] AudioS;
	public AudioClip AudioRozp;
	
	public virtual void  Start ()
	{
		// AudioS needs at least four slots; they are filled from Org's audio sources.
		AudioS[0] = Org.Asource1;
		AudioS[1] = Org.Asource2;
		AudioS[2] = Org.Asource3;
		AudioS[3] = Org.Asource4;
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnCollisionEnter ( Collision other  )
	{
		if (other.gameObject.layer == 13)
		{
			Dostalem();
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.layer == 21 || other.gameObject.layer == 13)
		{
			Dostalem();
		}
	}
	
	public virtual void  Dostalem ()
	{
		gameObject.SetActive(false);
		Instantiate(BombAtom, transform.position, transform.rotation);
		AudioHit();
	}
	
	public virtual void  AudioHit ()
	{
		AudioS[3].audio.clip = AudioRozp;
		// The shared pitch climbs 0.1 per hit and wraps after it passes 1.8. For example, 1.8 goes
		// to 1.9, and the next hit sets 0.9.
		if (AKasyno.idPitch <= 1.8f)
		{
			AKasyno.idPitch += 0.1f;
		}
		else
		{
			AKasyno.idPitch = 0.9f;
		}
		AudioS[3].audio.pitch = AKasyno.idPitch;
		AudioS[3].audio.Play();
	}
	
	public virtual void  Main (){}
}
