/*
 * Writes PlayerPrefs in the formats Load reads: a bool array {true, false} becomes the string
 * "10".
 */
using UnityEngine;
using System.Collections;

public static class Save
{
	public static void SaveBool (string klucz, bool w){
		PlayerPrefs.SetInt(klucz, w ? 1 : 0);
	}

	public static void SaveInt (string klucz, int w){
		PlayerPrefs.SetInt(klucz, w);
	}

	public static void SaveBoolArray (string klucz, bool[] t){
		string s = "";
		foreach(bool b in t)
			s += b ? "1" : "0";
		PlayerPrefs.SetString(klucz, s);
	}
}
