/*
 * A breakable physics prop that breaks either from one hard impact or after too many weaker ones.
 * While it is on screen, SprVeloc samples its velocity every half second. Collisions and triggers
 * on chosen layers turn that sample into an impact strength through PrzeliImpact. A strong impact
 * calls Dostalem at once; a medium one adds a hit, darkens the sprite and runs
 * LiczbaKolLiczbaWytrz to check the hit limit. Dostalem spawns debris, coins and optional blasts
 * through the static Org object, plays a break sound and destroys the object. Reset restores the
 * pose captured in Awake along with the physics state and counters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KrowkaBanka : MonoBehaviour
{
	public LozkoUfo LozkoUfoSkr;
	public float SilaWytrzymImpaktu;
	/// <summary>
	/// Impact above twice this value (4) breaks the prop at once; impact above a quarter of it
	/// (0.5) counts as a hit.
	/// </summary>
	private float silaRozbicia = 2;
	public float iloscMonet = 1;
	public Transform trans;
	public bool widzialny;
	/// <summary>
	/// Id of the newest SprVeloc loop; an older loop sees a different number and ends, so only one
	/// loop samples at a time.
	/// </summary>
	private int nrPetli;
	public Vector3 oldVelocity;
	public Vector3 NewVelocity;
	public Rigidbody myRig;
	public float imapktSila;
	public float liczbaKolizji;
	public float liczbaKolWytrzym = 3;
	public float liczbaKolWPocz;
	public tk2dSprite Sprite;
	public GameObject HitFlash;
	public bool opoznienie;
	public bool ifTv;
	public bool ifGaz;
	public bool ifLodowka;
	public bool ifPralka;
	public bool ifTvKill;
	public GameObject PartTvKill;
	public GameObject bombA;
	public bombCos bombCosS;
	public GameObject Czastka1;
	public GameObject Czastka2;
	public float tvZapalnik = 1;
	public bool reset;
	public Vector3 pozStart;
	public Quaternion rotStart;
	public bool opz;
	public Color myColor;
	public GameObject boomLod;
	public AudioClip audioBreak;
	public Transform myParent;
	public wLocieKill WlocieSkr;
	public int skrId;
	public bool petlaRozp;
	public bool NieRozwPodlogi;
	
	public virtual void  Awake ()
	{
		trans = gameObject.transform;
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		HitFlash.SetActive(false);
		// Keeps the starting hit limit, because layer 10 triggers lower liczbaKolWytrzym and Reset
		// puts it back.
		liczbaKolWPocz = liczbaKolWytrzym;
	}
	
	public virtual void  Start ()
	{
		myRig = gameObject.rigidbody;
		HitFlash.SetActive(false);
		liczbaKolizji = 0;
		myRig.velocity = Vector3.zero;
		myRig.sleepAngularVelocity = 0;
	}
	
	public virtual void  Reset ()
	{
		rigidbody.isKinematic = false;
		trans.rotation = rotStart;
		trans.localPosition = pozStart;
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		liczbaKolizji = 0;
		NewVelocity = Vector3.zero;
		tvZapalnik = 1;
		imapktSila = 0;
		Sprite.color = myColor;
		liczbaKolWytrzym = liczbaKolWPocz;
		opz = false;
		gameObject.transform.parent = myParent;
	}
	
	public virtual void  Update ()
	{
	}
	
	/// <summary>
	/// Breaks the prop once the count passes the limit; with a limit of 3, that is the fourth
	/// counted hit. For a TV that is visible and one hit short of the limit, tvZapalnik runs down
	/// by 0.5 per second, one step per frame. petlaRozp is set inside that loop, so later calls
	/// skip the countdown. The fuse returns to 1 only after the loop ends at or below zero.
	/// </summary>
	public virtual IEnumerator LiczbaKolLiczbaWytrz ()
	{
		if (liczbaKolizji > liczbaKolWytrzym)
		{
			Dostalem();
			liczbaKolizji = 0;
		}
		if (!petlaRozp)
		{
			while (widzialny && (ifTv && liczbaKolizji + 1 == liczbaKolWytrzym))
			{
				tvZapalnik -= 0.5f * Time.deltaTime;
				petlaRozp = true;
				yield return null;
			}
		}
		if (!(tvZapalnik > 0))
			tvZapalnik = 1;
	}
	
	/// <summary>
	/// Samples velocity every half second, so NewVelocity holds the sample before the latest one,
	/// or zero when nearly still; stops when off screen, or when a newer loop starts.
	/// </summary>
	public virtual IEnumerator SprVeloc ()
	{
		int nr = ++nrPetli;
		widzialny = true;
		while (widzialny && nr == nrPetli)
		{
			if (rigidbody.velocity.magnitude > 0.1f)
			{
				NewVelocity = oldVelocity;
				oldVelocity = myRig.velocity;
			}
			else
			{
				NewVelocity = Vector3.zero;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public virtual void  PrzeliImpact (Vector3 contactNewVelocity)
	{
		// Adds the absolute x and y differences and subtracts the prop's toughness. For example,
		// NewVelocity (3,-2,0) against zero with toughness 1 gives 3+2-1=4: that is not above 4,
		// but above 0.5, so it counts as a hit.
		float diffX = NewVelocity.x - contactNewVelocity.x;
		diffX *= Mathf.Sign(diffX);
		float diffY = NewVelocity.y - contactNewVelocity.y;
		diffY *= Mathf.Sign(diffY);
		imapktSila = diffX + diffY - SilaWytrzymImpaktu;
	}
	
	public virtual IEnumerator OnCollisionEnter ( Collision other  )
	{
		// && binds tighter than ||: layers 17 and 8 count only when a velocity sample is stored,
		// while layer 19 counts whenever the other object has a rigidbody.
		if (other.gameObject.layer == 17 && NewVelocity != Vector3.zero || (other.gameObject.layer == 8 && NewVelocity != Vector3.zero || other.gameObject.rigidbody != null && other.gameObject.layer == 19))
		{
			PrzeliImpact(Vector3.zero);
			if (imapktSila > silaRozbicia * 2)
			{
				Dostalem();
			}
			else
			{
				if (imapktSila > silaRozbicia / 4)
				{
					liczbaKolizji += 1;
					StartCoroutine_Auto(LiczbaKolLiczbaWytrz());
					// Each counted hit takes 0.2 off each colour channel; Reset restores myColor.
					Sprite.color = new Color(Sprite.color.r - 0.2f, Sprite.color.g - 0.2f, Sprite.color.b - 0.2f, 1);
					if (SilaWytrzymImpaktu >= 5)
					{
						// Only props with toughness 5 or more flash, and the flash lasts 0.05 s.
						HitFlash.SetActive(true);
						yield return new WaitForSeconds(0.05f);
						HitFlash.SetActive(false);
					}
				}
			}
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.layer == 10)
		{
			// A layer 10 trigger lowers the hit limit instead of raising the count, then the other
			// object is switched off.
			liczbaKolWytrzym -= 1;
			StartCoroutine_Auto(LiczbaKolLiczbaWytrz());
			Sprite.color = new Color(Sprite.color.r - 0.2f, Sprite.color.g - 0.2f, Sprite.color.b - 0.2f, 1);
			HitFlash.SetActive(true);
			if (NieRozwPodlogi)
			{
				HitFlash.SetActive(false);
				Org.instance.YouSkr.BedzieBoom = false;
			}
			other.gameObject.SetActive(false);
		}
		else
		{
			if (other.gameObject.layer == 20)
			{
				Dostalem();
			}
			else
			{
				// A layer 16 trigger counts only when a velocity sample is stored and the prop is
				// not a TV kill. A strong impact breaks both objects; a medium one breaks only the
				// other object.
				if (other.gameObject.layer == 16 && NewVelocity != Vector3.zero && !ifTvKill)
				{
					PrzeliImpact(Vector3.zero);
					StartCoroutine_Auto(LiczbaKolLiczbaWytrz());
					if (imapktSila > silaRozbicia * 2)
					{
						Dostalem();
						if (other.gameObject != null)
							other.gameObject.SendMessage("Dostalem");
					}
					else
					{
						if (imapktSila > silaRozbicia / 4)
						{
							other.gameObject.SendMessage("Dostalem");
							print("zabijamEnemyMeblem");
						}
					}
				}
			}
		}
	}
	
	public virtual void  Dostalem ()
	{
		liczbaKolizji = 0;
		HitFlash.SetActive(false);
		if (!ifTvKill)
		{
			Org.instance.skrCos[skrId].Rozbity(trans.position);
		}
		else
		{
			Instantiate(PartTvKill, trans.position, trans.rotation);
		}
		if (iloscMonet == 1)
		{
			// Moves the shared coin index forward and wraps it to 0 after the last slot. With 5
			// containers, index 4 becomes 0.
			if (Org.IDMMonKont >= Org.MonKont1.Length - 1)
			{
				Org.IDMMonKont = 0;
			}
			else
			{
				Org.IDMMonKont += 1;
			}
			Org.MonKont1[(int)Org.IDMMonKont].SendMessage("Rozbij", trans.position);
		}
		else
		{
			if (iloscMonet == 3)
			{
				Org.MonKont3[(int)Org.IDMMonKont3].SendMessage("Rozbij", trans.position);
				Org.monKont3F();
			}
			else
			{
				if (iloscMonet == 6)
				{
					Org.SejfPoz = gameObject.transform.position;
					Org.monKontF();
				}
			}
		}
		if (ifTv)
		{
			// The shared bomb object is switched off, moved here and switched on again before its
			// start flag is set.
			Org.TvKount++;
			Org.BombCosObj.SetActive(false);
			Org.BombCosObj.transform.position = trans.position;
			Org.BombCosObj.SetActive(true);
			bombCosS = (bombCos) Org.BombCosObj.GetComponent(typeof(bombCos));
			bombCosS.start = true;
			Org.Boom3size = 1.5f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if (ifGaz)
		{
			Org.Boom3size = 2;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if (ifLodowka)
		{
			Instantiate(boomLod, trans.position, trans.rotation);
		}
		// Unity destroys the object after the current frame, so the lines below still run.
		Destroy(gameObject);
		NewVelocity = Vector3.zero;
		if (audioBreak != null)
		{
			// Random.Range with ints excludes 4, so source is 1, 2 or 3.
			int source = Random.Range(1, 4);
			if (source == 1)
			{
				Org.Asource1.audio.clip = audioBreak;
				Org.Asource1.audio.Play();
			}
			else
			{
				if (source == 2)
				{
					Org.Asource2.audio.clip = audioBreak;
					Org.Asource2.audio.Play();
				}
				else
				{
					if (source == 3)
					{
						Org.Asource3.audio.clip = audioBreak;
						Org.Asource3.audio.Play();
					}
				}
			}
		}
		if (ifPralka)
		{
			Instantiate(Czastka1, trans.position, trans.rotation);
			Instantiate(Czastka2, trans.position, trans.rotation);
		}
	}
	
	public virtual void  OnBecameInvisible ()
	{
		// Clearing widzialny ends SprVeloc and the TV countdown. Clearing the sample stops layer 8
		// and 17 contacts from counting while the prop is off screen.
		widzialny = false;
		NewVelocity = Vector3.zero;
	}
	
	public virtual void  OnBecameVisible ()
	{
		// Starts sampling only after the prop was invisible; SprVeloc sets widzialny itself.
		if (!widzialny)
		{
			StartCoroutine_Auto(SprVeloc());
		}
	}
	
	public virtual void  Main (){}
}
