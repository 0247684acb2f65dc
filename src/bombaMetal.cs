/*
 * A bomb goes off after liczbKoliz physical hits or one trigger on layer 21. Its Dostalem
 * coroutine advances missions 17 and 28, shows smoke and plays a hiss, then waits Czas seconds.
 * After the wait it plays the boom and shakes the camera. It then moves the shared BombCosObj here
 * with moc 1000, spawns BombaMet and particles, and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombaMetal : MonoBehaviour {

	public GameObject Dym;
	public float Czas = 3;
	public int liczbKoliz = 5;
	public GameObject BombaMet;
	public AudioClip AusioSSs;
	public AudioClip AudiBoom;
	public bombCos skrB;
	public GameObject partikleBoom;
	public bool odpalony;

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}

	public void OnCollisionEnter(Collision other){
		if(!odpalony){
			// With the default of 5, the fifth hit while unfired starts Dostalem, and odpalony is
			// set before its first yield, so later hits are ignored.
			liczbKoliz--;
			if(liczbKoliz <= 0)
				StartCoroutine(Dostalem ());
		}
	}
	public void OnTriggerEnter(Collider other){
		// As with collisions, a trigger during the fuse does not start Dostalem a second time.
		if(other.gameObject.layer == 21 && !odpalony)
			StartCoroutine(Dostalem ());
	}

	public void Mision17(){
		Org.instance.Mision17++;
		
		// The mission is earned once the shared counter reaches 6, and then the whole achievement
		// array is saved.
		if(Org.instance.Mision17 >= 6){
			Achiv.instance.MisjeDoOsiag[17] = true; 
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}
	public void Mision28(){
		Org.instance.Mision28++;
		
		if(Org.instance.Mision28 >= 8){
			Achiv.instance.MisjeDoOsiag[28] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}

	public IEnumerator Dostalem(){
		odpalony = true;

		bool zrobiony=false;
		// The zrobiony flag allows only one step of progress per blast, even if 17 appears several
		// times in WylosowaneMis.
		for(int z = 0; z <= Achiv.instance.WylosowaneMis.Length-1; z++){
			if(Achiv.instance.WylosowaneMis[z] == 17 && !Achiv.instance.MisjeDoOsiag[17] && zrobiony == false){
				Mision17();
				zrobiony = true;
			}
		}
		bool zrobiony2=false;
		for(int z = 0; z <= Achiv.instance.WylosowaneMis.Length-1; z++){
			if(Achiv.instance.WylosowaneMis[z] == 28 && !Achiv.instance.MisjeDoOsiag[28] && zrobiony2 == false){
				Mision28();
				zrobiony2 = true;
			}
		}

		Dym.SetActive(true);
		Org.Asource1.audio.clip = AusioSSs;
		Org.Asource1.audio.Play();
		yield return new WaitForSeconds(Czas);
		Org.Asource1.audio.clip = AudiBoom;
		Org.Asource1.audio.Play();
		Org.kontKam.SendMessage("Shake1");
		// Turning the shared object off and on around the move makes Unity run its disable and
		// enable callbacks at the new spot.
		Org.BombCosObj.SetActive(false);
		Org.BombCosObj.transform.position = transform.position;
		Org.BombCosObj.SetActive(true);
		skrB = (bombCos)Org.BombCosObj.GetComponent(typeof(bombCos));
		skrB.start = true;
		skrB.moc = 1000;
		Instantiate (BombaMet, transform.position, transform.rotation);
		Instantiate (partikleBoom, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}
}
