/*
 * Checks furniture pieces that darken, shatter and drop coins. Mebel builds a switched-off piece
 * made with 17, with rigidbody, sprite, white colour and a boom or flash child by type, then turns
 * it on; the first call also builds the debris holder with one hidden piece. Uderz hits a piece at
 * a chosen downward speed, and Widac checks that a holder's first child shows at a point.
 */
using UnityEngine;
using Xunit;

public class MebleTest : Scena
{
	// org.skrCos[0] holds the debris.
	internal static T Mebel<T>(Org org, string name, Vector3 p) where T : MonoBehaviour
	{
		if (org.skrCos == null)
		{
			GameObject k = Obiekt("Kawalki");
			Obiekt("Kawalek", 0, k).SetActive(false);
			org.skrCos = new[] { k.AddComponent<Cos>() };
		}
		GameObject go = Obiekt(name, 17);
		go.SetActive(false);
		go.transform.position = p;
		go.AddComponent<Rigidbody>();
		// dynamic lets the same field names be set on either component type.
		dynamic m = go.AddComponent<T>();
		m.Sprite = go.AddComponent<tk2dSprite>();
		m.myColor = Color.white;
		if (m is Cos_new) m.BoomObject = Obiekt("Boom", 0, go); else m.HitFlash = Obiekt("Flash", 0, go);
		go.SetActive(true);
		return m;
	}

	static void Uderz(Cos_new m, float v) { m.NewVelocity = new Vector3(0, -v, 0); m.SendMessage("OnCollisionEnter", new Collision(Obiekt("P", 8))); }

	bool Widac(GameObject c, Vector3 p) { return c.transform.GetChild(0).gameObject.activeSelf && c.transform.position == p; }

	[Fact]
	public void FallingPieceShattersIntoDebrisCoinAndSound()
	{
		Cos_new c = Mebel<Cos_new>(org, "Szafka", new Vector3(2, 3, 0));
		c.audioBreak = new AudioClip();
		Host.Run(1);
		c.SendMessage("OnBecameVisible");
		// The piece falls once it has been visible long enough; hitting the floor destroys it and
		// shows debris and the MonKont1[1] coin where it was.
		Host.Run(0.52f);
		Vector3 p = c.transform.position;
		c.SendMessage("OnCollisionEnter", new Collision(Obiekt("Podloga", 8)));
		Host.Frame();
		Assert.True(c == null && Widac(org.skrCos[0].gameObject, p) && Widac(Org.MonKont1[1], p));
		Assert.Contains(new[] { Org.Asource1, Org.Asource2, Org.Asource3 }, a => a.audio.isPlaying && a.audio.clip == c.audioBreak);
	}

	[Fact]
	public void LightHitsCountAndDarkenStrongOrTooManyShatter()
	{
		Cos_new a = Mebel<Cos_new>(org, "A", Vector3.zero), b = Mebel<Cos_new>(org, "B", Vector3.zero);
		Host.Run(1.1f);
		// The 0.5 hit is not counted; 4, 1 and 1 are, so the count is 3 and red drops 0.1 per hit
		// from 1 to 0.7; the bomb contact then shatters a, and 4.01 shatters b.
		Uderz(a, 0.5f); Uderz(a, 4); Uderz(a, 1); Uderz(a, 1);
		Assert.Equal(3, a.liczbaKolizji);
		Assert.Equal(0.7f, a.Sprite.color.r, 4);
		Collider kula = Cialo("Kula", 10);
		Trigger(a, kula);
		Uderz(b, 4.01f);
		Host.Frame();
		Assert.True(a == null && b == null);
		Assert.False(kula.gameObject.activeSelf);
	}

	[Fact]
	public void CoinContainersWrapAround()
	{
		// Indexes start at the end so coins wrap: one coin takes MonKont1[0], three take
		// MonKont3[2], six take MonKont3[0] and [1], leaving the index at 2.
		Org.IDMMonKont = 4; Org.IDMMonKont3 = 2;
		Vector3 p1 = Vector3.right, p3 = p1 * 3, p6 = p1 * 6;
		Cos_new c1 = Mebel<Cos_new>(org, "J", p1), c3 = Mebel<Cos_new>(org, "T", p3), c6 = Mebel<Cos_new>(org, "CC_Sejf", p6);
		c3.iloscMonet = 3; c6.iloscMonet = 6;
		foreach (Cos_new c in new[] { c1, c3, c6 }) Trigger(c, Cialo("Fala", 20));
		Assert.True(Widac(Org.MonKont1[0], p1) && Widac(Org.MonKont3[2], p3));
		Assert.True(Widac(Org.MonKont3[0], p6) && Widac(Org.MonKont3[1], p6));
		Assert.Equal(2, Org.IDMMonKont3);
	}

	[Fact]
	public void TvPieceRestartsBlastMissionReadBack()
	{
		Org.TvKount = 9;
		Achiv.instance.WylosowaneMis = new[] { 8 };
		Vector3 p = new Vector3(4, 1, 0);
		Cos_new tv = Mebel<Cos_new>(org, "CC_TV1", p);
		tv.ifTv = true;
		// The TV piece restarts the shared blast at its position, puts "Boom3" there at scale 1.5
		// and counts Mision22; a fresh Achiv reads mission 8 back as reached.
		Trigger(tv, Cialo("Fala", 20));
		Assert.True(Org.BombCosObj.transform.position == p && org.BombCosObjS.start);
		Transform boom = GameObject.Find("Boom3").transform;
		Assert.True(boom.position == p && boom.localScale == Vector3.one * 1.5f);
		Assert.Equal(1, org.Mision22);
		Obiekt("Achiv").AddComponent<Achiv>();
		Assert.True(Achiv.instance.MisjeDoOsiag[8]);
	}

	[Fact]
	public void PiggyBankOwnDarkenStepThenShatters()
	{
		Org.IDMMonKont = 4;
		KrowkaBanka k = Mebel<KrowkaBanka>(org, "Krowka", Vector3.zero);
		Host.Run(0.3f);
		k.SendMessage("OnBecameVisible");
		Host.Run(0.52f);
		// The piggy bank counts its first hit and darkens by its own step, 1 to 0.8; a contact
		// made with 20 then shatters it into debris and a coin.
		k.SendMessage("OnCollisionEnter", new Collision(Obiekt("Podloga", 17)));
		Assert.Equal(1, k.liczbaKolizji);
		Assert.Equal(0.8f, k.Sprite.color.r, 4);
		Vector3 p = k.transform.position;
		Trigger(k, Cialo("Fala", 20));
		Host.Frame();
		Assert.True(k == null && Widac(Org.MonKont1[0], p) && Widac(org.skrCos[0].gameObject, p));
	}
}
