/*
 * A click sends "Kupuje" by name to AndrObj, passing this button's idZakupu.
 */
using UnityEngine;

[System.Serializable]
public class btnKupRemovAd : MonoBehaviour {
	
	public int idZakupu;
	public GameObject AndrObj;
	// Use this for initialization
	public void Start () {
	}
	
	public void OnClick () {
		AndrObj.SendMessage("Kupuje", idZakupu);
	}
}
