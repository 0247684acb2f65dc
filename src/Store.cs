/*
 * Store page: each Update acts once on a set flag. Select makes PlayerId the only chosen hero in
 * Org, and Kup asks the Andr object to buy it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Store : MonoBehaviour
{
	public bool KliknietyTwiter, kliknietyYoutube;
	public int PlayerId;
	public bool info, Kup, Select;

	public virtual void Update (){
		if(Select){
			Select = false;
			bool[] t = Org.instance.WybranySPlayerObj;
			System.Array.Clear(t, 0, t.Length);
			// PlayerId must be below 32, the array's length.
			t[PlayerId] = true;
		}
		if(Kup){
			Kup = false;
			GameObject.Find("Andr").SendMessage("Kupuje", PlayerId);
		}
	}
}
