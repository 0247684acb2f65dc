using UnityEngine;

[System.Serializable]
public class btnClickMenu : MonoBehaviour {

	public int przeniesDo;
	public ObslMenu obsMenu;

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}

	/// <summary>
	/// Passes the page number set in the inspector to the menu handler.
	/// </summary>
	public void OnClick () {
		obsMenu.ZmianaStron(przeniesDo);
	}
}
