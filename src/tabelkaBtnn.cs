/*
 * Wylacz, run as a coroutine, hides the object after half a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tabelkaBtnn : MonoBehaviour
{
	public virtual IEnumerator Wylacz (){
		yield return new WaitForSeconds(0.5f);
		gameObject.SetActive(false);
	}
}
