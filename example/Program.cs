// The host's part, as Unity would play it: a small scene built as the level holds it, frames run, and
// two collisions sent to one piece of furniture, a light one and a strong one.
using UnityEngine;

static class Program
{
	static void Main()
	{
		Org org = Poziom.Zbuduj();
		GameObject gruz = Poziom.Obiekt("GruzStolu");
		Poziom.Obiekt("Noga", 0, gruz).SetActive(false);
		org.skrCos = new Cos[] { gruz.AddComponent<Cos>() };

		GameObject hero = Poziom.Obiekt("You", 13);
		hero.AddComponent<Rigidbody>().useGravity = false;
		hero.AddComponent<BoxCollider>();
		hero.AddComponent<You>();
		org.PlayerWgrze = hero;

		// Inspector values are in place before Awake: the piece wakes when switched on.
		GameObject stol = Poziom.Obiekt("CC_Stol", 17);
		stol.SetActive(false);
		stol.transform.position = new Vector3(0.5f, 2, 0);
		stol.AddComponent<Rigidbody>().useGravity = false;
		Cos_new mebel = stol.AddComponent<Cos_new>();
		mebel.Sprite = stol.AddComponent<tk2dSprite>();
		mebel.myColor = Color.white;
		mebel.BoomObject = Poziom.Obiekt("Boom", 0, stol);
		mebel.audioBreak = new AudioClip { name = "trzask" };
		stol.SetActive(true);
		GameObject podloga = Poziom.Obiekt("Podloga", 8);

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
