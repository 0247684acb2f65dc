/*
 * Checks the casino's bulbs, safe, atom sound and reset. Kasyno builds the casino switched off,
 * with the given bulb slot count, a safe with an animation, one rubber and a hidden child holding
 * both ball switches, then turns it on; Zarowka builds one bulb tied to that casino.
 */
using UnityEngine;
using Xunit;

public class KasynoTest : Scena
{
	KasynoS Kasyno(int zarowek)
	{
		GameObject k = Obiekt("Kasyno");
		k.SetActive(false);
		KasynoS s = k.AddComponent<KasynoS>();
		s.Zarowki = new GameObject[zarowek];
		s.KulZeton = new GameObject[2];
		(s.sejfKasyno = Obiekt("Sejf")).AddComponent<Animation>();
		GameObject g = Obiekt("Guma");
		g.AddComponent<BoxCollider>();
		s.GumaObj = new[] { g };
		s.GumaSkr = new[] { g.AddComponent<Guma>() };
		GameObject w = Obiekt("W", 0, k);
		w.SetActive(false);
		s.wlacznikKulki = w.AddComponent<wlacznikKulki>();
		s.WylacznikKulki = w.AddComponent<BulletSwitch>();
		k.SetActive(true);
		return s;
	}

	zarowka Zarowka(KasynoS s)
	{
		GameObject go = Obiekt("Zarowka");
		zarowka z = go.AddComponent<zarowka>();
		z.Bulb = Obiekt("Bulb", 0, go);
		(z.Anim = Obiekt("Anim", 0, go)).SetActive(false);
		z.AnimS = z.Anim.AddComponent<tk2dAnimatedSprite>();
		z.tlo = Obiekt("Tlo", 0, go).transform;
		z.Saudio = new GameObject[4];
		z.AudioPuhh = new AudioClip[3];
		z.KasynoKont = s.gameObject;
		z.KasynoSkr = s;
		return z;
	}

	[Fact]
	public void BrokenBulbsTurnAngleAndOpenSafe()
	{
		AKasyno.Obr = 260; AKasyno.idAudio = 0;
		KasynoS s = Kasyno(2);
		zarowka a = Zarowka(s), b = Zarowka(s);
		Host.Frame();
		Collider ty = Cialo("You", 13);
		// One body touching a bulb twice breaks it once: ZarRozb is 1 and, from Obr 260, the
		// background turns to 280.
		Trigger(a, ty); Trigger(a, ty);
		Assert.Equal(1, s.ZarRozb);
		Assert.True(!a.Bulb.activeSelf && a.Anim.activeSelf && a.AnimS.Playing && Org.Asource2.audio.isPlaying);
		Assert.Equal(280, a.tlo.localEulerAngles.z, 2);
		Assert.False(s.rozbitySejf);
		// Breaking as many bulbs as there are slots, here 2, opens the safe, counts ZdobKasyno
		// once and plays "sejfAnimm"; after 3.3 s the rubber and its collider are off.
		Trigger(b, ty);
		Assert.Equal(180, b.Anim.transform.localEulerAngles.z, 2);
		Assert.True(s.rozbitySejf && org.ZdobKasyno == 1 && s.sejfKasyno.animation.IsPlaying("sejfAnimm"));
		Host.Run(3.3f);
		Assert.False(s.GumaObj[0].activeSelf || s.GumaSkr[0].MyKol.enabled);
	}

	[Fact]
	public void SafeOpensOnceUntilResetSecondOpeningSavesMission15()
	{
		Achiv.instance.WylosowaneMis = new[] { 15 };
		KasynoS s = Kasyno(1);
		zarowka a = Zarowka(s), b = Zarowka(s), c = Zarowka(s);
		Host.Frame();
		// With one slot, two breaks open the safe once; only after Org.Reset and a frame does a
		// third break count a second opening, which saves mission 15.
		Trigger(a, Cialo("Kula", 21));
		Trigger(b, Cialo("Cialo", 19));
		Assert.True(s.ZarRozb == 2 && org.ZdobKasyno == 1 && !Achiv.instance.MisjeDoOsiag[15]);
		Org.Reset = true;
		Host.Frame();
		Trigger(c, Cialo("Atom", 30));
		Assert.Equal(2, org.ZdobKasyno);
		Assert.True(Load.LoadBoolArray("MisjeDoOsiag", 36)[15]);
	}

	[Fact]
	public void AtomHitSpawnsBlastPitchClimbsAndWraps()
	{
		AKasyno.idPitch = 1.75f;
		GameObject go = Obiekt("Atom");
		go.transform.position = new Vector3(1, 2, 0);
		KulkAtom t = go.AddComponent<KulkAtom>();
		t.BombAtom = Host.Asset("Blast");
		t.AudioS = new GameObject[4];
		Host.Frame();
		// The hero's collision hides the atom and spawns the blast on it; pitch climbs from 1.75
		// to 1.85, and the next hit after reactivation wraps it to 0.9.
		t.SendMessage("OnCollisionEnter", new Collision(Obiekt("You", 13)));
		Assert.False(go.activeSelf);
		Assert.True(GameObject.Find("Blast(Clone)").transform.position == go.transform.position);
		AudioSource a4 = Org.Asource4.audio;
		Assert.True(a4.isPlaying);
		Assert.Equal(1.85f, a4.pitch, 4);
		go.SetActive(true);
		Trigger(t, Cialo("Kula", 21));
		Assert.Equal(0.9f, a4.pitch, 4);
	}

	[Fact]
	public void CasinoResetRestoresCountersAndSwitches()
	{
		KasynoS s = Kasyno(3);
		s.ZarRozb = 3; s.rozbitySejf = s.WSrodku = s.Wychodze = s.counting = true;
		s.wlacznikKulki.wlaczony = s.WylacznikKulki.wlaczony = true;
		// Org.Reset is handled in one frame and cleared; with three slots IloscDoRozw comes back
		// as 2.
		Org.Reset = true;
		Host.Frame();
		Assert.False(Org.Reset || s.rozbitySejf || s.WSrodku || s.Wychodze || s.counting || s.wlacznikKulki.wlaczony || s.WylacznikKulki.wlaczony);
		Assert.True(s.ZarRozb == 0 && s.IloscDoRozw == 2 && s.sejfKasyno.animation.IsPlaying("sejfReset"));
		s.ZarRozb = 1;
		// WylaczF switches the casino off and zeroes ZarRozb.
		s.SendMessage("WylaczF");
		Assert.False(s.gameObject.activeSelf);
		Assert.Equal(0, s.ZarRozb);
	}
}
