/*
 * StartAnim plays the animation only once, guarded by wlaczony, and SpamujUfo spawns one Ufo copy
 * at this transform.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LozkoUfo : MonoBehaviour
{
	public bool wlaczony;
	public GameObject Ufo;

	public virtual void StartAnim (){
		if(!wlaczony){
			wlaczony = true;
			animation.Play();
		}
	}

	public virtual IEnumerator SpamujUfo (){
		Instantiate(Ufo, transform.position, transform.rotation);
		yield return null;
	}
}
