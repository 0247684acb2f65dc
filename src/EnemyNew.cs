/*
 * Holds three state flags, and Dostalem deactivates the enemy's object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyNew : MonoBehaviour
{
	public bool mRight, uciekl, bije;

	public virtual void Dostalem (){
		gameObject.SetActive(false);
	}
}
