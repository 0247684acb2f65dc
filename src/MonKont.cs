/*
 * Rozbij moves the container to a point and shows each child on that spot, reset to local zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MonKont : MonoBehaviour
{
	public virtual void Rozbij (Vector3 poz){
		transform.position = poz;
		for(int i = 0; i < transform.childCount; i++){
			Transform t = transform.GetChild(i);
			t.localPosition = Vector3.zero;
			t.gameObject.SetActive(true);
		}
	}
}
