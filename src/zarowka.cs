/*
 * A breakable bulb. The first hit from layer 30, 13, 19 or 21 hides it, shows a break animation
 * rotated by a shared angle, plays a random pop sound, and adds one to KasynoSkr.ZarRozb. Once the
 * count reaches ZarowkiLiczb while the safe is not yet broken, it sends OtwSej to KasynoKont.
 * Start fills Saudio from Org's four audio sources, so the array needs at least four slots.
 */
using UnityEngine;

public class zarowka : MonoBehaviour
{
	//#################################################################
	//##	zarowka amatoorska   			##
	
	public GameObject Bulb;
	public GameObject Anim;
	
	public tk2dAnimatedSprite AnimS;
	public GameObject SprSwieci;
	
	public GameObject[] Saudio;
	public AudioClip[] AudioPuhh;
	
	public bool rozbity;
	public Transform tlo;
	
	public GameObject KasynoKont;
	public KasynoS KasynoSkr;
	
//##############################	START
	
	public void Start ()
	{
		Saudio[0] = Org.Asource1;
		Saudio[1] = Org.Asource2;
		Saudio[2] = Org.Asource3;
		Saudio[3] = Org.Asource4;
	}
//#############################	UPDATE
	
	public void Update ()
	{

	}
	
//#############################	TRIGGERENTER
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 30 && !rozbity)	
			Dostalem();		
		else if(other.gameObject.layer == 13 && !rozbity || other.gameObject.layer == 19 && !rozbity)						
			Dostalem();		
		else if(other.gameObject.layer == 21 && !rozbity)			
			Dostalem();		
	}//Colider#####
	
	
//##########################################	DOSTALEM	
	
	public void Dostalem()
	{		
		
		// AKasyno.Obr is shared by all bulbs and grows by 20 per break until it is above 260. For
		// example, 260 becomes 280, and the next break wraps it to -180.
		if(AKasyno.Obr <= 260)		
			AKasyno.Obr += 20;			
		else		
			AKasyno.Obr = -180;
		
		// Dostalem does not test rozbity itself; only the trigger path above is guarded by it.
		rozbity = true;
		Bulb.SetActive(false);
		
		
		
		Vector3 v = Anim.transform.localEulerAngles;
			
		v.z = AKasyno.Obr;
			
		Anim.transform.localEulerAngles = v;
		

		v = tlo.localEulerAngles;
			
		v.z = AKasyno.Obr;
			
		tlo.localEulerAngles = v;
		
		Anim.SetActive(true);	
		
		AnimS.Play();
		
		AudioPl();
		
		KasynoSkr.ZarRozb += 1;
		
		if(KasynoSkr.ZarRozb >= KasynoSkr.ZarowkiLiczb && !KasynoSkr.rozbitySejf)
			KasynoKont.SendMessage("OtwSej");
		
	}
//#####################################	AUDIO PLAY	
	
	public void AudioPl()
	{
		// idAudio cycles 0, 1, 2, 0, so back-to-back pops land on different sources among the
		// first three.
		if(AKasyno.idAudio <= 1)
			AKasyno.idAudio++;
		else
			AKasyno.idAudio = 0;
		
		
		float liczbaDo = Random.Range(.8f, 1.24f);
		// The int overload of Random.Range excludes its maximum, so numberPuh is 0, 1 or 2, and
		// AudioPuhh needs at least three clips.
		int numberPuh = Random.Range(0, 3);
		
		
		Saudio[AKasyno.idAudio].audio.pitch = liczbaDo;
		Saudio[AKasyno.idAudio].audio.clip =  AudioPuhh[numberPuh];
		Saudio[AKasyno.idAudio].audio.Play();
		
	}//Audio play fx
//######################	
}//class
