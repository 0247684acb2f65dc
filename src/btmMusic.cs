/*
 * A music toggle that shows Belka while Org.Music is on. A click flips the flag, updates Belka,
 * saves the flag under "MusicM" and calls Org.SoundObsl.
 */
using UnityEngine;

[System.Serializable]
public class btmMusic : MonoBehaviour {

	public GameObject Belka;

	// Use this for initialization
	public void Start () {
		if(Org.Music == false)
			Belka.SetActive(false);
		else
			Belka.SetActive(true);
	}
	
	public void OnClick () {
		if(Org.Music == false){
			Org.Music = true;
			Belka.SetActive(true);
			Save.SaveBool("MusicM", Org.Music);
			Org.SoundObsl();
		}else{
			Org.Music = false;
			Belka.SetActive(false);
			Org.SoundObsl();
			Save.SaveBool("MusicM", Org.Music);
		}
	}
}
