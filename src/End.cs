/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class End : MonoBehaviour
{
}
