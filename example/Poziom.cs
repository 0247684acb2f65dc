// The host's part: the objects that the level's scene holds for Org to find by name, then the "Org"
// object with Org and Achiv, and the hidden tutorial-3 panel set on Org as the inspector would.
using UnityEngine;

public static class Poziom
{
	public static GameObject Obiekt(string name, int layer = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name) { layer = layer };
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	public static Org Zbuduj()
	{
		foreach (string n in new[] { "Asource1", "Asource2", "Asource3", "Asource4", "AsourceB" })
			Obiekt(n).AddComponent<AudioSource>();
		Obiekt("BombCosObj").AddComponent<bombCos>();
		Obiekt("kontKam").AddComponent<Kamera>();
		for (int i = 0; i < 8; i++)
		{
			GameObject kont = Obiekt(i < 5 ? "MonKont1_" + i : "MonKont3_" + (i - 5));
			kont.AddComponent<MonKont>();
			Obiekt("Moneta", 0, kont).SetActive(false);
		}
		Obiekt("Boom3"); Obiekt("Skrawki");
		GameObject o = Obiekt("Org");
		o.AddComponent<AudioSource>();
		Org org = o.AddComponent<Org>();
		o.AddComponent<Achiv>();
		org.KamSkr = Org.kontKam.GetComponent<Kamera>();
		org.Tut3Obj = Obiekt("Tutorial3");
		org.Tut3Obj.SetActive(false);
		return org;
	}
}
