/*
 * Holds references to a player object and its You script.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class linkDoPlay : MonoBehaviour
{
	public GameObject PlayerObj;
	public You PlayerSkr;
}
