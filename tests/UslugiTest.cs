/*
 * Tests input and menu services: dragging a marker by touch, hold buttons, the restart, end and
 * reset buttons, and music and sound buttons whose state is saved and then read back by a freshly
 * made Org and Achiv.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UslugiTest : Scena
{
	[Fact]
	public void DragMovesTheMarker()
	{
		Camera c = Obiekt("Kam").AddComponent<Camera>();
		c.tag = "MainCamera";
		// With the camera at z -10, the drag start puts the marker point at depth 5 on z 5.
		c.transform.position = new Vector3(0, 0, -10);
		EasyTouchMoj e = Obiekt("Touch").AddComponent<EasyTouchMoj>();
		e.obiektCel = Obiekt("Kropka").transform;
		EasyTouch.SetOtherReceiverObject(e.gameObject);
		EasyTouch.Send("On_DragStart", new Gesture { position = new Vector2(400, 240) });
		Assert.True(Organizer.pozKropki == new Vector3(0, 0, 5));
		EasyTouch.Send("On_Drag", new Gesture { position = new Vector2(800, 480) });
		Host.Frame();
		Assert.True(e.obiektCel.position == new Vector3(25 / 3f, 5, 5));
	}

	[Fact]
	public void HoldButtonsColourAndSetFlagsWhileHeld()
	{
		GameObject a = Obiekt("B1"), b = Obiekt("B3"), c = Obiekt("B4");
		a.AddComponent<btn1>().spr = a.AddComponent<UISprite>();
		b.AddComponent<btn3>().spr = b.AddComponent<UISprite>();
		c.AddComponent<btn4>().spr = c.AddComponent<UISprite>();
		// Each round presses all three buttons, then releases them; while held, B1 turns grey, B4
		// turns black and Fire and Jump are set, and on release all of them go back.
		foreach (bool v in new[] { true, false })
		{
			foreach (GameObject g in new[] { a, b, c }) g.SendMessage("OnPress", v);
			Assert.Equal(v ? Color.gray : Color.white, a.GetComponent<UISprite>().color);
			Assert.Equal(v ? Color.black : Color.white, c.GetComponent<UISprite>().color);
			Assert.True(Organizer.Fire == v && Organizer.Jump == v);
		}
	}

	[Fact]
	public void RestartEndAndResetButtons()
	{
		Obiekt("R").AddComponent<btn5restart>().SendMessage("OnClick");
		Assert.Equal("scena002", Application.loadedLevelName);
		Bohater();
		ObslMenu m = org.ObslMenuS = Obiekt("Menu").AddComponent<ObslMenu>();
		m.WybrStr = 2;
		btnKoniecG k = Obiekt("K").AddComponent<btnKoniecG>();
		k.OrgObj = org.gameObject; k.MisionObj = Obiekt("Misje");
		// Pause takes effect on the next frame by setting timeScale to 0.
		Org.Pauza = true;
		Host.Frame();
		Assert.Equal(0, Time.timeScale);
		k.SendMessage("OnClick");
		Host.Frame();
		// Ending the game removes the player, opens the menu, resets the chosen page, hides the
		// missions and brings timeScale back to 1.
		Assert.True(org.PlayerWgrze == null && m.WMenu && m.BylaGra && m.WybrStr == 0 && !k.MisionObj.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Cos_new c = MebleTest.Mebel<Cos_new>(org, "Stol", new Vector3(1, 2, 0));
		KrowkaBanka b = MebleTest.Mebel<KrowkaBanka>(org, "Krowka", Vector3.zero);
		Host.Run(0.5f);
		// Layer 10 balls hit both pieces, so reset has something to undo: positions, sprite colour
		// and the durability totalling 6.
		Trigger(c, Cialo("Kula", 10)); Trigger(b, Cialo("Kula", 10));
		Obiekt("Reset").AddComponent<btnReset>().SendMessage("OnClick");
		Host.Frame();
		Assert.True(c.transform.position == new Vector3(1, 2, 0) && b.transform.position == Vector3.zero && !Org.Reset);
		Assert.True(c.Sprite.color.r == 1 && c.liczbaKolWytrzym + b.liczbaKolWytrzym == 6);
	}

	[Fact]
	public void MusicSoundButtonsApplySaveReadBack()
	{
		btmMusic m = Obiekt("M").AddComponent<btmMusic>();
		btnDzwiek d = Obiekt("D").AddComponent<btnDzwiek>();
		m.Belka = Obiekt("BM"); d.Belka = Obiekt("BD");
		Host.Frame();
		Assert.True(m.Belka.activeSelf && !org.audio.mute);
		m.SendMessage("OnClick"); d.SendMessage("OnClick");
		Assert.False(m.Belka.activeSelf || d.Belka.activeSelf);
		Assert.True(org.audio.mute && Org.AsourceB.audio.mute);
		// These saved values are what the new Org and Achiv below have to read back.
		Save.SaveInt("tut3Byl", 1);
		Save.SaveBoolArray("MisjeDoOsiag", Enumerable.Range(0, 36).Select(i => i < 34).ToArray());
		GameObject o = Obiekt("Org");
		o.AddComponent<AudioSource>();
		Org nowy = o.AddComponent<Org>();
		o.AddComponent<Achiv>();
		Assert.True(!Org.Music && !Org.Sound && Org.Asource1.audio.mute && nowy.audio.mute && nowy.tut3Byl == 1);
		// Only missions 34 and 35 are still false, so they are the only ones drawn.
		Assert.Equal(new[] { 34, 35 }, Achiv.instance.WylosowaneMis.OrderBy(x => x));
		// Clicking again turns music back on and saves the MusicM key.
		m.SendMessage("OnClick");
		Assert.True(Org.Music && !nowy.audio.mute && Load.LoadBool("MusicM"));
	}
}
