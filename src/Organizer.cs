/*
 * Static input flags and a position, shared between scripts, with no behaviour.
 */
using UnityEngine;
using System.Collections;

public static class Organizer
{
	public static Vector3 pozKropki;
	public static bool Fire, Jump;
}
