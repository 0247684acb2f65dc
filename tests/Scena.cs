using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on the level's scene as the example builds it; after it, no call that the host
/// made may have thrown.
/// </summary>
public abstract class Scena : IDisposable
{
	protected Org org;

	protected Scena()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
		EasyTouch.SetOtherReceiverObject(null);
		Billing.Paid = Org.Pauza = Org.Reset = Org.Dopalacz = Org.wKasynie = false;
		Org.IDMMonKont = Org.IDMMonKont3 = 0;
		Org.TvKount = Org.EcxNal = Org.destrScore = Org.hitBonusId = 0;
		org = Poziom.Zbuduj();
	}

	public virtual void Dispose() { Assert.Empty(Host.Errors); }

	protected static GameObject Obiekt(string name, int layer = 0, GameObject parent = null) { return Poziom.Obiekt(name, layer, parent); }

	/// <summary>An object with a box collider, as the other side of a trigger or collision.</summary>
	protected static Collider Cialo(string name, int layer, Vector3 position = default(Vector3))
	{
		GameObject go = Obiekt(name, layer);
		go.transform.position = position;
		go.AddComponent<Rigidbody>();
		return go.AddComponent<BoxCollider>();
	}

	/// <summary>The hero as the level holds it: layer 13, runner and swimmer looks, no engine gravity.</summary>
	protected You Bohater(Vector3 position = default(Vector3))
	{
		GameObject go = Obiekt("You", 13);
		go.transform.position = position;
		go.AddComponent<Rigidbody>().useGravity = false;
		go.AddComponent<BoxCollider>();
		go.AddComponent<kulka>().enabled = false;
		GameObject[] czesci = new GameObject[5];
		string[] nazwy = { "KulkaObj", "KontLudekObg", "Nurek", "KamHolder0", "bombShild" };
		for (int i = 0; i < 5; i++) czesci[i] = Obiekt(nazwy[i], 0, go);
		You you = go.AddComponent<You>();
		you.KulkaObj = czesci[0]; you.KontLudekObg = czesci[1]; you.Nurek = czesci[2];
		you.KamHolder0 = czesci[3]; you.bombShild = czesci[4];
		you.cam = org.KamSkr;
		czesci[0].SetActive(false); czesci[2].SetActive(false);
		org.PlayerWgrze = go;
		return you;
	}

	protected static void Trigger(Component target, Component other) { target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>()); }
}
