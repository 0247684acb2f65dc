/*
 * Holds one public flag, zabity, and has no behaviour.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObslLasera : MonoBehaviour
{
	public bool zabity;
}
