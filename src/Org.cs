/*
 * Level hub: on Awake it stores itself as instance and fills static fields by finding scene
 * objects by name, so other scripts reach sounds, coin containers and effects through static
 * members. Update maps Pauza to timeScale and, when Reset is set, resets every Cos_new,
 * KrowkaBanka and KasynoS once. Static helpers cycle coin containers and sound sources in turn,
 * replay the Boom3 and Skrawki effects at stored positions, and apply the Music and Sound
 * settings. They read objects that Awake finds, so Awake has to run first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Org : MonoBehaviour
{
	public static Org instance;
	public static GameObject Asource1, Asource2, Asource3, Asource4, AsourceB, BombCosObj, kontKam;
	public static GameObject[] MonKont1, MonKont3;
	public static float IDMMonKont, IDMMonKont3, Boom3size;
	public static Vector3 SejfPoz, Boom3Poz, PozYou, pozSkr;
	public static int TvKount, EcxNal, destrScore, hitBonusId;
	public static bool Dopalacz, wKasynie, Music, Sound, Pauza, Reset;
	static GameObject Boom3Obj, SkrawkiObj;
	static int idZrodla;

	public You YouSkr;
	public Cos[] skrCos;
	public int Mision2, Mision11, Mision17, Mision22, Mision27, Mision28, Mision35;
	public bombCos BombCosObjS;
	public bool[] WybranySPlayerObj = new bool[32];
	public GameObject PlayerWgrze;
	public Kamera KamSkr;
	public GameObject kam00, prelJetPuck, JetPuckObj;
	public bool ExtraJetPuck, JetBulUzyty;
	public float podlogaY;
	public GameObject Player;
	public Transform PlayerInG;
	public TouchNew touch;
	public GameObject TouchObj;
	public ObslMenu ObslMenuS;
	public bool Wwodzie, CasClear, CasinoFast, CasinoLong;
	public int ZdobKasyno, tut3Byl;
	public GameObject Duszek, Tut3Obj;

	public virtual void Awake (){
		instance = this;
		Asource1 = GameObject.Find("Asource1");
		Asource2 = GameObject.Find("Asource2");
		Asource3 = GameObject.Find("Asource3");
		Asource4 = GameObject.Find("Asource4");
		AsourceB = GameObject.Find("AsourceB");
		BombCosObj = GameObject.Find("BombCosObj");
		BombCosObjS = (bombCos)BombCosObj.GetComponent(typeof(bombCos));
		kontKam = GameObject.Find("kontKam");
		// Looks up MonKont1_0 to MonKont1_4, and a name that is not found leaves a null slot.
		MonKont1 = Znajdz("MonKont1_", 5);
		MonKont3 = Znajdz("MonKont3_", 3);
		Boom3Obj = GameObject.Find("Boom3");
		SkrawkiObj = GameObject.Find("Skrawki");
		Music = Load.LoadBool("MusicM", true);
		Sound = Load.LoadBool("SoundS", true);
		tut3Byl = Load.LoadInt("tut3Byl");
		// Needs instance and the audio sources found above, so it comes last.
		SoundObsl();
	}

	static GameObject[] Znajdz (string nazwa, int ile){
		GameObject[] t = new GameObject[ile];
		for(int i = 0; i < ile; i++)
			t[i] = GameObject.Find(nazwa + i);
		return t;
	}

	public virtual void Update (){
		// This is written every frame, so a timeScale set anywhere else is overwritten by the next
		// Update.
		Time.timeScale = Pauza ? 0 : 1;
		if(Reset){
			// Cleared before the resets, so each request fires only once.
			Reset = false;
			foreach(Cos_new c in FindObjectsOfType(typeof(Cos_new)))
				c.Reset();
			foreach(KrowkaBanka k in FindObjectsOfType(typeof(KrowkaBanka)))
				k.Reset();
			foreach(KasynoS k in FindObjectsOfType(typeof(KasynoS)))
				k.Resetowane();
		}
	}

	/// <summary>
	/// Advances the MonKont3 index and wraps: with three containers it goes 0, 1, 2, 0.
	/// </summary>
	public static void monKont3F (){
		if(IDMMonKont3 < MonKont3.Length - 1)
			IDMMonKont3 += 1;
		else
			IDMMonKont3 = 0;
	}

	public static void monKontF (){
		// Bursts two consecutive containers at SejfPoz. Starting at index 2 with three containers,
		// it bursts 2 and then 0 and leaves the index at 1.
		for(int i = 0; i < 2; i++){
			MonKont3[(int)IDMMonKont3].SendMessage("Rozbij", SejfPoz);
			monKont3F();
		}
	}

	public static void Boom3 (){
		// Deactivating and reactivating around the position and scale change restarts whatever
		// runs on activation.
		Boom3Obj.SetActive(false);
		Boom3Obj.transform.position = Boom3Poz;
		Boom3Obj.transform.localScale = new Vector3(Boom3size, Boom3size, Boom3size);
		Boom3Obj.SetActive(true);
	}

	public static void SpmSkrawki (){
		instance.StartCoroutine(instance.Skrawki());
	}

	IEnumerator Skrawki (){
		// Waits one frame before moving and reactivating the scraps.
		yield return null;
		SkrawkiObj.SetActive(false);
		SkrawkiObj.transform.position = pozSkr;
		SkrawkiObj.SetActive(true);
	}

	public static void SoundObsl (){
		foreach(GameObject g in Efekty())
			g.audio.mute = !Sound;
		AsourceB.audio.mute = !Sound;
		// Music is muted through Org's own AudioSource, so Org's object needs one.
		instance.audio.mute = !Music;
	}

	static GameObject[] Efekty (){
		return new GameObject[]{Asource1, Asource2, Asource3, Asource4};
	}

	public static void SoundPokol (AudioClip klip){
		// Takes the four effect sources in turn: the fifth call reuses Asource1 and restarts it
		// with the new clip even if it is still playing.
		GameObject g = Efekty()[idZrodla];
		idZrodla = (idZrodla + 1) % 4;
		g.audio.clip = klip;
		g.audio.Play();
	}

	public virtual void KWyjscie (){
		Destroy(PlayerWgrze);
		Pauza = false;
		ObslMenuS.BylaGra = true;
		ObslMenuS.WMenu = true;
		ObslMenuS.ZmianaStron(0);
	}

	public virtual void OdpTut3 (){
		Tut3Obj.SetActive(true);
	}
}
