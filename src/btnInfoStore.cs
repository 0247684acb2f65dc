/*
 * A click raises the info flag on the linked Store and hides this button's object.
 */
using UnityEngine;

[System.Serializable]
public class btnInfoStore : MonoBehaviour {
	
	public Store storeS;
	// Use this for initialization
	public void Start () {
	}
	
	public void OnClick () {
		storeS.info = true;
		gameObject.SetActive(false);
	}
}
