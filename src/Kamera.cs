/*
 * Each LateUpdate snaps the camera's x to the target and eases its y towards it, and for 0.3
 * seconds after Shake1 it adds random jitter.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Kamera : MonoBehaviour
{
	public Transform targetTrans;
	public float dampHigh = 1;
	float trzes;

	public virtual void LateUpdate (){
		Vector3 v = transform.position;
		if(targetTrans != null){
			v.x = targetTrans.position.x;
			// The factor is dampHigh*deltaTime: with 1 and 0.02 s frames, y closes 2% of the gap
			// each frame.
			v.y = Mathf.Lerp(v.y, targetTrans.position.y, dampHigh * Time.deltaTime);
		}
		if(trzes > 0){
			trzes -= Time.deltaTime;
			v.x += Random.Range(-0.05f, 0.05f);
			v.y += Random.Range(-0.05f, 0.05f);
		}
		transform.position = v;
	}

	public virtual void Shake1 (){
		trzes = 0.3f;
	}
}
