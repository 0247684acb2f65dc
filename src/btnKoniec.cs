using UnityEngine;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
[System.Serializable]
public class btnKoniec : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
