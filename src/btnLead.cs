using UnityEngine;

[System.Serializable]
public class btnLead : MonoBehaviour {

	public End EndS;
	
	// Use this for initialization
	public void Start () {
	}
	
	/// <summary>
	/// Does nothing when clicked.
	/// </summary>
	public void OnClick () {
	}
}
