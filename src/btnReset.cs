using UnityEngine;

[System.Serializable]
public class btnReset : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	/// <summary>
	/// Only sets Org.Reset.
	/// </summary>
	public void OnClick(){
		Org.Reset = true;
	}
}
