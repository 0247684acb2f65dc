using UnityEngine;

/// <summary>
/// Hides the object at start when storeS.KliknietyTwiter is set.
/// </summary>
[System.Serializable]
public class TwiterKont : MonoBehaviour {
	public Store storeS;
	// Use this for initialization
	public virtual void Start () {
		if (storeS.KliknietyTwiter==true && this.gameObject.activeSelf==true) this.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

		public virtual void Main () {}
}
