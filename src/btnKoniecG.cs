/*
 * A click sends "KWyjscie" by name to OrgObj, then hides the mission panel.
 */
using UnityEngine;

[System.Serializable]
public class btnKoniecG : MonoBehaviour {

	public Org OrgS;
	public GameObject OrgObj;
	public GameObject MisionObj;

	// Use this for initialization
	public void Start () {
	
	}
	
	public void OnClick () {
		OrgObj.SendMessage("KWyjscie");
		MisionObj.SetActive(false);
	}
}
