/*
 * When a layer-13 object enters the trigger, switches it to swimming: it flags water on Org and on
 * You, turns on gravity, disables You and swaps its visuals.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BasenWoda : MonoBehaviour
{
	public virtual void OnTriggerEnter (Collider other){
		if(other.gameObject.layer == 13){
			Org.instance.Wwodzie = true;
			You y = (You)other.gameObject.GetComponent(typeof(You));
			y.JestemWWodzie = true;
			other.gameObject.rigidbody.useGravity = true;
			y.enabled = false;
			y.Nurek.SetActive(true);
			y.KontLudekObg.SetActive(false);
		}
	}

	public virtual void KoniecB (){
		gameObject.SetActive(false);
	}
}
