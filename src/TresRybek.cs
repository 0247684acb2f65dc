/*
 * Fills Basen with spawned creatures and plays pooled blood effects. In Awake, Spamowanie spawns
 * an opening batch of rybkaSz. Loop runs every 3 s: it spawns a rybka wave once RybkiSZilosc is at
 * or below zero, later adds single rybkaSz, and cycles WybTarget. Each spawned object gets this
 * component as its Treser. Both coroutines step the shared idSpam, so spawns rotate over spamer
 * points 0 to 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TresRybek : MonoBehaviour {

	public Transform Basen;
	public Transform[] Fish;
	public rybka[] FishScripts;
	public Transform[] spamer;
	public int idSpam;
	public GameObject FishPrefab, RublsaSZ, KrewObj;
	
	public Transform Target1, Target2, Target3, Target4;
	
	public int ilosc = 40, RybkiSZilosc = 100, spamRyb=3, KrewIlsc=5, KrIlosc;
	public bool stop;
	public int kolejnosc;
	
	public float PozYgora, PozYdol, PozXLewo, PozXPrawo;
	public Transform gora, dol, lewo, prawo, ZlaRybka, WybTarget;
	
	public bool spamuj, spamujRzarl;
	
	public AudioClip AudioRybka;
	public Transform[] BloodTransforms;
	public tk2dSpriteAnimator[] KrewAnim;
	
	public int odliczanieK;
	public int iloscRzarlaczy = 3;
	public bool liczRybki;
	// Use this for initialization
	public virtual void Awake () {
		PozYgora = gora.position.y;
		PozYdol = dol.position.y;
		PozXLewo = lewo.position.x;
		PozXPrawo = prawo.position.x;
		
		// This overrides any inspector value, so the extra rybkaSz spawns in Loop start from a
		// count of zero.
		iloscRzarlaczy = 0;
		StartCoroutine(Spamowanie());
		StartCoroutine(Loop());
		AudioRybka = (AudioClip)Resources.Load("rybkaZ", typeof(AudioClip));
		BloodTransforms = new Transform[KrewIlsc];
		KrewAnim = new tk2dSpriteAnimator[KrewIlsc];
		
		// liczRybki is set when mission 27 was drawn and is not yet achieved.
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
			{
				if (Achiv.instance.WylosowaneMis[i] == 27 && Achiv.instance.MisjeDoOsiag[27] == false) 
				{
					liczRybki = true;
					
				}
			}
	}
	
	
	public void LiczRybkiF() {
		Org.instance.Mision27 += 1;
		// At 500 the mission is marked achieved and the whole MisjeDoOsiag array is saved; the
		// flag check stops later calls from saving again.
		if (Org.instance.Mision27 >= 500 && Achiv.instance.MisjeDoOsiag[27] == false) {
			Achiv.instance.MisjeDoOsiag[27] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
		
	}
	/// <summary>
	/// Pool ring: the first KrewIlsc calls instantiate effects, and later calls reuse the slot at
	/// odliczanieK. With KrewIlsc 5, the sixth call reuses slot 0. The integer Range gives z angles
	/// from -360 to 359.
	/// </summary>
	public void SpawnBlood(Vector3 poz) {
		GameObject nowaKrew;
		if (KrIlosc < KrewIlsc) {
		 nowaKrew = (GameObject)Instantiate(KrewObj, poz, Basen.rotation);
		nowaKrew.transform.parent = Basen;
			BloodTransforms[KrIlosc] = nowaKrew.transform;
		KrewAnim[KrIlosc] = (tk2dSpriteAnimator)nowaKrew.GetComponent(typeof(tk2dSpriteAnimator));
			KrIlosc++;
	}
		BloodTransforms[odliczanieK].position = poz;
		Vector3 katy = BloodTransforms[odliczanieK].localEulerAngles;
		katy.z = UnityEngine.Random.Range(-360, 360);
		BloodTransforms[odliczanieK].localEulerAngles = katy;
		KrewAnim[odliczanieK].PlayFrom("KrewAnim", 0);
		odliczanieK ++;
		if (odliczanieK > KrewIlsc -1) odliczanieK=0;
	}
	public virtual IEnumerator Spamowanie() {
		Fish = new Transform[ilosc];
		FishScripts = new rybka[ilosc];
		// Counts the batch up from zero, one spawn per frame. With spamRyb 3, RybkiSZilosc ends at
		// 3 and the spawns use spamer 1, 2 and 0.
		RybkiSZilosc = 0;
		while (spamRyb > 0) {
			RybkiSZilosc ++;
			spamRyb--;
			
			if (idSpam < 2) {
				idSpam++;
			}
			else {
				idSpam = 0;
			}
			GameObject obj = (GameObject) Instantiate (RublsaSZ,spamer[idSpam].position, spamer[idSpam].rotation);
			obj.transform.parent = Basen;
			rybkaSz skrRyb = (rybkaSz)obj.GetComponent(typeof(rybkaSz));
			skrRyb.Treser = this;
			
			yield return null;
		}
		
		
	}
	public virtual void Update () {
	}
	public virtual IEnumerator SpamujRekiny () {
		yield return new WaitForSeconds(10);
		spamujRzarl=true;
	}
	public virtual IEnumerator Loop () {
		WybTarget = Target1;
		while (stop == false) {
			yield return new WaitForSeconds(3);
			if (spamujRzarl==true&&iloscRzarlaczy<=0)
			{
				if (idSpam < 2) {
					idSpam++;
				}
				else {
					idSpam = 0;
				}
				GameObject obj = (GameObject) Instantiate (RublsaSZ,spamer[idSpam].position, spamer[idSpam].rotation);
				obj.transform.parent = Basen;
				rybkaSz skrRyb = (rybkaSz)obj.GetComponent(typeof(rybkaSz));
				skrRyb.Treser = this;
				iloscRzarlaczy++;
			}
			// The wave fires once, guarded by spamuj. It spawns ilosc rybka 0.3 s apart and fills
			// Fish from index ilosc-1 down to 0. Loop waits for the whole wave, then SpamujRekiny
			// enables the single rybkaSz spawns above after 10 s.
			if (RybkiSZilosc <= 0 && spamuj == false)
			{
				spamuj = true;
				while (ilosc > 0) {
					ilosc--;
					
					if (idSpam < 2) {
						idSpam++;
					}
					else {
						idSpam = 0;
					}
					GameObject nowaRybka = (GameObject) Instantiate (FishPrefab,spamer[idSpam].position, spamer[idSpam].rotation);
					nowaRybka.transform.parent = Basen;
					Vector3 katy = nowaRybka.transform.localEulerAngles;
					katy.z = UnityEngine.Random.Range(-180, 360);
					nowaRybka.transform.localEulerAngles = katy;
					Fish[ilosc] = nowaRybka.transform;
					FishScripts[ilosc] = (rybka)nowaRybka.GetComponent(typeof(rybka));
					FishScripts[ilosc].Target = Target1;
					FishScripts[ilosc].Treser = this;
					yield return new WaitForSeconds(0.3f);
				}
				StartCoroutine (SpamujRekiny ());
			}
			// From its start of 0, kolejnosc runs 1, 2, 3, 1 and so on; new rybka always get
			// Target1, not WybTarget.
			if (kolejnosc < 3) {
				kolejnosc ++;
			} else {
				kolejnosc = 1;
			}
			if (kolejnosc == 1) WybTarget = Target1;
			else if (kolejnosc == 2) WybTarget = Target2;
			else if (kolejnosc == 3) WybTarget = Target3;
			else if (kolejnosc == 4) WybTarget = Target4;
		}
	}	
	
	public virtual void Main () {}
}
