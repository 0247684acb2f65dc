/*
 * A blast grows to scala over speed seconds and is then destroyed. If it touches layer 13 first,
 * it calls HalkIn on Org.instance.YouSkr when that is set and is destroyed at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class boomHalk : MonoBehaviour {
	
	public float speed = 0.5f;
	public float scala = 2;
	
	// Use this for initialization
	#pragma warning disable 0219
	public IEnumerator Start () {
		iTween.ScaleTo(gameObject, new Hashtable(){
			{"x", scala}, {"y", scala}, {"z", scala},
			{"time", speed}});
		
		yield return new WaitForSeconds(speed);
		Destroy (this.gameObject);
	}
	
	// Update is called once per frame
	public void Update () {
	}
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 13){
			if(Org.instance.YouSkr != null)
				Org.instance.YouSkr.HalkIn();
			Destroy(this.gameObject);
		}
	}
	
}
