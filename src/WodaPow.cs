/*
 * Spawns a splash effect and plays plusk on Org.Asource2 when a layer-13 or layer-19 object
 * enters, at most once per 0.3 s; Start swaps the water material texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WodaPow : MonoBehaviour {
	public AudioClip plusk;
	public GameObject PluskAnim;
	public bool IsWaiting;
	
	// Use this for initialization
	public virtual void Start () 
	{
		Org.instance.ObslMenuS.MaterialWoda.mainTexture = (Texture2D)Resources.Load("AtWoda", typeof(Texture2D));
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
	}
	
	public virtual IEnumerator WaitSplash () {
		yield return new WaitForSeconds(0.3f);
		IsWaiting = false;
	}
	public virtual void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.layer==13 && IsWaiting == false || other.gameObject.layer==19 && IsWaiting == false) {
			IsWaiting = true;
				StartCoroutine(WaitSplash());
			// The splash is placed at the entering object's x but at this surface's y and z.
			Instantiate(PluskAnim, new Vector3(other.gameObject.transform.position.x,this.transform.position.y,this.transform.position.z), this.transform.rotation);
			Org.Asource2.audio.clip = plusk;
			Org.Asource2.audio.Play();
		}
	}
	public virtual void Main () {}
}
