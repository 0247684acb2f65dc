/*
 * Checks the jetpack that takes the hero's place: Plecak builds what its Start reads and runs one
 * frame, so the swap has happened before any assertion. The first test follows flight until the
 * fuel ends and a hero from the prefab comes back wired to touch and camera; the second covers the
 * shot pool, the side limits and the "Wo" contact.
 */
using UnityEngine;
using Xunit;

public class JetPuckTest : Scena
{
	// The jetpack with what its Start asks of the scene; the hero prefab comes back when it ends.
	JetPuck Plecak()
	{
		Obiekt("PanelSrodekG");
		org.kam00 = Obiekt("kam00");
		org.ObslMenuS = Obiekt("Menu").AddComponent<ObslMenu>();
		org.ObslMenuS.MaterialJetPuckInt = new Material();
		GameObject p = org.Player = Host.Asset("Player");
		p.AddComponent<Rigidbody>();
		p.AddComponent<BoxCollider>();
		You y = p.AddComponent<You>();
		y.Nurek = Obiekt("Nurek", 0, p); y.KontLudekObg = Obiekt("Ludek", 0, p);
		org.TouchObj = Obiekt("Touch");
		org.touch = org.TouchObj.AddComponent<TouchNew>();
		// The touch object starts off; it is expected back on once the jetpack ends.
		org.TouchObj.SetActive(false);
		GameObject g = Obiekt("JetPuck");
		g.AddComponent<Rigidbody>().useGravity = false;
		g.AddComponent<BoxCollider>();
		g.AddComponent<AudioSource>();
		JetPuck j = g.AddComponent<JetPuck>();
		j.KontPlayer = Obiekt("Kont", 0, g);
		j.KontPlayer.AddComponent<Animation>();
		j.KontPlayTr = j.KontPlayer.transform;
		j.Dym = g.AddComponent<ParticleSystem>();
		j.ogien = Obiekt("ogien", 0, g);
		j.Lufa = Obiekt("Lufa", 0, g).transform;
		j.PocsikPref = Host.Asset("Pocisk");
		j.PocsikPref.AddComponent<PociskJuetPuck>();
		j.Czesttli = 0.09f; // a shot every 5 frames
		Host.Frame();
		return j;
	}

	[Fact]
	public void JetpackReplacesTheHeroUntilTheFuelRunsOut()
	{
		GameObject stary = Bohater().gameObject;
		JetPuck j = Plecak();
		GameObject pasek = org.prelJetPuck;
		Assert.True(stary == null);
		Assert.Same(j.gameObject, EasyTouch.receiver);
		Assert.Same(j.transform, org.KamSkr.targetTrans);
		Assert.Equal("PanelSrodekG", pasek.transform.parent.name);
		EasyTouch.Send("On_Swipe", new Gesture());
		Host.Run(1);
		Assert.True(j.ogien.activeSelf && j.transform.position.y > 1);
		Assert.Equal(j.Fuel, pasek.GetComponent<UISlider>().sliderValue);
		// The remaining 6.2 s empty the fuel; jetpack and bar are destroyed and the new hero takes
		// touch input and camera.
		Host.Run(6.2f);
		You y = org.YouSkr;
		Assert.True(j == null && pasek == null);
		Assert.Same(org.PlayerWgrze, y.gameObject);
		Assert.Same(y, org.touch.Player);
		Assert.Same(y.transform, org.KamSkr.targetTrans);
		Assert.Same(org.TouchObj, EasyTouch.receiver);
		Assert.True(org.TouchObj.activeSelf && y.KontLudekObg.activeSelf);
	}

	[Fact]
	public void FiveShotsAreReusedEdgesTurnAndWoEndsItOnce()
	{
		JetPuck j = Plecak();
		j.rigidbody.isKinematic = true; // held still: swipes turn it only while not rising or falling
		j.rigidbody.velocity = Vector3.zero;
		EasyTouch.Send("On_Swipe", new Gesture { swipe = EasyTouch.SwipeType.Right });
		Assert.True(j.lewo);
		float paliwo = j.Fuel;
		// Letting go and pressing again inside the shot interval leaves the fuel unchanged at this
		// point.
		EasyTouch.Send("On_TouchUp", new Gesture()); // let go and pressed again within the shot interval: one loop goes on
		EasyTouch.Send("On_Swipe", new Gesture());
		Assert.Equal(paliwo, j.Fuel);
		// In 0.5 s six shots fire, yet only five projectiles exist: the sixth reuses slot 0 from
		// the muzzle.
		Host.Run(0.5f); // the sixth shot
		Assert.Equal(5, Object.FindObjectsOfType(typeof(PociskJuetPuck)).Length);
		Assert.Equal(0, j.PociskId);
		Assert.Equal(j.Lufa.position, j.PociskiObj[0].transform.position);
		// Places the jetpack at x, runs a frame and reads x back: 1.8 and -2 stay and set prawo
		// and lewo, 2.5 comes back to 1.6 and -2.5 to -1.8.
		System.Func<float, float> na = x => { j.transform.position = new Vector3(x, 0, 0); Host.Frame(); return j.transform.position.x; };
		Assert.Equal(1.8f, na(1.8f));
		Assert.True(j.prawo);
		Assert.Equal(1.6f, na(2.5f));
		Assert.Equal(-2f, na(-2f));
		Assert.True(j.lewo);
		Assert.Equal(-1.8f, na(-2.5f));
		Collider wo = Cialo("Wo", 0, Vector3.up * 50);
		wo.tag = "Wo";
		// The same "Wo" body touches twice, yet only one hero exists afterwards.
		Trigger(j, wo);
		Trigger(j, wo);
		Host.Frame();
		Assert.Single(Object.FindObjectsOfType(typeof(You)));
		Assert.True(j == null);
	}
}
