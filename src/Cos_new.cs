/*
 * Breakable furniture piece. While it is on screen, SprVeloc samples its velocity every half
 * second, and each qualifying collision or trigger turns the older sample into an impact value
 * through PrzeliImpact. Weak impacts are ignored or flash BoomObject. Medium ones add to
 * liczbaKolizji and darken the sprite, and LiczbaKolLiczbaWytrz breaks the piece once that count
 * passes liczbaKolWytrzym. Strong impacts break it at once. Dostalem does the breaking: debris,
 * coins, explosions, sound and mission progress through Org and Achiv, then it destroys the
 * object. Start retunes endurance by object name after one second, and Reset restores the starting
 * pose and state.
 */
using System.Collections.Generic;

[System.Serializable]
public class Cos_new : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip audioBreak;
    public float SilaWytrzymImpaktu;
    /// <summary>
    /// Breaking threshold: an impact above twice this (4) breaks the piece outright, and one above
    /// a quarter of it (0.5) counts as a hit.
    /// </summary>
    private float silaRozbicia = 2;
    public float iloscMonet = 1;
    public UnityEngine.Transform trans;
    public bool widzialny;
    /// <summary>
    /// Generation counter for SprVeloc; each new loop takes the next number, and any older loop
    /// exits when it sees a different value.
    /// </summary>
    private int nrPetli;
    public UnityEngine.Vector3 oldVelocity;
    /// <summary>
    /// Velocity one sample behind the latest; PrzeliImpact reads this, and zero here means the
    /// piece is treated as at rest.
    /// </summary>
    public UnityEngine.Vector3 NewVelocity;
    public UnityEngine.Rigidbody myRig;
    public float imapktSila;
    public float liczbaKolizji;
    /// <summary>
    /// Number of counted hits the piece survives; LiczbaKolLiczbaWytrz breaks it when liczbaKolizji
    /// goes above this.
    /// </summary>
    public float liczbaKolWytrzym = 3;
    /// <summary>
    /// Endurance captured in Awake, which Reset copies back.
    /// </summary>
    public float liczbaKolWPocz;
    public tk2dSprite Sprite;
    public UnityEngine.GameObject BoomObject;
    public bool opoznienie;
    public bool ifTv;
    public bool ifGaz;
    public bool ifLodowka;
    public bool ifPralka;
    public bool ifTvKill;
    public UnityEngine.GameObject PartTvKill;
    public UnityEngine.GameObject bombA;
    public bombCos bombCosS;
    public UnityEngine.GameObject Czastka1;
    public UnityEngine.GameObject Czastka2;
    public float tvZapalnik = 1;
    public bool reset;
    public UnityEngine.Vector3 pozStart;
    public UnityEngine.Quaternion rotStart;
    public bool opz;
    public UnityEngine.Color myColor;
    public UnityEngine.GameObject boomLod;
    public UnityEngine.Transform myParent;
    public wLocieKill WlocieSkr;
    public int skrId;
    public bool petlaRozp;
    public bool NieRozwPodlogi;
    /// <summary>
    /// How many times the low-impact branch in OnCollisionEnter may run over the object's lifetime.
    /// </summary>
    public int ilosRozwImpetu = 3;
    public int ImpetWytrzm = -2;
    /// <summary>
    /// Stays at -100 until Start finishes its one-second wait, so before then an impact would have
    /// to be at or below -100 to reach the low-impact branch.
    /// </summary>
    private int WytrzymImpetu = -100;
    private bool szafa;
    private bool zabEnemy;
    public virtual void Awake()
    {
        this.trans = this.gameObject.transform;
        this.pozStart = this.transform.localPosition;
        this.rotStart = this.transform.rotation;
        this.BoomObject.SetActive(false);
        this.liczbaKolWPocz = this.liczbaKolWytrzym;
    }
    /// <summary>
    /// Runs as a coroutine: the physics state is cleared at once, but the name-based tuning only
    /// applies after a one-second wait.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        this.myRig = this.gameObject.rigidbody;
        this.BoomObject.SetActive(false);
        this.liczbaKolizji = 0;
        this.myRig.velocity = UnityEngine.Vector3.zero;
        this.myRig.sleepAngularVelocity = 0;
        this.WytrzymImpetu = -100;
        yield return new UnityEngine.WaitForSeconds(1);
        // Example: an object named "CC_Sejf" survives 6 counted hits and gets low-impact threshold
        // 0; a name not listed keeps its inspector values.
        if (this.name == "CC_Stolek")
        {
            this.ImpetWytrzm = -4;
            this.liczbaKolWytrzym = 5;
        }
        else
        {
            if (this.name == "CC_pralka")
            {
                this.ImpetWytrzm = 0;
                this.liczbaKolWytrzym = 5;
            }
            else
            {
                if (this.name == "CC_Stol")
                {
                    this.ImpetWytrzm = -5;
                    this.liczbaKolWytrzym = 3;
                }
                else
                {
                    if (this.name == "CC_MalaSfka")
                    {
                        this.ImpetWytrzm = -3;
                    }
                    else
                    {
                        if (this.name == "CC_Sejf")
                        {
                            this.liczbaKolWytrzym = 6;
                            this.ImpetWytrzm = 0;
                        }
                        else
                        {
                            if (this.name == "CC_gaz")
                            {
                                this.liczbaKolWytrzym = 4;
                                this.ImpetWytrzm = 0;
                            }
                            else
                            {
                                if (this.name == "CC_duzaSzafka")
                                {
                                    this.szafa = true;
                                    this.liczbaKolWytrzym = 4;
                                    this.ImpetWytrzm = -2;
                                }
                                else
                                {
                                    if (this.name == "CC_TV1")
                                    {
                                        this.liczbaKolWytrzym = 4;
                                        this.ImpetWytrzm = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Only from here on does the tuned threshold take effect in OnCollisionEnter.
        this.WytrzymImpetu = this.ImpetWytrzm;
    }
    /// <summary>
    /// Puts the piece back where Awake found it, with zero motion, no counted hits, a full TV fuse,
    /// its stored colour and its original parent.
    /// </summary>
    public virtual void Reset()
    {
        this.gameObject.rigidbody.isKinematic = false;
        this.trans.rotation = this.rotStart;
        this.trans.localPosition = this.pozStart;
        this.gameObject.rigidbody.velocity = UnityEngine.Vector3.zero;
        this.gameObject.rigidbody.angularVelocity = UnityEngine.Vector3.zero;
        this.liczbaKolizji = 0;
        this.NewVelocity = UnityEngine.Vector3.zero;
        this.tvZapalnik = 1;
        this.imapktSila = 0;
        this.Sprite.color = this.myColor;
        this.liczbaKolWytrzym = this.liczbaKolWPocz;
        this.opz = false;
        this.gameObject.transform.parent = this.myParent;
    }
    public virtual void Update()
    {
    }
    public virtual System.Collections.IEnumerator LiczbaKolLiczbaWytrz()
    {
        // Example: with endurance 3, the fourth counted hit gets here with liczbaKolizji 4 > 3 and
        // breaks the piece.
        if (this.liczbaKolizji > this.liczbaKolWytrzym)
        {
            this.Dostalem();
            this.liczbaKolizji = 0;
        }
        // petlaRozp is set inside the loop and never cleared, so the fuse countdown can start at
        // most once per object.
        if (!this.petlaRozp)
        {
            // For a TV one hit short of breaking, burns the fuse at 0.5 per second each frame
            // while it stays visible; starting from 1, it takes two seconds to reach 0.
            while (this.widzialny && (this.ifTv && this.liczbaKolizji + 1 == this.liczbaKolWytrzym))
            {
                this.tvZapalnik -= 0.5f * UnityEngine.Time.deltaTime;
                this.petlaRozp = true;
                yield return null;
            }
        }
        // Checked only after the loop above ends, so the fuse goes back to 1 once it has reached
        // zero.
        if (this.tvZapalnik <= 0)
        {
            this.tvZapalnik = 1;
        }
    }
    public virtual System.Collections.IEnumerator SprVeloc()
    {
        // Claiming a new number makes any loop still waiting from an earlier appearance stop on
        // its next check.
        int nr = ++this.nrPetli;
        this.widzialny = true;
        while (this.widzialny && nr == this.nrPetli)
        {
            if (this.gameObject.rigidbody.velocity.magnitude > 0.1f)
            {
                // Shifting the samples leaves NewVelocity one half-second sample behind, so it
                // holds the motion from before a contact rather than the velocity after it.
                this.NewVelocity = this.oldVelocity;
                this.oldVelocity = this.myRig.velocity;
            }
            else
            {
                // Near rest the lagging value is cleared, which makes the layer 8, 17 and 16
                // checks ignore contacts; oldVelocity keeps its last value.
                this.NewVelocity = UnityEngine.Vector3.zero;
            }
            yield return new UnityEngine.WaitForSeconds(0.5f);
        }
    }
    public virtual void PrzeliImpact(UnityEngine.Vector3 contactNewVelocity)
    {
        // Multiplying by the sign gives an absolute value. Example: NewVelocity (3, -4, 0) against
        // zero with SilaWytrzymImpaktu 2 gives 3 + 4 - 2 = 5, which is above 4, so the piece
        // breaks; z is never considered.
        float diffX = this.NewVelocity.x - contactNewVelocity.x;
        diffX *= UnityEngine.Mathf.Sign(diffX);
        float diffY = this.NewVelocity.y - contactNewVelocity.y;
        diffY *= UnityEngine.Mathf.Sign(diffY);
        this.imapktSila = diffX + diffY - this.SilaWytrzymImpaktu;
    }
    public virtual System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision other)
    {
        // Reads as (layer 17 and moving) or (layer 8 and moving) or (layer 19 with a rigidbody);
        // the last case counts even when NewVelocity is zero.
        if (other.gameObject.layer == 17 && this.NewVelocity != UnityEngine.Vector3.zero || other.gameObject.layer == 8 && this.NewVelocity != UnityEngine.Vector3.zero || other.gameObject.rigidbody != null && other.gameObject.layer == 19)
        {
            this.PrzeliImpact(UnityEngine.Vector3.zero);
            // Low-impact branch: an impact at or below WytrzymImpetu counts a hit and flashes
            // BoomObject for 0.05 seconds while gravity is on, but only while ilosRozwImpetu lasts
            // and no flash is already showing.
            if (!(this.imapktSila > this.WytrzymImpetu) && !this.BoomObject.activeSelf && this.ilosRozwImpetu > 0)
            {
                this.ilosRozwImpetu--;
                if (this.rigidbody.useGravity)
                {
                    this.BoomObject.SetActive(true);
                }
                this.liczbaKolizji += 1;
                // The rest of this handler waits for this delay, so the threshold tests below read
                // imapktSila as it stands then; another collision in between may have recomputed
                // it.
                yield return new UnityEngine.WaitForSeconds(0.05f);
                this.BoomObject.SetActive(false);
            }
            if (this.imapktSila > this.silaRozbicia * 2)
            {
                this.Dostalem();
            }
            else
            {
                if (!(this.imapktSila <= this.silaRozbicia / 4))
                {
                    this.liczbaKolizji += 1;
                    // Counting alone does not break the piece; this check compares the new count
                    // with endurance.
                    this.StartCoroutine_Auto(this.LiczbaKolLiczbaWytrz());
                    // Each counted hit darkens every channel by 0.1 until red reaches 0.5 or
                    // below; Reset restores myColor.
                    if (!(this.Sprite.color.r <= 0.5f))
                    {
                        this.Sprite.color = new UnityEngine.Color(this.Sprite.color.r - 0.1f, this.Sprite.color.g - 0.1f, this.Sprite.color.b - 0.1f, 1);
                    }
                    // Only sturdy pieces, with SilaWytrzymImpaktu of 5 or more, flash on a medium
                    // hit.
                    if (this.SilaWytrzymImpaktu >= 5 && this.rigidbody.useGravity)
                    {
                        this.BoomObject.SetActive(true);
                        yield return new UnityEngine.WaitForSeconds(0.05f);
                        this.BoomObject.SetActive(false);
                    }
                }
            }
        }
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // A layer 10 trigger lowers endurance by one instead of adding a hit, so later hits break
        // the piece sooner, and the trigger object is deactivated.
        if (other.gameObject.layer == 10)
        {
            this.liczbaKolWytrzym -= 1;
            this.StartCoroutine_Auto(this.LiczbaKolLiczbaWytrz());
            if (!(this.Sprite.color.r <= 0.5f))
            {
                this.Sprite.color = new UnityEngine.Color(this.Sprite.color.r - 0.1f, this.Sprite.color.g - 0.1f, this.Sprite.color.b - 0.1f, 1);
            }
            if (this.rigidbody.useGravity)
            {
                this.BoomObject.SetActive(true);
            }
            if (this.NieRozwPodlogi)
            {
                this.BoomObject.SetActive(false);
                Org.instance.YouSkr.BedzieBoom = false;
            }
            // BoomObject always ends inactive here, whichever of the branches above ran.
            this.BoomObject.SetActive(false);
            other.gameObject.SetActive(false);
        }
        else
        {
            if (other.gameObject.layer == 20)
            {
                // Layer 20 breaks the piece with no impact test.
                this.Dostalem();
            }
            else
            {
                // Handles a moving piece touching layer 16; pieces marked ifTvKill skip this.
                if (other.gameObject.layer == 16 && this.NewVelocity != UnityEngine.Vector3.zero && !this.ifTvKill)
                {
                    this.PrzeliImpact(UnityEngine.Vector3.zero);
                    this.StartCoroutine_Auto(this.LiczbaKolLiczbaWytrz());
                    // A strong impact breaks both this piece and the other object, through that
                    // object's Dostalem message.
                    if (this.imapktSila > this.silaRozbicia * 2)
                    {
                        this.Dostalem();
                        if (other.gameObject != null)
                        {
                            other.gameObject.SendMessage("Dostalem");
                        }
                    }
                    else
                    {
                        // Otherwise, a piece falling faster than 0.1 downward kills the other
                        // object; zabEnemy is never cleared, so this happens once per piece.
                        if (!(this.rigidbody.velocity.y >= -0.1f) && !this.zabEnemy)
                        {
                            other.gameObject.SendMessage("Dostalem");
                            UnityEngine.MonoBehaviour.print("zabijamEnemyMeblem");
                            this.zabEnemy = true;
                        }
                    }
                }
            }
        }
    }
    public virtual void Dostalem()
    {
        if (this.szafa)
        {
            // The flag keeps Mision35 to one call even if mission 35 appears more than once among
            // the drawn missions.
            bool mission35Done = false;
            for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i += 1)
            {
                if (Achiv.instance.WylosowaneMis[i] == 35 && !Achiv.instance.MisjeDoOsiag[35] && !mission35Done)
                {
                    this.Mision35();
                    mission35Done = true;
                }
            }
        }
        this.liczbaKolizji = 0;
        this.BoomObject.SetActive(false);
        // Debris comes from the Org.instance.skrCos entry picked by skrId, or from a fresh
        // PartTvKill copy for TV-kill pieces.
        if (this.ifTvKill == false)
        {
            Org.instance.skrCos[this.skrId].Rozbity(this.trans.position);
        }
        else
        {
            UnityEngine.Object.Instantiate(this.PartTvKill, this.trans.position, this.trans.rotation);
        }
        // iloscMonet selects the coin source; values other than 1, 3 and 6 give no coins.
        if (this.iloscMonet == 1)
        {
            // Round-robin over the MonKont1 pool: the index advances before use and wraps to 0
            // after the last slot, so with 4 entries, 3 goes to 0.
            if (Org.IDMMonKont < Org.MonKont1.Length - 1)
            {
                Org.IDMMonKont += 1;
            }
            else
            {
                Org.IDMMonKont = 0;
            }
            Org.MonKont1[(int)Org.IDMMonKont].SendMessage("Rozbij", this.trans.position);
        }
        else
        {
            if (this.iloscMonet == 3)
            {
                Org.MonKont3[(int)Org.IDMMonKont3].SendMessage("Rozbij", this.trans.position);
                Org.monKont3F();
            }
            else
            {
                if (this.iloscMonet == 6)
                {
                    // The safe's position is stored in Org.SejfPoz before Org.monKontF is called.
                    Org.SejfPoz = this.transform.position;
                    Org.monKontF();
                    bool mission11Done = false;
                    for (int j = 0; j <= Achiv.instance.WylosowaneMis.Length - 1; j += 1)
                    {
                        if (Achiv.instance.WylosowaneMis[j] == 11 && !Achiv.instance.MisjeDoOsiag[11] && !mission11Done)
                        {
                            this.Mision11();
                            mission11Done = true;
                        }
                    }
                }
            }
        }
        if (this.ifTv)
        {
            // TvKount is raised before the mission loop so that Mision8 sees this TV in its count.
            Org.TvKount++;
            Org.instance.Mision22++;
            bool mission8Done = false;
            for (int k = 0; k <= Achiv.instance.WylosowaneMis.Length - 1; k += 1)
            {
                if (Achiv.instance.WylosowaneMis[k] == 8 && !Achiv.instance.MisjeDoOsiag[8] && !mission8Done)
                {
                    this.Mision8();
                    mission8Done = true;
                }
            }
            // Deactivating before moving and then reactivating restarts the shared bomb object at
            // this position.
            Org.BombCosObj.SetActive(false);
            Org.BombCosObj.transform.position = this.trans.position;
            Org.BombCosObj.SetActive(true);
            Org.instance.BombCosObjS.start = true;
            // A TV uses explosion size 1.5 and a gas piece below uses 2; a piece with both flags
            // triggers Boom3 twice.
            Org.Boom3size = 1.5f;
            Org.Boom3Poz = this.trans.position;
            Org.Boom3();
        }
        if (this.ifGaz)
        {
            Org.Boom3size = 2;
            Org.Boom3Poz = this.trans.position;
            Org.Boom3();
        }
        if (this.ifLodowka)
        {
            UnityEngine.Object.Instantiate(this.boomLod, this.trans.position, this.trans.rotation);
        }
        if (this.audioBreak != null)
        {
            // Random.Range with integers excludes the upper bound, so this picks 1, 2 or 3 and
            // with it one of the three shared sources.
            int source = UnityEngine.Random.Range(1, 4);
            if (source == 1)
            {
                Org.Asource1.audio.clip = this.audioBreak;
                Org.Asource1.audio.Play();
            }
            else
            {
                if (source == 2)
                {
                    Org.Asource2.audio.clip = this.audioBreak;
                    Org.Asource2.audio.Play();
                }
                else
                {
                    if (source == 3)
                    {
                        Org.Asource3.audio.clip = this.audioBreak;
                        Org.Asource3.audio.Play();
                    }
                }
            }
        }
        if (this.ifPralka)
        {
            UnityEngine.Object.Instantiate(this.Czastka1, this.trans.position, this.trans.rotation);
            UnityEngine.Object.Instantiate(this.Czastka2, this.trans.position, this.trans.rotation);
        }
        // Unity destroys the object at the end of the frame, so the line below still runs.
        UnityEngine.Object.Destroy(this.gameObject);
        this.NewVelocity = UnityEngine.Vector3.zero;
    }
    public virtual void Mision8()
    {
        // Once Org.TvKount, which counts every TV broken, reaches 10, mission 8 is unlocked and
        // the array is saved.
        if (Org.TvKount >= 10)
        {
            Achiv.instance.MisjeDoOsiag[8] = true;
            Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
        }
    }
    public virtual void Mision11()
    {
        // Counts safes broken while mission 11 is drawn and unfinished; the tenth unlocks and
        // saves it.
        Org.instance.Mision11++;
        if (Org.instance.Mision11 >= 10)
        {
            Achiv.instance.MisjeDoOsiag[11] = true;
            Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
        }
    }
    public virtual void Mision35()
    {
        // Counts only when slot 6 of WybranySPlayerObj is set.
        if (Org.instance.WybranySPlayerObj[6])
        {
            Org.instance.Mision35++;
            if (Org.instance.Mision35 >= 10)
            {
                Achiv.instance.MisjeDoOsiag[35] = true;
                Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
            }
        }
    }
    public virtual void OnBecameInvisible()
    {
        // Ends SprVeloc's loop at its next check and clears NewVelocity, so contacts that need
        // motion are ignored until the piece is seen again.
        this.widzialny = false;
        this.NewVelocity = UnityEngine.Vector3.zero;
    }
    /// <summary>
    /// The check keeps a second sampling loop from starting while one is already running; a loop
    /// still waiting from before the piece left the screen ends when the new one starts.
    /// </summary>
    public virtual void OnBecameVisible()
    {
        if (this.widzialny != true)
        {
            this.StartCoroutine_Auto(this.SprVeloc());
        }
    }
}
