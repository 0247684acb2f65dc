/*
 * A layer-13 collider turns Kasownik on if it is off; otherwise a layer-19 object with a rigidbody
 * is sent the Dostalem message.
 */
using UnityEngine;

[System.Serializable]
public class Detector : MonoBehaviour {
	public GameObject Kasownik;

		// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer==13 && this.Kasownik.activeSelf == false) this.Kasownik.SetActive(true);
		else if (other.gameObject.layer==19 && other.gameObject.rigidbody != null) other.gameObject.SendMessage("Dostalem");
	}
	public virtual void Main () {}
}
