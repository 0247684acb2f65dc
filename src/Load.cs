/*
 * Reads PlayerPrefs in the formats Save writes: bools as 0/1 ints and bool arrays as strings of
 * '1' and '0'.
 */
using UnityEngine;
using System.Collections;

public static class Load
{
	public static bool LoadBool (string klucz, bool domyslnie = false){
		return PlayerPrefs.GetInt(klucz, domyslnie ? 1 : 0) == 1;
	}

	public static int LoadInt (string klucz){
		return PlayerPrefs.GetInt(klucz);
	}

	public static bool[] LoadBoolArray (string klucz, int dlugosc){
		string s = PlayerPrefs.GetString(klucz);
		bool[] t = new bool[dlugosc];
		// A missing key reads as an empty string, so every flag stays false.
		for(int i = 0; i < dlugosc && i < s.Length; i++)
			t[i] = s[i] == '1';
		return t;
	}
}
