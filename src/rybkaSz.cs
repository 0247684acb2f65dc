/*
 * Swims at 0.5 units per second towards the TresRybek's current target.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rybkaSz : MonoBehaviour
{
	public TresRybek Treser;

	public virtual void Update (){
		transform.position += (Treser.WybTarget.position - transform.position).normalized * 0.5f * Time.deltaTime;
	}
}
