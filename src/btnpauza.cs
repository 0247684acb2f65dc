/*
 * Pause button: remembers the player's velocity when a hero exists, sets Org.Pauza so Org zeroes
 * timeScale, shows the play and end buttons and hides itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnpauza : MonoBehaviour
{
	public Vector3 predkosc;
	public GameObject PlayBtn;
	public GameObject KoniecBtn;

	public virtual void OnClick (){
		if(Org.instance.YouSkr != null && Org.instance.PlayerWgrze != null)
			predkosc = Org.instance.PlayerWgrze.rigidbody.velocity;
		Org.Pauza = true;
		PlayBtn.SetActive(true);
		KoniecBtn.SetActive(true);
		gameObject.SetActive(false);
	}
}
