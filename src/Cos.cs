/*
 * A MonKont whose Rozbity message moves it to a point and shows its children there.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cos : MonKont
{
	public virtual void Rozbity (Vector3 poz){
		Rozbij(poz);
	}
}
