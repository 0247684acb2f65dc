/*
 * Static fields holding start values for shared use, with no behaviour.
 */
using UnityEngine;
using System.Collections;

public static class AKasyno
{
	public static float idPitch = 0.9f;
	public static float Obr = -180;
	public static int idAudio;
}
