/*
 * On Awake loads 36 mission-done flags from PlayerPrefs and draws up to three distinct unfinished
 * mission indices at random into WylosowaneMis.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Achiv : MonoBehaviour
{
	public static Achiv instance;
	public int[] WylosowaneMis;
	public bool[] MisjeDoOsiag;

	public virtual void Awake (){
		instance = this;
		MisjeDoOsiag = Load.LoadBoolArray("MisjeDoOsiag", 36);
		ArrayList wolne = new ArrayList();
		for(int i = 0; i < MisjeDoOsiag.Length; i++)
			if(!MisjeDoOsiag[i])
				wolne.Add(i);
		// With fewer than three open missions the array is shorter, and with none it is empty.
		WylosowaneMis = new int[wolne.Count < 3 ? wolne.Count : 3];
		for(int i = 0; i < WylosowaneMis.Length; i++){
			int l = Random.Range(0, wolne.Count);
			WylosowaneMis[i] = (int)wolne[l];
			wolne.RemoveAt(l);
		}
	}
}
