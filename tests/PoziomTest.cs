/*
 * Tests the level's moving parts by building each one on the scene that Scena sets up, advancing
 * the host with Host.Run or Host.Frame, and then asserting on object counts, chosen targets,
 * rotations, animations and flags. Treser and Dzialo assemble the more involved components before
 * they start, and Ile counts the live instances of a type.
 */
using UnityEngine;
using Xunit;

public class PoziomTest : Scena
{
	/// <summary>
	/// Counts every object of type T that FindObjectsOfType returns, so objects made by hand
	/// earlier in the same test are counted as well.
	/// </summary>
	static int Ile<T>() { return Object.FindObjectsOfType(typeof(T)).Length; }

	// Built switched off, so Awake finds its bounds, spawn points and prefabs.
	TresRybek Treser(int rekiny)
	{
		GameObject g = Obiekt("Treser");
		g.SetActive(false);
		TresRybek t = g.AddComponent<TresRybek>();
		// All four bounds and the pool share the trainer's own transform, so they sit at one
		// point.
		t.gora = t.dol = t.lewo = t.prawo = t.Basen = g.transform;
		t.Target1 = Obiekt("T1").transform;
		t.Target2 = Obiekt("T2").transform;
		t.Target3 = Obiekt("T3").transform;
		// The spawn points reuse the three targets.
		t.spamer = new[] { t.Target1, t.Target2, t.Target3 };
		t.FishPrefab = Host.Asset("Ryba");
		// The component goes onto the asset, and the first test's fish count relies on spawned
		// fish carrying it.
		t.FishPrefab.AddComponent<rybka>();
		t.RublsaSZ = Host.Asset("Rekin");
		t.RublsaSZ.AddComponent<rybkaSz>();
		t.KrewObj = Host.Asset("Krew");
		t.KrewObj.AddComponent<tk2dSpriteAnimator>();
		// The shark count passed in here shows up at once: 3 gives three sharks within 0.1 s,
		// while 0 gives the first shark only at 15.7 s.
		t.spamRyb = rekiny;
		// Matches the two fish that the first test counts.
		t.ilosc = 2;
		g.SetActive(true);
		return t;
	}

	[Fact]
	public void TrainerSendsFishThenAShark_TargetsCycle()
	{
		TresRybek t = Treser(0);
		// Timeline: after 3.7 s there are two fish and no shark, the target then moves on every 3
		// s, and after 3.7 + 3 + 3 + 6 = 15.7 s one shark exists.
		Host.Run(3.7f);
		Assert.Equal(2, Ile<rybka>());
		Assert.Equal(0, Ile<rybkaSz>());
		Assert.Same(t.Target1, t.WybTarget);
		Host.Run(3);
		Assert.Same(t.Target2, t.WybTarget);
		Host.Run(3);
		Assert.Same(t.Target3, t.WybTarget);
		Host.Run(6);
		Assert.Equal(1, Ile<rybkaSz>());
	}

	[Fact]
	public void SharksFirst_BloodPoolReused_Mission27At500()
	{
		Achiv.instance.WylosowaneMis = new[] { 27 };
		// Only mission 27 is drawn, and its counter starts two below the 500 in the test name.
		org.Mision27 = 498;
		TresRybek t = Treser(3);
		Host.Run(0.1f);
		Assert.Equal(3, Ile<rybkaSz>());
		// Layer 13 is the hero's layer, as Bohater sets it.
		Collider gracz = Cialo("Gracz", 13);
		for (int i = 0; i < 6; i++)
		{
			rybka r = Obiekt("Ryba").AddComponent<rybka>();
			r.Treser = t;
			// Each fish gets a distinct x, so a blood position shows which catch placed it.
			r.transform.position = new Vector3(i, 0, 0);
			Trigger(r, gracz);
			Assert.False(r.gameObject.activeSelf);
			// Expected false after the first catch and true from the second on, when 498 has had
			// two catches added.
			Assert.Equal(i > 0, Achiv.instance.MisjeDoOsiag[27]);
		}
		// Six catches leave five animators, and the first pooled blood sits at the last fish's x
		// of 5, so blood is reused rather than made for every catch.
		Assert.Equal(5, Ile<tk2dSpriteAnimator>());
		Assert.Equal(new Vector3(5, 0, 0), t.BloodTransforms[0].position);
		// The mission flags are also saved, as a 36-entry array.
		Assert.True(Load.LoadBoolArray("MisjeDoOsiag", 36)[27]);
	}

	[Fact]
	public void LaserBlinksAndTouchingItKillsTheHeroAndSwitchesItOff()
	{
		LaserPion l = Obiekt("Laser").AddComponent<LaserPion>();
		l.zolty = Obiekt("Zolty");
		l.obsLas = Obiekt("Obsl").AddComponent<ObslLasera>();
		l.Partikle = Host.Asset("Iskry");
		// The yellow part is off at 0.16 s and back on 0.1 s later.
		Host.Run(0.16f);
		Assert.False(l.zolty.activeSelf);
		Host.Run(0.1f);
		Assert.True(l.zolty.activeSelf);
		You y = Bohater();
		Trigger(l, y);
		// Unity destroys objects at the end of a frame, so y compares equal to null only after
		// this frame.
		Host.Frame();
		Assert.True(y == null && l.obsLas.zabity);
		Assert.False(l.gameObject.activeSelf);
		// Instantiate appends "(Clone)" to the asset's name.
		Assert.NotNull(GameObject.Find("Iskry(Clone)"));
	}

	static Transform[] Dzialo<T>(float x) where T : MonoBehaviour
	{
		GameObject g = Obiekt("Dzialo");
		g.transform.position = new Vector3(x, 3.5f, 0);
		// dynamic because the only shared constraint is MonoBehaviour, which has no LaserTlow or
		// Pusty fields.
		dynamic d = g.AddComponent<T>();
		d.LaserTlow = Obiekt("Tlow", 0, g).transform;
		d.Pusty = Obiekt("Pusty", 0, g).transform;
		return new Transform[] { d.LaserTlow, d.Pusty };
	}

	[Fact]
	public void LaserBarrelsTurnToTheHeroWithinTheirArcWhileVisible()
	{
		// The hero stands 0.35 below the barrels' height of 3.5, and zero speed on the ground
		// keeps him in place.
		You y = Bohater(new Vector3(-1, 3.15f, 0));
		y.speed = 0;
		y.mOnGround = true;
		// One barrel is to the hero's right at x 1, the other to his left at x -3.
		Transform[] s = Dzialo<LaserStr>(1), l = Dzialo<LaserStrL>(-3);
		Host.Run(0.1f);
		// Nothing turns before the barrel becomes visible.
		Assert.Equal(Quaternion.identity, s[1].localRotation);
		s[0].parent.SendMessage("OnBecameVisible");
		l[0].parent.SendMessage("OnBecameVisible");
		Host.Run(5);
		Assert.Equal(99.3f, s[0].localEulerAngles.z, 1);
		Assert.Equal(260.7f, l[0].localEulerAngles.z, 1);
		Quaternion q = l[1].localRotation;
		// The hidden left barrel has to keep its rotation after the hero moves; the visible right
		// one keeps turning.
		l[0].parent.SendMessage("OnBecameInvisible");
		y.transform.position = new Vector3(3, 3.15f, 0);
		Host.Run(5);
		Assert.Equal(q, l[1].localRotation);
		Assert.True(s[1].localEulerAngles.z > 130);
		Assert.InRange(s[0].localEulerAngles.z, 99.3f, 130);
	}

	[Fact]
	public void PoliceFacingAndAnimationFollowTheEnemyState()
	{
		EnemyNew e = Obiekt("Policjant").AddComponent<EnemyNew>();
		KontPol k = e.gameObject.AddComponent<KontPol>();
		k.EnemyS = e;
		Animation a = k.Anim = e.gameObject.AddComponent<Animation>();
		Host.Frame();
		Assert.True(a.IsPlaying("PolIde1"));
		e.mRight = e.bije = true;
		Host.Frame();
		Assert.True(a.IsPlaying("PolHit"));
		Assert.True(k.transform.localRotation.y > 0.99f); // a half turn about y
		// The hit animation lasts between 0.9 and 1.1 s, after which bije is cleared and walking
		// resumes.
		Host.Run(0.9f);
		Assert.True(a.IsPlaying("PolHit"));
		Host.Run(0.2f);
		Assert.False(e.bije);
		Assert.True(a.IsPlaying("PolIde1"));
		e.mRight = false;
		e.uciekl = true;
		Host.Frame();
		Assert.True(a.IsPlaying("PolStop"));
		// Facing left with uciekl set returns the y rotation to 0.
		Assert.Equal(0, k.transform.localRotation.y);
	}

	[Fact]
	public void UfoBedPlaysAndTheCatcherTakesTheHeroOnce()
	{
		LozkoUfo bed = Obiekt("Lozko").AddComponent<LozkoUfo>();
		bed.gameObject.AddComponent<Animation>();
		bed.transform.position = Vector3.one;
		bed.Ufo = Host.Asset("Ufo");
		wykryjPlyUfo w = Obiekt("Wykryj").AddComponent<wykryjPlyUfo>();
		w.SkrUfo = bed;
		Lapacz lap = Obiekt("Lapacz").AddComponent<Lapacz>();
		lap.LozkoUfoSkr = bed;
		lap.Ludek = Obiekt("Ludek", 0, lap.gameObject);
		lap.Ludek.SetActive(false);
		org.TouchObj = Obiekt("Touch");
		org.TouchObj.SetActive(false);
		// Lets the components start before any trigger arrives.
		Host.Frame();
		You y = Bohater();
		Trigger(w, y);
		Assert.True(bed.wlaczony && bed.animation.isPlaying);
		Trigger(lap, y);
		Host.Run(0.9f);
		// Within 0.9 s the hero is gone, the touch object and Ludek are shown, and Ludek is raised
		// to 0.2.
		Assert.True(y == null && org.TouchObj.activeSelf && lap.Ludek.activeSelf);
		Assert.Same(lap.gameObject, EasyTouch.receiver);
		Assert.Equal(0.2f, lap.Ludek.transform.localPosition.y);
		Assert.Equal("UfoTake", Org.Asource2.audio.clip.name);
		Assert.Equal(Vector3.one, GameObject.Find("Ufo(Clone)").transform.position);
		// A second hero entering the same catcher has to survive, because the catcher takes only
		// once.
		y = Bohater();
		Trigger(lap, y);
		Host.Frame();
		Assert.True(y != null);
	}

	[Fact]
	public void SmokeFollowsPatrolTurnsBodyAnimatesTokenShows()
	{
		GameObject car = Obiekt("Car");
		car.transform.position = new Vector3(3, 1, 0);
		DymCar dym = Obiekt("Dym").AddComponent<DymCar>();
		dym.car = car.transform;
		GameObject p = Obiekt("Patrol");
		p.AddComponent<Rigidbody>().useGravity = false;
		p.transform.position = new Vector3(-1.25f, 0, 0);
		you2 u = p.AddComponent<you2>();
		You y = Bohater();
		y.JumpWlocie = true;
		brzuchAnim b = Obiekt("Brzuch").AddComponent<brzuchAnim>();
		b.yosS = y;
		b.AnimBrzuch = b.gameObject.AddComponent<Animation>();
		b.AnimNogi = Obiekt("Nogi").AddComponent<Animation>();
		KulkaRozp k = Obiekt("Kulka").AddComponent<KulkaRozp>();
		k.GlowZar = Obiekt("GlowZar");
		k.Zarowa = Obiekt("Zarowa");
		k.Rzeton = Obiekt("Rzeton");
		k.Rzeton.SetActive(false);
		Host.Run(0.04f);
		// Smoke sits one unit to the left of the car at (3, 1, 0).
		Assert.Equal(new Vector3(2, 1, 0), dym.transform.position);
		Assert.True(u.wPrawo && k.Rzeton.activeSelf && b.AnimBrzuch.IsPlaying("brzuchSkok") && b.AnimNogi.IsPlaying("NigiSkok1"));
		// The token is shown while both lamps stay off.
		Assert.False(k.GlowZar.activeSelf || k.Zarowa.activeSelf);
		// With JumpWlocie set, the body is turned half round about y and plays the jump
		// animations.
		Assert.Equal(180, b.transform.localEulerAngles.y, 1);
		y.JumpWlocie = false;
		Host.Frame();
		Assert.True(b.AnimBrzuch.IsPlaying("brzuchWalk1") && b.AnimNogi.IsPlaying("nogiWalk1"));
	}

	[Fact]
	public void GunAimsAtTheNearestEnemyThenAtOneStillInside()
	{
		Widok w = Obiekt("Widok").AddComponent<Widok>();
		w.wrogowie = new Transform[5];
		w.Player = w.GunHolder = w.transform;
		w.celEmpty = Obiekt("Cel").transform;
		// Near lies 1 unit from the gun at the origin, far lies 5 units away.
		Collider daleko = Cialo("Daleko", 0, new Vector3(0, 5, 0)), blisko = Cialo("Blisko", 0, new Vector3(-1, 0, 0));
		daleko.tag = blisko.tag = "Enemy";
		Trigger(w, blisko);
		// The far enemy enters second, but the near one stays the target.
		Trigger(w, daleko);
		Assert.Same(blisko.transform, w.target);
		Host.Frame();
		Assert.Equal(1, (w.GunHolder.rotation * Vector3.forward).x, 3);
		// When the near one leaves, aim falls back to the far one still inside, and it clears once
		// both have left.
		w.SendMessage("OnTriggerExit", blisko);
		Assert.Same(daleko.transform, w.target);
		w.SendMessage("OnTriggerExit", daleko);
		Assert.Null(w.target);
	}
}
