/*
 * Checks effects that spawn, move and expire: a police shot and its shooter's death, the score
 * popup and its mission count, atom and washer-ball blasts, and the metal bomb. Each test wires
 * the component's fields by hand, advances simulated time, and finds spawned copies through Klon
 * by prefab name plus "(Clone)".
 */
using UnityEngine;
using Xunit;

public class EfektyTest : Scena
{
	// Off until shown; GUI camera at x 100, size 1.
	bonusP Popup()
	{
		GameObject go = Obiekt("Bonus");
		go.SetActive(false);
		go.AddComponent<Animation>();
		bonusP p = go.AddComponent<bonusP>();
		(p.worldCamera = Obiekt("Kam").AddComponent<Camera>()).transform.position = new Vector3(0, 0, -10);
		(p.guiCamera = Obiekt("Gui").AddComponent<Camera>()).orthographicSize = 1;
		// With the GUI camera at x 100 and size 1, a placed popup is read near that point, as
		// (100.04, 0.3, 0) below.
		p.guiCamera.transform.position = new Vector3(100, 0, 0);
		p.sourceA = Org.AsourceB;
		p.numerL = go.AddComponent<UILabel>();
		p.partikle = Host.Asset("Iskry");
		return p;
	}

	static GameObject Klon(string n) { return GameObject.Find(n + "(Clone)"); }

	[Fact]
	public void PoliceShotFliesToRangeLayer10KillsShooter()
	{
		GameObject go = Obiekt("Policjant", 16), kula = Obiekt("Pocisk");
		StrzalK s = go.AddComponent<StrzalK>();
		(s.Muzzle = Obiekt("Lufa", 0, go).transform).localPosition = new Vector3(1, 0, 0);
		s.Bullet = kula; s.transK = kula.transform; s.ASource = Org.Asource2; s.bomba = Host.Asset("Wybuch");
		// Three hidden popups; with hitBonusId at 2, the kill below is expected to show the first
		// of them, labelled "1".
		s.HitBonus = new[] { Popup().gameObject, Popup().gameObject, Popup().gameObject };
		Org.hitBonusId = 2;
		go.SendMessage("Strzal");
		// At 1.5 s the shot is still flying left past x -1.9; by 2.1 s it has stopped and is
		// hidden.
		Host.Run(1.5f);
		Assert.True(s.move && kula.activeSelf && kula.transform.position.x < -1.9f);
		Host.Run(0.6f);
		Assert.False(s.move || kula.activeSelf);
		go.transform.position = new Vector3(0, 2, 0);
		// The shooter is moved to y 2 first, so the sparks at y 2 show they spawn on it; a body
		// made with 10 kills it and the blast copy sits on its position.
		Trigger(s, Cialo("Bomba", 10));
		Assert.False(go.activeSelf);
		Assert.True(Klon("Wybuch").transform.position == go.transform.position);
		Assert.Equal(2, Klon("Iskry").transform.position.y);
		Assert.Equal("1", s.HitBonus[0].GetComponent<UILabel>().text);
	}

	[Fact]
	public void BonusPopupScoresFollowsPointHides()
	{
		bonusP p = Popup();
		Org.EcxNal = 5;
		p.gameObject.SetActive(true);
		// With EcxNal at 5 and a value of 1.5, one frame later the score is 20, the label shows 5
		// and the pitch is 3; the popup is hidden after 2 s.
		p.SendMessage("D", 1.5f);
		Host.Frame();
		Assert.Equal(20, Org.destrScore);
		Assert.Equal("5", p.numerL.text);
		Assert.Equal(3, Org.AsourceB.audio.pitch, 4);
		Assert.True(p.transform.position == new Vector3(100.04f, 0.3f, 0) && p.animation.isPlaying);
		Host.Run(2);
		Assert.False(p.gameObject.activeSelf);
	}

	[Fact]
	public void Mission2SavedOnSixthPopupThenNotCounted()
	{
		Achiv.instance.WylosowaneMis = new[] { 2 };
		org.Mision2 = 5;
		bonusP p = Popup();
		p.gameObject.SetActive(true);
		// Two popups move Mision2 from 5 only to 6 and save entry 2 of the 36 mission flags; the
		// second is not counted.
		p.SendMessage("D", 0f);
		p.SendMessage("D", 0f);
		Assert.Equal(6, org.Mision2);
		Assert.True(Load.LoadBoolArray("MisjeDoOsiag", 36)[2]);
	}

	[Fact]
	public void AtomBlastGrowsLightsFadeAndItGoes()
	{
		GameObject go = Obiekt("Atom");
		bombaAtom b = go.AddComponent<bombaAtom>();
		b.Swiatelko = Obiekt("L1", 0, go).AddComponent<tk2dSprite>();
		b.swiatelko2 = Obiekt("L2", 0, go).AddComponent<tk2dSprite>();
		// At 0.6 s the blast is at scale 2, its lights at 4 and 5 with the second fully faded; by
		// 1.6 s the object is destroyed.
		Host.Run(0.6f);
		Assert.True(go.transform.localScale == Vector3.one * 2 && b.Swiatelko.scale == Vector3.one * 4 && b.swiatelko2.scale == Vector3.one * 5);
		Assert.Equal(0, b.swiatelko2.color.a);
		Host.Run(1);
		Assert.True(go == null);
	}

	[Fact]
	public void BlastsScrapLayers8And17HitLayer16SwitchOff30()
	{
		bombaAtom a = Obiekt("Atom").AddComponent<bombaAtom>();
		a.Swiatelko = a.swiatelko2 = a.gameObject.AddComponent<tk2dSprite>();
		KulaPralka k = Obiekt("Pralka").AddComponent<KulaPralka>();
		k.trail = k.gameObject.AddComponent<TrailRenderer>();
		Collider c8 = Cialo("Krzeslo", 8, new Vector3(1, 1, 0)), c30 = Cialo("Atom", 30), c17 = Cialo("Lampa", 17), c16 = Cialo("Wrog", 16);
		Obiekt("Noga", 0, c8.gameObject);
		c16.gameObject.AddComponent<EnemyNew>();
		// The atom blast leaves "Skrawki" at the chair's (1, 1, 0) and turns off the chair, its
		// child and the body made with 30.
		Trigger(a, c8); Trigger(a, c30);
		Host.Frame();
		Assert.True(GameObject.Find("Skrawki").transform.position == new Vector3(1, 1, 0));
		Assert.False(c8.gameObject.activeSelf || c8.transform.GetChild(0).gameObject.activeSelf || c30.gameObject.activeSelf);
		Trigger(k, c17); Trigger(k, c16);
		Host.Frame();
		Assert.False(c17.gameObject.activeSelf || c16.gameObject.activeSelf);
		Assert.True(k == null);
	}

	[Fact]
	public void MetalBombBlowsUpOnTheFifthHit()
	{
		GameObject go = Obiekt("Bomba");
		Vector3 p = go.transform.position = new Vector3(3, 1, 0);
		bombaMetal m = go.AddComponent<bombaMetal>();
		(m.Dym = Obiekt("Dym", 0, go)).SetActive(false);
		m.BombaMet = Host.Asset("Szczatki"); m.partikleBoom = Host.Asset("Ogien");
		m.AusioSSs = new AudioClip(); m.AudiBoom = new AudioClip();
		// Smoke stays hidden through the first four collisions and appears with the hiss clip on
		// the fifth.
		for (int i = 0; i < 5; i++)
		{
			Assert.False(m.Dym.activeSelf);
			go.SendMessage("OnCollisionEnter", new Collision(Obiekt("P")));
		}
		Assert.True(m.Dym.activeSelf && Org.Asource1.audio.clip == m.AusioSSs);
		// After 3.06 s the bomb is gone, the boom clip is set, the camera holder has moved, and
		// the shared blast restarts at the bomb's position with power 1000.
		Host.Run(3.06f);
		Assert.True(go == null && Org.Asource1.audio.clip == m.AudiBoom && Org.kontKam.transform.position != Vector3.zero);
		Assert.True(Org.BombCosObj.transform.position == p && org.BombCosObjS.start && org.BombCosObjS.moc == 1000);
		Assert.True(Klon("Szczatki").transform.position == p && Klon("Ogien") != null);
	}

	[Fact]
	public void Layer21LightsMetalBombOnceMissions17And28CountApart()
	{
		Achiv.instance.WylosowaneMis = new[] { 17, 28 };
		org.Mision17 = 4;
		org.Mision28 = 7;
		bombaMetal m = Obiekt("Bomba").AddComponent<bombaMetal>();
		m.Dym = Obiekt("Dym");
		Collider kula = Cialo("Kula", 21);
		// Two contacts from one body made with 21 plus one collision leave liczbKoliz at 5; both
		// mission counters rise by one, yet only 28's flag is set.
		Trigger(m, kula);
		Trigger(m, kula);
		m.SendMessage("OnCollisionEnter", new Collision(Obiekt("P")));
		Assert.Equal(5, m.liczbKoliz);
		Assert.True(org.Mision17 == 5 && org.Mision28 == 8);
		Assert.True(!Achiv.instance.MisjeDoOsiag[17] && Achiv.instance.MisjeDoOsiag[28]);
	}

	[Fact]
	public void WasherBallFliesSwingsAndBecomesABomb()
	{
		GameObject go = Obiekt("Kula");
		KulaPralka k = go.AddComponent<KulaPralka>();
		k.trail = go.AddComponent<TrailRenderer>();
		k.bomba = Host.Asset("BombaP");
		k.directionR = true;
		// Heading right for 0.5 s, the ball is near x 2 with trail time 0.5 and y off 0; by 1.1 s
		// it is destroyed and the bomb copy lies between x 3 and 3.3.
		Host.Run(0.5f);
		Assert.Equal(0.5f, k.trail.time, 2);
		Assert.InRange(go.transform.position.x, 1.9f, 2.1f);
		Assert.NotEqual(0, go.transform.position.y);
		Host.Run(0.6f);
		Assert.True(go == null);
		Assert.InRange(Klon("BombaP").transform.position.x, 3, 3.3f);
	}
}
