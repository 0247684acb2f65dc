/*
 * A blast trigger: once start is set it stays armed for 0.2 seconds and pushes every rigidbody
 * that enters away from its centre with force moc.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombCos : MonoBehaviour
{
	public bool start;
	public float moc = 300;
	float czas;

	public virtual void Update (){
		if(start){
			czas += Time.deltaTime;
			if(czas >= 0.2f){
				start = false;
				czas = 0;
			}
		}
	}

	public virtual void OnTriggerEnter (Collider other){
		if(start && other.gameObject.rigidbody != null)
			other.gameObject.rigidbody.AddForce((other.transform.position - transform.position).normalized * moc);
	}
}
