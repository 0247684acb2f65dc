using UnityEngine;

[System.Serializable]
public class btnKup : MonoBehaviour {
	
	public Store storeS;
	// Use this for initialization
	public void Start () {
	}
	
	/// <summary>
	/// Sets the buy flag, which the store reads.
	/// </summary>
	public void OnClick () {
		storeS.Kup = true;
	}
}
