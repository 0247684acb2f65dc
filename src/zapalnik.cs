/*
 * Start and Update are empty, so the component does nothing at runtime.
 */
using UnityEngine;

public class zapalnik : MonoBehaviour
{

	public void Start ()
	{

	}
//---------------------------
	
	public void Update ()
	{

	}
}
