/*
 * Caches its own collider on Awake, and Chowak hides the whole object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Guma : MonoBehaviour
{
	public Collider MyKol;

	public virtual void Awake (){
		MyKol = collider;
	}

	public virtual void Chowak (){
		gameObject.SetActive(false);
	}
}
