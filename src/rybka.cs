/*
 * A fish that each Update swims at 0.5 units per second towards the target its TresRybek has
 * chosen. On touching the hero layer or a rybkaSz it spawns blood, counts itself if counting is
 * on, and hides.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rybka : MonoBehaviour
{
	public Transform Target;
	public TresRybek Treser;

	public virtual void Update (){
		Target = Treser.WybTarget;
		transform.position += (Target.position - transform.position).normalized * 0.5f * Time.deltaTime;
	}

	public virtual void OnTriggerEnter (Collider other){
		if(other.gameObject.layer == 13 || other.gameObject.GetComponent(typeof(rybkaSz)) != null){
			Treser.SpawnBlood(transform.position);
			if(Treser.liczRybki)
				Treser.LiczRybkiF();
			gameObject.SetActive(false);
		}
	}
}
