// The host's part, as Unity would play it: a small scene built as the level holds it, frames run, and
// two collisions sent to one piece of furniture, a light one and a strong one.
using UnityEngine;

static class Program
{
	static GameObject Obiekt(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static void Main()
	{
		foreach (string n in new[] { "Asource1", "Asource2", "Asource3", "Asource4", "AsourceB" })
			Obiekt(n).AddComponent<AudioSource>();
		Obiekt("BombCosObj").AddComponent<bombCos>();
		Obiekt("kontKam").AddComponent<Kamera>();
		for (int i = 0; i < 8; i++)
		{
			GameObject kont = Obiekt(i < 5 ? "MonKont1_" + i : "MonKont3_" + (i - 5));
			kont.AddComponent<MonKont>();
			Obiekt("Moneta", kont).SetActive(false);
		}
		Obiekt("Boom3"); Obiekt("Skrawki"); Obiekt("Tutorial3");
		GameObject gruz = Obiekt("GruzStolu");
		Obiekt("Noga", gruz).SetActive(false);

		GameObject orgObj = Obiekt("Org");
		orgObj.AddComponent<AudioSource>();
		Org org = orgObj.AddComponent<Org>();
		orgObj.AddComponent<Achiv>();
		org.skrCos = new Cos[] { gruz.AddComponent<Cos>() };

		GameObject hero = Obiekt("You");
		hero.layer = 13;
		hero.AddComponent<Rigidbody>().useGravity = false;
		hero.AddComponent<You>();
		org.PlayerWgrze = hero;

		// Inspector values are in place before Awake: the piece wakes when switched on.
		GameObject stol = Obiekt("CC_Stol");
		stol.SetActive(false);
		stol.layer = 17;
		stol.transform.position = new Vector3(0.5f, 2, 0);
		stol.AddComponent<Rigidbody>().useGravity = false;
		Cos_new mebel = stol.AddComponent<Cos_new>();
		mebel.Sprite = stol.AddComponent<tk2dSprite>();
		mebel.myColor = Color.white;
		mebel.BoomObject = Obiekt("Boom", stol);
		mebel.audioBreak = new AudioClip { name = "trzask" };
		stol.SetActive(true);
		GameObject podloga = Obiekt("Podloga");
		podloga.layer = 8;

		System.Console.WriteLine("Scene ready: Org found {0} coin containers, hero registered: {1}", Org.MonKont1.Length, Org.instance.YouSkr != null);
		Host.Frame();
		stol.SendMessage("OnBecameVisible");

		Uderz(stol, podloga, mebel, -2, "light hit");
		Uderz(stol, podloga, mebel, -6, "strong hit");
		System.Console.WriteLine("Debris shown at {0}: {1}; score: {2}", gruz.transform.position, gruz.transform.GetChild(0).gameObject.activeSelf, Org.destrScore);
	}

	/// <summary>The piece falls at the given speed for a second, then meets the floor.</summary>
	static void Uderz(GameObject stol, GameObject podloga, Cos_new mebel, float predkosc, string opis)
	{
		stol.rigidbody.velocity = new Vector3(0, predkosc, 0);
		Host.Run(1.1f);
		stol.SendMessage("OnCollisionEnter", new Collision(podloga));
		Host.Frame();
		string monety = "";
		foreach (GameObject k in Org.MonKont1) monety += k.transform.GetChild(0).gameObject.activeSelf ? "1" : "0";
		System.Console.WriteLine("{0}: impact {1:F1}, hits {2}, sprite {3}, piece gone: {4}, coins shown (MonKont1): {5}",
			opis, mebel.imapktSila, mebel.liczbaKolizji, mebel.Sprite.color, stol == null, monety);
	}
}
