/*
 * Checks menu and UI controls: the page strip moved by swipes and buttons, the dial, pause and
 * resume, store purchases, link and share buttons, and components expected to do nothing. Pages
 * sit 800 units apart, so page checks also expect the strip at x = -800 × page once 0.6 s have
 * passed.
 */
using System;
using UnityEngine;
using Xunit;
using S = EasyTouch.SwipeType;

public class MenuTest : Scena
{
	// The page strip at page n (x = -800 n) and the touch receiver that flips it.
	ObslMenu Menu(int page, bool byla)
	{
		ObslMenu m = Obiekt("Strony").AddComponent<ObslMenu>();
		m.WMenu = true; m.WybrStr = page; m.BylaGra = byla;
		m.transform.localPosition = new Vector3(-800 * page, 0, 0);
		GameObject t = Obiekt("Touch");
		t.AddComponent<TouchNew>().MenuController = m;
		EasyTouch.SetOtherReceiverObject(t);
		return m;
	}

	/// <summary>
	/// Sends only the start of a swipe, which is enough to flip a page.
	/// </summary>
	static void Swipe(S s) { EasyTouch.Send("On_Swipe", new Gesture { swipe = s }); }

	btnpauza Przyciski(out btnPlayP play)
	{
		// Play and end start hidden; pausing shows them and hides the pause button, resuming
		// reverses that.
		GameObject p = Obiekt("Pauza"), g = Obiekt("Play"), k = Obiekt("Koniec");
		btnpauza bp = p.AddComponent<btnpauza>();
		play = g.AddComponent<btnPlayP>();
		bp.PlayBtn = play.gameObject; bp.KoniecBtn = play.KoniecBtn = k;
		play.PauzaBtn = p; play.MisionObj = Obiekt("Misje");
		play.sourceA = Obiekt("Zrodlo"); play.sourceA.AddComponent<AudioSource>();
		g.SetActive(false); k.SetActive(false);
		return bp;
	}

	[Fact]
	public void DialTurnsAndOnlyTheLastStepClosesTheTable()
	{
		GameObject tab = Obiekt("Tabelka");
		wyrowanie w = Obiekt("Wskazowka", 0, tab).AddComponent<wyrowanie>();
		w.skrMisje = tab.AddComponent<tabelkaBtnn>();
		// "Zero" turns the hand to 220 degrees and keeps the table open; "Cztery" turns it to 0
		// and closes it.
		w.SendMessage("Zero"); Host.Run(0.6f);
		Assert.Equal(220f, w.transform.localEulerAngles.z, 2);
		Assert.True(tab.activeSelf);
		w.SendMessage("Cztery"); Host.Run(0.6f);
		Assert.Equal(0f, w.transform.localEulerAngles.z % 360f, 2);
		Assert.False(tab.activeSelf);
	}

	[Fact]
	public void MenuSwipeFlipsOnePagePer05s()
	{
		ObslMenu m = Menu(1, false);
		// From page 1 the first left swipe goes to 0; the second, 0.3 s later, falls inside the
		// 0.5 s lock and is ignored; the third goes to page 2 at -1600.
		Swipe(S.Left); Host.Run(0.3f); Swipe(S.Left); Host.Run(0.3f);
		Assert.Equal(0, m.WybrStr);
		Assert.Equal(0f, m.transform.localPosition.x);
		Swipe(S.Left); Host.Run(0.6f);
		Assert.Equal(-1600f, m.transform.localPosition.x);
	}

	/// <summary>
	/// Maps start page, played flag and swipe to the page reached: left from 0 gives 2, or 3 after
	/// a game; right from 5 gives 2, or 0 after a game; up leaves the page as it is.
	/// </summary>
	[Theory]
	[InlineData(0, false, S.Left, 2)]
	[InlineData(0, true, S.Left, 3)]
	[InlineData(-1, false, S.Left, 1)]
	[InlineData(3, false, S.Left, 3)]
	[InlineData(1, false, S.Right, -1)]
	[InlineData(2, true, S.Right, 3)]
	[InlineData(5, false, S.Right, 2)]
	[InlineData(5, true, S.Right, 0)]
	[InlineData(1, false, S.Up, 1)]
	public void MenuPageTable(int page, bool byla, S s, int expected)
	{
		ObslMenu m = Menu(page, byla);
		Swipe(s); Host.Run(0.6f);
		Assert.Equal(expected, m.WybrStr);
		Assert.Equal(-800f * expected, m.transform.localPosition.x);
	}

	[Fact]
	public void MenuButtonChangesPage()
	{
		ObslMenu m = Menu(0, false);
		btnClickMenu b = Obiekt("Btn").AddComponent<btnClickMenu>();
		// Target page 4 puts the strip at -3200.
		b.przeniesDo = 4; b.obsMenu = m;
		b.SendMessage("OnClick"); Host.Run(0.6f);
		Assert.Equal(-3200f, m.transform.localPosition.x);
	}

	[Fact]
	public void PauseKeepsVelocityAndResumeGivesItBack()
	{
		Rigidbody rb = Bohater().rigidbody;
		rb.useGravity = true; rb.velocity = new Vector3(3, 4, 0);
		btnpauza p = Przyciski(out btnPlayP play);
		// Pausing stops time and the hero; velocity is zeroed by hand so resume visibly restores
		// (3, 4, 0) at once, while time scale returns and play slides from x 300 to 0 within 0.3
		// s.
		p.SendMessage("OnClick"); Host.Frame();
		Vector3 poz = rb.transform.position;
		Host.Run(0.1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(poz, rb.transform.position);
		Assert.True(play.gameObject.activeSelf && play.KoniecBtn.activeSelf && !p.gameObject.activeSelf);
		rb.velocity = Vector3.zero;
		play.transform.localPosition = new Vector3(300, 0, 0);
		play.SendMessage("OnClick");
		Assert.Equal(new Vector3(3, 4, 0), rb.velocity);
		Host.Run(0.3f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, play.transform.localPosition.x);
		Assert.True(p.gameObject.activeSelf && !play.gameObject.activeSelf && !play.KoniecBtn.activeSelf);
	}

	[Theory]
	[InlineData(true, false, true)]
	[InlineData(false, false, false)]
	[InlineData(true, true, false)]
	public void ResumeRestoresVelocityOnlyUnderGravityNotKinematic(bool grav, bool kin, bool restored)
	{
		Rigidbody rb = Bohater().rigidbody;
		rb.useGravity = grav; rb.isKinematic = kin; rb.velocity = Vector3.one;
		btnpauza p = Przyciski(out btnPlayP play);
		p.SendMessage("OnClick"); rb.velocity = Vector3.zero; play.SendMessage("OnClick");
		Assert.Equal(restored ? Vector3.one : Vector3.zero, rb.velocity);
	}

	[Fact]
	public void PauseAndResumeWithoutHero()
	{
		btnpauza p = Przyciski(out btnPlayP play);
		// With no hero, pause and resume still run and bring the pause button back.
		p.SendMessage("OnClick"); play.SendMessage("OnClick"); Host.Run(0.3f);
		Assert.True(p.gameObject.activeSelf);
	}

	[Fact]
	public void StoreButtonsSetFlagsTheStoreReadsOnce()
	{
		Store s = Obiekt("Store").AddComponent<Store>();
		Obiekt("Andr").AddComponent<Andr>();
		org.WybranySPlayerObj[6] = true;
		GameObject b = Obiekt("Btn");
		// One click reaches all four button components; with Billing.Paid it records Kupione31,
		// moves the selection from slot 6 to 31, shows info and hides the button.
		b.AddComponent<btnGetFree>().storeS = s; b.AddComponent<btnSelectStore>().storeS = s;
		b.AddComponent<btnKup>().storeS = s; b.AddComponent<btnInfoStore>().storeS = s;
		Billing.Paid = true;
		b.SendMessage("OnClick"); Host.Frame();
		Assert.True(s.info && !b.activeSelf && org.WybranySPlayerObj[31] && !org.WybranySPlayerObj[6]);
		Assert.True(Load.LoadBool("Kupione31"));
		// Clearing prefs and the flag then running a frame brings neither back, so the store acts
		// on the flags once.
		PlayerPrefs.DeleteAll(); org.WybranySPlayerObj[31] = false; Host.Frame();
		Assert.False(PlayerPrefs.HasKey("Kupione31") || org.WybranySPlayerObj[31]);
	}

	[Theory]
	[InlineData(true, false)]
	[InlineData(false, true)]
	public void StoreLinksHiddenWhenClickedBefore(bool tw, bool yt)
	{
		Store s = Obiekt("Store").AddComponent<Store>();
		s.KliknietyTwiter = tw; s.kliknietyYoutube = yt;
		GameObject a = Obiekt("Tw"), b = Obiekt("Yt");
		a.AddComponent<TwiterKont>().storeS = s; b.AddComponent<youtubeKont>().storeS = s;
		Host.Frame();
		Assert.Equal(!tw, a.activeSelf); Assert.Equal(!yt, b.activeSelf);
	}

	[Fact]
	public void RemoveAdsAsksBillingAndRecordsOnlyWhenPaid()
	{
		btnKupRemovAd b = Obiekt("RemoveAds").AddComponent<btnKupRemovAd>();
		b.idZakupu = 7; b.AndrObj = Obiekt("Andr"); b.AndrObj.AddComponent<Andr>();
		b.SendMessage("OnClick");
		// Unpaid, nothing is recorded; once paid, Kupione7 is saved.
		Assert.False(PlayerPrefs.HasKey("Kupione7"));
		Billing.Paid = true; b.SendMessage("OnClick");
		Assert.True(Load.LoadBool("Kupione7"));
	}

	[Fact]
	public void LinkButtonsAskTheDeviceToShowTheirPage()
	{
		foreach (var (t, s) in new[] { (typeof(btnFacebook), "facebook.com/"), (typeof(btnTwitter), "twitter.com/"),
			(typeof(btnOtherGames), "our-games"), (typeof(btnRateApp), "review") })
		{
			// Cleared before each click so each button's own text is what gets checked.
			EtceteraAndroid.lastShown = null;
			Obiekt("Btn").AddComponent(t).SendMessage("OnClick");
			Assert.Contains(s, EtceteraAndroid.lastShown);
		}
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ShareLabelFollowsSavedFlag(bool shared)
	{
		Save.SaveBool("FZszerowany", shared);
		btnShareFacebook b = Obiekt("Share").AddComponent<btnShareFacebook>();
		b.napisZszeruj = Obiekt("Zszeruj"); b.napisNorm = Obiekt("Norm");
		Host.Frame();
		Assert.Equal(shared, b.napisNorm.activeSelf); Assert.Equal(!shared, b.napisZszeruj.activeSelf);
	}

	[Fact]
	public void EmptyComponentsRunWithoutEffect()
	{
		GameObject go = Obiekt("Puste");
		foreach (Type t in new[] { typeof(J_EasyButtonTemplate), typeof(J_EasyJoystickTemplate), typeof(J_EasyTouchTemplate),
			typeof(Kolizje), typeof(Touch2), typeof(TutorialSkr), typeof(UfoKiller), typeof(btnKoniec), typeof(btnLead),
			typeof(zapalnik), typeof(zgniatacz) })
			go.AddComponent(t);
		// After running, a click and a contact from the "Enemy"-tagged body, both objects stay
		// active and the host stays at the origin.
		Collider wrog = Cialo("Wrog", 8); wrog.tag = "Enemy";
		Host.Run(0.1f);
		go.SendMessage("OnClick"); Trigger(go.transform, wrog); Host.Frame();
		Assert.True(go.activeSelf && wrog.gameObject.activeSelf);
		Assert.Equal(Vector3.zero, go.transform.position);
	}
}
