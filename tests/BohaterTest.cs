/*
 * Drives the hero through scene scenarios and checks the state each step leaves: running between
 * walls, becoming the ball in the casino and back, the pool, splashes, seaweed, rings, enemy hits
 * and touch swipes. Each test builds its objects on the shared scene, advances simulated time with
 * Host.Frame or Host.Run, and fires contacts through Trigger or hand-sent collision messages.
 * Timing windows such as 0.3 s or 1.5 s are probed by stepping just inside and just past them.
 */
using UnityEngine;
using Xunit;
using S = EasyTouch.SwipeType;

public class BohaterTest : Scena
{
	/// <summary>
	/// Counts every live object of type T in the scene; the splash and swipe tests use it to count
	/// spawned particle effects.
	/// </summary>
	static int Ile<T>() { return Object.FindObjectsOfType(typeof(T)).Length; }

	// Built switched off, so Awake finds its (empty) arrays; the entry and exit switches start with it.
	KasynoS Kasyno(out wlacznikKulki wej, out BulletSwitch wyj)
	{
		GameObject g = Obiekt("Kasyno");
		g.SetActive(false);
		KasynoS k = g.AddComponent<KasynoS>();
		k.Zarowki = k.KulZeton = new GameObject[0];
		g.SetActive(true);
		wej = Obiekt("Wejscie").AddComponent<wlacznikKulki>();
		wyj = Obiekt("Wyjscie").AddComponent<BulletSwitch>();
		wej.KasynoSkr = wyj.CasinoScript = k;
		Host.Frame();
		return k;
	}

	[Fact]
	public void HeroRunsToAWallTurnsRunsToTheOtherAndTurnsAgain_BodyTurnsWithIt()
	{
		You y = Bohater();
		brzuchAnim b = Obiekt("Brzuch").AddComponent<brzuchAnim>();
		b.yosS = y;
		// The floor contact is sent by hand before any wall exists; the last assertion expects the
		// height to stay at 0 through the whole run.
		y.SendMessage("OnCollisionEnter", new Collision(Obiekt("Podloga", 8)));
		Obiekt("Sciana", 0).AddComponent<BoxCollider>().transform.position = new Vector3(-3, 0, 0);
		Obiekt("Sciana", 0).AddComponent<BoxCollider>().transform.position = new Vector3(3, 0, 0);
		Obiekt("Bomba", 10).AddComponent<BoxCollider>().transform.position = new Vector3(1.5f, 0, 0);
		// The checks bracket each turn: at 0.9 s the hero still faces left with the body at yaw
		// 180, by 1.1 s it faces right at speed 2 with yaw 0, it still faces right at 2.9 s and
		// left again at 3.1 s.
		Host.Run(0.9f);
		Assert.False(y.mOnRight);
		Assert.Equal(180, b.transform.localEulerAngles.y, 1);
		Host.Run(0.2f);
		Assert.True(y.mOnRight);
		Assert.Equal(0, b.transform.localEulerAngles.y, 1);
		Assert.Equal(2, y.rigidbody.velocity.x);
		Host.Run(1.8f);
		Assert.True(y.mOnRight);
		Host.Run(0.2f);
		Assert.False(y.mOnRight);
		Assert.InRange(y.transform.position.x, 1.5f, 1.9f);
		Assert.Equal(0, y.transform.position.y);
	}

	[Fact]
	public void HeroBecomesTheBallInTheCasinoAndTheHeroAgainAtTheExit()
	{
		You y = Bohater();
		linkDoPlay l = y.gameObject.AddComponent<linkDoPlay>();
		l.PlayerObj = y.gameObject; l.PlayerSkr = y;
		wlacznikKulki wej; BulletSwitch wyj;
		Kasyno(out wej, out wyj);
		// Entering replaces the horizontal speed with -4 and keeps the vertical 2, so (1, 2, 0)
		// becomes (-4, 2, 0).
		y.rigidbody.velocity = new Vector3(1, 2, 0);
		kulka kul = y.GetComponent<kulka>();
		Trigger(wej, y);
		// Inside, the ball component and object take over with gravity on, and the hero script,
		// collider and figure are off; the exit switch is expected to reverse each of these within
		// 0.1 s.
		Assert.True(kul.enabled && y.KulkaObj.activeSelf && Org.wKasynie && y.rigidbody.useGravity);
		Assert.False(y.enabled || y.collider.enabled || y.KontLudekObg.activeSelf);
		Assert.Equal(new Vector3(-4, 2, 0), y.rigidbody.velocity);
		Trigger(wyj, y);
		Host.Run(0.1f);
		Assert.False(kul.enabled || y.KulkaObj.activeSelf || Org.wKasynie || y.rigidbody.useGravity);
		Assert.True(y.enabled && y.collider.enabled && y.KontLudekObg.activeSelf);
	}

	[Fact]
	public void CasinoTutorialShowsOnceBoostEndsAndTimerCountsOncePerSecond()
	{
		You y = Bohater();
		wlacznikKulki wej; BulletSwitch wyj;
		KasynoS k = Kasyno(out wej, out wyj);
		k.WSrodku = true;
		GameObject tut = org.Tut3Obj;
		Assert.False(tut.activeSelf);
		Trigger(wej, y);
		Assert.True(tut.activeSelf);
		// The tutorial flag is saved as 1 on the first entry, so the second entry below leaves the
		// hidden tutorial hidden.
		Assert.Equal(1, PlayerPrefs.GetInt("tut3Byl"));
		tut.SetActive(false);
		// The entry switch is cleared before each later entry so it reacts again to the same hero.
		wej.wlaczony = false;
		// A running boost is set up to show that entry ends it, resets camera damping to 1 and
		// sends the ball straight down at 6.
		y.dopalacz = Org.Dopalacz = true;
		y.cam.dampHigh = 5;
		Trigger(wej, y);
		Assert.False(tut.activeSelf || y.dopalacz || Org.Dopalacz);
		Assert.Equal(1, y.cam.dampHigh);
		Assert.Equal(new Vector3(0, -6, 0), y.rigidbody.velocity);
		// timeS reads 1 after this entry and 2 after 1.02 s, so it counts one step per second.
		Assert.Equal(1, k.timeS);
		Host.Run(1.02f);
		wej.wlaczony = false;
		Trigger(wej, y);
		Assert.Equal(2, k.timeS);
	}

	[Fact]
	public void CasinoExitFlagsAndNoSwapDuringABoost()
	{
		You y = Bohater();
		// The hero is already the ball during a boost, so the exits below must leave the ball
		// component enabled.
		y.GetComponent<kulka>().enabled = Org.Dopalacz = true;
		y.gameObject.AddComponent<linkDoPlay>().PlayerObj = y.gameObject;
		wlacznikKulki wej; BulletSwitch wyj;
		KasynoS k = Kasyno(out wej, out wyj);
		// With no broken safe, 30 s sets neither clear nor long; with the safe broken, 31 s gives
		// clear and long but not fast, and 5 s gives clear and fast.
		k.timeS = 30;
		Trigger(wyj, y);
		Assert.False(org.CasClear || org.CasinoLong);
		k.rozbitySejf = true;
		k.timeS = 31;
		Trigger(wyj, y);
		Assert.True(org.CasClear && org.CasinoLong && !org.CasinoFast && y.GetComponent<kulka>().enabled);
		org.CasClear = false;
		k.timeS = 5;
		Trigger(wyj, y);
		Assert.True(org.CasClear && org.CasinoFast);
	}

	[Fact]
	public void HeroLeavesThePoolOnceAndPearlsAreHidden()
	{
		You y = Bohater();
		BasenWoda b = Obiekt("Basen").AddComponent<BasenWoda>();
		Kasownik kas = Obiekt("Kasownik").AddComponent<Kasownik>();
		kas.basenSkr = b;
		Host.Frame();
		Trigger(b, y);
		Assert.True(org.Wwodzie && y.JestemWWodzie);
		Collider perla = Cialo("Perla", 17);
		// A pearl made with 17 passing the remover is hidden; the hero passing it then ends the
		// swim: diver gear, water flags and pool go off, the figure returns and "POP" plays.
		Trigger(kas, perla);
		Trigger(kas, y);
		Assert.False(perla.gameObject.activeSelf || org.Wwodzie || y.JestemWWodzie || y.Nurek.activeSelf || b.gameObject.activeSelf);
		Assert.True(y.enabled && y.KontLudekObg.activeSelf && Org.Asource4.audio.isPlaying);
		Assert.Equal("POP", Org.Asource4.audio.clip.name);
		// Wwodzie is raised again by hand; a second pass must leave it set, so leaving the pool
		// happens once.
		org.Wwodzie = true;
		Trigger(kas, y);
		Assert.True(org.Wwodzie);
	}

	[Fact]
	public void SplashAtTheEntryXAtMostOncePer0_3s()
	{
		org.ObslMenuS = Obiekt("Menu").AddComponent<ObslMenu>();
		org.ObslMenuS.MaterialWoda = new Material();
		WodaPow w = Obiekt("Woda").AddComponent<WodaPow>();
		w.transform.position = new Vector3(0, -1, 2);
		w.PluskAnim = Host.Asset("Plusk");
		w.PluskAnim.AddComponent<ParticleSystem>();
		Host.Frame();
		Assert.Equal("AtWoda", org.ObslMenuS.MaterialWoda.mainTexture.name);
		// The hero at x 0.5 gives the splash its x, and the water at (0, -1, 2) gives y and z, so
		// the splash lands at (0.5, -1, 2).
		You y = Bohater(new Vector3(0.5f, 3, 0));
		Trigger(w, y);
		// A fish made with 19 and a second hero pass inside the 0.3 s window add no splash; after
		// 0.32 s the next fish adds one.
		Trigger(w, Cialo("Ryba", 19));
		Trigger(w, y);
		Assert.Equal(new Vector3(0.5f, -1, 2), GameObject.Find("Plusk(Clone)").transform.position);
		Assert.Equal(1, Ile<ParticleSystem>());
		Host.Run(0.32f);
		Trigger(w, Cialo("Ryba", 19));
		Assert.Equal(2, Ile<ParticleSystem>());
	}

	[Fact]
	public void SeaweedHoldsTheHero1_5sAndHitsLayer19AfterItsPause()
	{
		org.Duszek = Obiekt("Duszek");
		wodorost w = Obiekt("Wodorost").AddComponent<wodorost>();
		You y = Bohater(Vector3.one);
		Collider ryba = Cialo("Ryba", 19);
		ryba.gameObject.AddComponent<EnemyNew>();
		Trigger(w, y);
		// The fish touching right after the hero is left active, while the same fish at 1.4 s is
		// switched off; the hero stays at (1, 1, 1) until after 1.5 s, then drops below y 1.
		Trigger(w, ryba);
		Host.Run(1.4f);
		Assert.Equal(Vector3.one, y.transform.position);
		Assert.True(ryba.gameObject.activeSelf);
		Trigger(w, ryba);
		Assert.False(ryba.gameObject.activeSelf);
		Host.Run(0.2f);
		Assert.True(y.transform.position.y < 1);
	}

	[Fact]
	public void ColdRingFreezesHulkRingGrowsAndBothAreGone()
	{
		You y = Bohater();
		boomCold c = Obiekt("Cold").AddComponent<boomCold>();
		boomHalk h = Obiekt("Halk").AddComponent<boomHalk>();
		boomCold obok = Obiekt("Obok").AddComponent<boomCold>();
		Host.Frame();
		// Both touched rings are destroyed after one frame, leaving the hero kinematic at scale 2;
		// the untouched ring goes on its own within 0.5 s.
		Trigger(c, y);
		Trigger(h, y);
		Host.Frame();
		Assert.True(c == null && h == null && y.rigidbody.isKinematic);
		Assert.Equal(2, y.transform.localScale.x);
		Host.Run(0.5f);
		Assert.True(obok == null);
	}

	[Fact]
	public void KillersPassHitsSlapAndKillTheHero()
	{
		You y = Bohater();
		Trigger(Obiekt("Baba").AddComponent<zabijakBaba>(), y);
		Assert.Equal(new Vector3(2, 3, 0), y.rigidbody.velocity);
		Detector d = Obiekt("Detector").AddComponent<Detector>();
		d.Kasownik = Obiekt("Kasownik");
		d.Kasownik.SetActive(false);
		Trigger(d, y);
		Assert.True(d.Kasownik.activeSelf);
		Collider ryba = Cialo("Ryba", 19);
		ryba.gameObject.AddComponent<EnemyNew>();
		Trigger(d, ryba);
		// An object made with 19 that carries only a box collider is passed as well; the fish with
		// EnemyNew is the one expected to go off.
		Trigger(d, Obiekt("Bez ciala", 19).AddComponent<BoxCollider>());
		Assert.False(ryba.gameObject.activeSelf);
		GameObject matka = Obiekt("Policjant");
		matka.AddComponent<EnemyNew>();
		// The hand is a child of the mother; after it touches the hero and receives "Dostalem",
		// one frame later the hero is destroyed and the mother is off.
		zabijak z = Obiekt("Reka", 0, matka).AddComponent<zabijak>();
		z.matka = matka;
		Trigger(z, y);
		z.SendMessage("Dostalem");
		Host.Frame();
		Assert.True(y == null);
		Assert.False(matka.activeSelf);
	}

	/// <summary>
	/// Builds a hero whose bomb prefab carries a ParticleSystem, so Ile counts dropped bombs, and a
	/// TouchNew that receives the EasyTouch messages.
	/// </summary>
	You Dotyk(out TouchNew t)
	{
		You y = Bohater();
		y.bomba = Host.Asset("Bomba");
		y.bomba.AddComponent<ParticleSystem>();
		t = Obiekt("Touch").AddComponent<TouchNew>();
		t.Player = y;
		t.OrgSkr = org;
		t.MenuController = Obiekt("Menu").AddComponent<ObslMenu>();
		EasyTouch.SetOtherReceiverObject(t.gameObject);
		return y;
	}

	/// <summary>
	/// Sends one complete swipe, begin then end with the same gesture; the default vector (0, -1)
	/// points down and uses finger 0.
	/// </summary>
	static void Swipe(S s, float x = 0, float y = -1, int palec = 0)
	{
		Gesture g = new Gesture { swipe = s, swipeVector = new Vector2(x, y), fingerIndex = palec };
		EasyTouch.Send("On_Swipe", g);
		EasyTouch.Send("On_SwipeEnd", g);
	}

	[Fact]
	public void SwipesStrokeInWaterDropABombOnGroundAndJump()
	{
		TouchNew t;
		You y = Dotyk(out t);
		y.JestemWWodzie = true;
		// In water a stroke follows the swipe at speed 1.5: (1, -1) normalised is about (0.707,
		// -0.707), times 1.5 about (1.06, -1.06, 0).
		Swipe(S.Down, 1, -1);
		Assert.Equal(new Vector3(1, -1, 0).normalized * 1.5f, y.rigidbody.velocity);
		y.JestemWWodzie = false;
		y.mOnGround = true;
		Swipe(S.Down);
		Assert.True(y.BedzieBoom);
		Assert.Equal(1, Ile<ParticleSystem>());
		Swipe(S.Up, 0, 1);
		Assert.Equal(4, y.rigidbody.velocity.y);
	}

	[Fact]
	public void OneBombPer0_3sStrokeFromTheLastFingerShipLeftOnSwipeDown()
	{
		TouchNew t;
		You y = Dotyk(out t);
		y.mOnGround = true;
		Swipe(S.Down);
		// A second bomb within 0.3 s spawns nothing; after 0.32 s the third swipe spawns the
		// second effect.
		Swipe(S.Down);
		Assert.Equal(1, Ile<ParticleSystem>());
		Host.Run(0.32f);
		Swipe(S.Down);
		Assert.Equal(2, Ile<ParticleSystem>());
		y.mOnGround = false;
		y.JestemWWodzie = true;
		Vector3 v = y.rigidbody.velocity;
		// After finger 0 has swiped, the first stroke from finger 1 leaves velocity unchanged and
		// its repeat sets the vertical speed to -1.5.
		Swipe(S.Down, 0, -1, 1);
		Assert.Equal(v, y.rigidbody.velocity);
		Swipe(S.Down, 0, -1, 1);
		Assert.Equal(-1.5f, y.rigidbody.velocity.y);
		y.statekSkr = y.gameObject.AddComponent<Statek>();
		Host.Run(0.22f);
		Swipe(S.Down);
		Assert.Null(y.statekSkr);
	}
}
