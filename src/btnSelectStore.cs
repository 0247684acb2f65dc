/*
 * A click raises the Select flag on the linked Store.
 */
using UnityEngine;

[System.Serializable]
public class btnSelectStore : MonoBehaviour {
	
	public Store storeS;
	// Use this for initialization
	public void Start () {
	}
	
	public void OnClick () {
		storeS.Select = true;
	}
}
