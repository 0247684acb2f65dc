/*
 * A sound toggle that shows Belka while Org.Sound is on. A click flips the flag, updates Belka,
 * calls Org.SoundObsl and saves the flag under "SoundS".
 */
using UnityEngine;

[System.Serializable]
public class btnDzwiek : MonoBehaviour {

	public GameObject Belka;

	// Use this for initialization
	public void Start () {
		if(Org.Sound == false)
			Belka.SetActive(false);
		else
			Belka.SetActive(true);
	}
	
	public void OnClick () {
		if(Org.Sound == false){
			Org.Sound = true;
			Org.SoundObsl();
			Save.SaveBool("SoundS", Org.Sound);
			Belka.SetActive(true);
		}else{
			Org.Sound = false;
			Belka.SetActive(false);
			Org.SoundObsl();
			Save.SaveBool("SoundS", Org.Sound);
		}
	}
}
