/*
 * Runs a touch-driven jet character that moves along x, turns at walls and at fixed x limits, and
 * while touched hovers and fires pooled projectiles as it burns Fuel. Start takes over from the
 * object held in Org.instance.PlayerWgrze, claims EasyTouch input and the camera target, and
 * builds a fuel bar. Update moves the body and probes the ground, and FixedUpdate checks the sides
 * and applies vertical forces. Swipes call DotykTrue, which starts the Strzelaj loop, and touch-up
 * calls DotykFalse. When fuel runs low or a "Wo" trigger is hit, SpamujYou spawns
 * Org.instance.Player in its place, returns input and camera, and destroys this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class JetPuck : MonoBehaviour
{
	public bool wlaczony ;
	 public Transform trans;

	public bool prawo ;
	public bool lewo;
	/// <summary>
	/// Filled by RecalcBounds; the side and foot probe lengths are fractions of these two values.
	/// </summary>
	private float mCharacterHeight; // the height of the character
	private float mCharacterWidth;// the width of the character
	public float speed= 2;

	private bool stopa2Kol ;
	private bool stopa1Kol ;
	 public bool mOnGround;	// Specify if the character is on the ground
	private Vector3 bottomCenter;
	
	
	public LayerMask maska;
	public float gravityMultiplier=1;
	
	 public bool dotyk;
	private bool strzela;
	 public bool zasieg;
	
	 public GameObject PocsikPref;
	 public GameObject[] PociskiObj = new GameObject[5];
	 public PociskJuetPuck[] PociskiSkr = new PociskJuetPuck[5];
	 public int PociskId;
	
	 /// <summary>
	 /// Seconds between Strzelaj ticks; each tick also burns 0.005 Fuel.
	 /// </summary>
	 public float Czesttli = 0.1f;
	private bool laduje;
	 public bool naladowany;
	
	 public bool blokada;
	
	 public Transform KontPlayTr;
	 public GameObject KontPlayer;
	 public Transform Lufa;
	
	
	[System.NonSerialized]
	 public static JetPuck instance ;
	 public float distanceS;
	
	 /// <summary>
	 /// While thrusting below hover height, vertical velocity is scaled by spwolninie and sila is
	 /// added as upward acceleration each physics step.
	 /// </summary>
	 public float spwolninie = 0.99f;
	 public float sila = 10;
	
	 public ParticleSystem Dym;
	 public GameObject ogien;
	
	 public AudioClip audioGas ;
	
	 public Vector2 pozPalca ;
	 public Vector2 Oldpalec;
	
	 public GameObject para ;
	
	 public GameObject PrelObj;
	 public Transform Panel;
	 public GameObject PrelObjWczyt;
	 public UISlider PrelPasek;
	 /// <summary>
	 /// Range 0 to 1, mirrored on PrelPasek; Start sets 0.5 or 1.
	 /// </summary>
	 public float Fuel= 0.5f;
	
	 public AudioClip  ChlipAudio;
	
	
	public virtual void  Start (){
		instance = this;
		trans = transform;

		
		
		// The replaced object is destroyed before this one takes touch input and the camera
		// target.
		Destroy(Org.instance.PlayerWgrze);
		
		
		
		EasyTouch.SetOtherReceiverObject (gameObject);
		
		

		Org.instance.KamSkr.targetTrans = trans;
		iTween.MoveTo(Org.instance.kam00 , iTween.Hash("y" , 2, "islocal", true, "time" , 5, "easetype" , "easeInOutQuad"));
		
		StartCoroutine( Petla() );
		RecalcBounds ();
		
		prawo = true;
		ObrocWprawo();
		// Thrust effects start off; DotykTrue and DotykFalse toggle them, using ogien's active
		// state as the switch.
		Dym.particleSystem.enableEmission = false;
		this.ogien.SetActive(false);
		
		
		
		audioGas = (AudioClip)Resources.Load("gass", typeof(AudioClip));
		para = (GameObject)Resources.Load("JetPuck/Para", typeof(GameObject));
		
		
		
		
		audio.clip = audioGas;
		audio.loop = true;
		
		
		
		PrelObj = (GameObject)Resources.Load("JetPuck/ProgressJet", typeof(GameObject));
		Panel = GameObject.Find("PanelSrodekG").transform;
		PrelObjWczyt = (GameObject)Instantiate(PrelObj , Panel.position , Panel.rotation);
		Org.instance.prelJetPuck = PrelObjWczyt ;
		Org.instance.JetPuckObj = gameObject ;
		
		
		
		// The bar is parented to PanelSrodekG at unit scale, then slides from local (-78,0) to y
		// -84 over one second.
		PrelObjWczyt.transform.parent = Panel ;
		PrelObjWczyt.transform.localScale = Vector3.one;
		PrelObjWczyt.transform.localPosition = new Vector3(-78,0,0);
		
		iTween.MoveTo(PrelObjWczyt , iTween.Hash("y" , -84, "islocal", true, "time" , 1, "easetype" , "easeInOutQuad"));
		
		PrelPasek = (UISlider)PrelObjWczyt.GetComponent(typeof(UISlider));
		
		Org.SoundPokol(ChlipAudio);
		
		
		
		// At 0.005 per tick and a 0.15 cut-off, 0.5 fuel gives about 70 ticks (7 s at Czesttli
		// 0.1), while 1 gives about 170 ticks (17 s).
		if(!Org.instance.ExtraJetPuck)
			Fuel = 0.5f ;
		else
		{
			Fuel = 1 ;
			Org.instance.JetBulUzyty = true;
		}
		
	}
	
	
	
	
	
	public virtual void  Update (){
		
		Move();
		UpdateGroundInfo();
		
		
		
		
		// ograniczenie biegunia x 
		
		float Xp = trans.position.x ;
		// Past 1.7 while moving +x (lewo) the character turns. If it is already heading -x and
		// still past 2, it is snapped back, so x 2.05 becomes 1.6. The left side mirrors this with
		// -1.9, -2.2 and -1.8.
		if(Xp > 1.7F)
		{
			if(lewo == true)
			{
				ObrocWprawo();
			}else{
				if(Xp > 2)
				{
					Vector3 Posn = trans.position;
					Posn.x = 1.6f;
					trans.position = Posn;
					ObrocWprawo();
				}
			}
			
		}
		
		if(Xp < -1.9F)
		{
			if(prawo == true)
			{
				ObrocWlewo();
			}else{
				if(Xp < -2.2F)
				{
					Vector3 Posn = trans.position;
					Posn.x = -1.8f;
					trans.position = Posn;
					ObrocWlewo();
				}
			}
			
		}
		
	}
	
	
	public virtual IEnumerator  Petla (){
		wlaczony = true ;
		
		while(wlaczony)
		{
			// Publishes the position every frame until SpamujYou clears wlaczony.
			Org.PozYou =	trans.position;
			yield return null;
		}
	}
	
	
	public virtual void  FixedUpdate (){
		
		NaBoki();
		GetBottomCenter();
		ApplyGravity();
		
		
	}
	
	public virtual void  Move (){
		
		// prawo sets velocity x to -speed and lewo sets it to +speed. Only x is overwritten, so
		// thrust and gravity keep y, and if both flags are equal velocity is left alone.
		if(lewo == false && prawo) // bieg normalny w prawo
		{
			Vector3 vel = rigidbody.velocity;
			vel.x = -speed;
			rigidbody.velocity = vel;
			
		}
		
		
		if( lewo && prawo == false ) // bieg w lewo
		{
			Vector3 vel = rigidbody.velocity;
			vel.x = speed;
			rigidbody.velocity = vel;
			
		}
		
		
		
	}
	
	public virtual void  ObrocWprawo (){
		
		prawo = true ;
		lewo = false ;

		// Only the y Euler angle of KontPlayTr changes: 180 here and 0 in ObrocWlewo, which
		// mirrors the model.
		Quaternion rot = KontPlayTr.localRotation;
		Vector3 euler = rot.eulerAngles;
		euler.y = 180;
		rot.eulerAngles = euler;	
		KontPlayTr.localRotation = rot;
		
		
		
		
	}
	
	public virtual void  ObrocWlewo (){		
		lewo = true ;
		prawo = false;

		Quaternion rot = KontPlayTr.localRotation;
		Vector3 euler = rot.eulerAngles;
		euler.y = 0;
		rot.eulerAngles = euler;	
		KontPlayTr.localRotation = rot;
	
		
		
	}
	
	public virtual void  NaBoki (){
		
	    // Probes reach 60% of the width, which is 0.144 with the 0.24 fallback. The casts use
	    // world ±x, and the Debug rays only draw. A hit on the +x side turns the character toward
	    // -x and a hit on -x turns it toward +x, except for colliders on the listed layers.
	    float dodatek = mCharacterWidth*0.6f ;
	    Vector3 rft = trans.TransformDirection(new Vector3(dodatek,0,0));
	    Vector3 lft = trans.TransformDirection(new Vector3(-dodatek,0,0));
       Debug.DrawRay (trans.position, rft, Color.green ,dodatek) ;
       Debug.DrawRay (trans.position, lft, Color.blue ,dodatek) ;
	
		
		
		RaycastHit hit = new RaycastHit();
	    if(Physics.Raycast(trans.position, new Vector3(1,0,0), out hit,dodatek ))
		{
			if(hit.collider.gameObject.layer != 14 && hit.collider.gameObject.layer != 10 && hit.collider.gameObject.layer != 11 &&
				hit.collider.gameObject.layer != 21   && hit.collider.gameObject.layer != 16  && hit.collider.gameObject.layer != 30 )
			{
				
				ObrocWprawo();
			}
			
			
			
		}
		
		if(Physics.Raycast(trans.position, new Vector3(-1,0,0), out hit,dodatek ))
		{
			if(hit.collider.gameObject.layer != 14  && hit.collider.gameObject.layer != 10 && hit.collider.gameObject.layer != 11 &&
				hit.collider.gameObject.layer != 21  && hit.collider.gameObject.layer != 16   && hit.collider.gameObject.layer != 30  )
			{
				
				ObrocWlewo();
			}
			
			
			
				
		}
		
		
		
		
		
		
	}
	 public virtual void  UpdateGroundInfo (){
		// When untouched, two feet 10% of the width apart, raised 20% of the height, cast 0.1
		// down. With 0.24 bounds they start 0.048 above bottomCenter and reach 0.052 below it.
		// bottomCenter comes from the last FixedUpdate.
		if(dotyk == false)
		{
		// stopa 1
	    float dist = mCharacterHeight*0.2f;
	 
	    float mCharacterWidthNN = mCharacterWidth*0.1f;
	    Vector3 footLeft = bottomCenter + (Vector3.right * mCharacterWidthNN + Vector3.up * (dist));
	    Vector3 footRight = bottomCenter + (Vector3.left * mCharacterWidthNN + Vector3.up * (dist));
	    Vector3 down = Vector3.down;
	    Debug.DrawRay(footLeft, new Vector3(0,-0.1f,0),Color.green ,0.01F);
	   
		Debug.DrawRay(footRight, new Vector3(0,-0.1f,0),Color.blue ,dist);
	 
	    if(Physics.Raycast(footLeft, down,0.1f , maska)) // stopa 1
			stopa1Kol = true;
		else
			stopa1Kol = false;
	
		
	    if(Physics.Raycast(footRight, down, 0.1f ,maska)) // stopa 2
			stopa2Kol = true;
		else
			stopa2Kol = false;
		
		
		if(stopa1Kol || stopa2Kol)
		{
			mOnGround = true;
			// CrossFade is reissued every frame while grounded.
			KontPlayer.animation.CrossFade("JetRun" , 0.1f);
		}else
			mOnGround = false ;
		
		}else{
			
	    	// While touched, only the ground distance within 1.4 is measured. zasieg feeds
	    	// ApplyGravity, and mOnGround is left for ApplyGravity to clear.
	    	RaycastHit hit = new RaycastHit();
	    	Debug.DrawRay(bottomCenter, new Vector3(0,-1,0),Color.green ,0.01F);
	 
	   		 if(Physics.Raycast(bottomCenter, Vector3.down,out hit ,1.4f , maska)) // disntans do ziemi
			{
				distanceS = hit.distance ;
				zasieg = true;
				
			}else
				zasieg = false;
				
			
		}
	
	}
	
	 public virtual void  GetBottomCenter (){
	
	 // A fixed 0.13 offset below the pivot, not derived from the bounds.
	 bottomCenter = new Vector3(trans.position.x , trans.position.y - 0.13f , trans.position.z);
	
	}
	 public virtual void  RecalcBounds (){
		// Falls back to 0.24 when the bounds report zero width.
		if(collider.bounds.size.x > 0)
		{
			mCharacterHeight = collider.bounds.size.y;
			mCharacterWidth = collider.bounds.size.x;
		}else{
			mCharacterHeight = 0.24f;
			mCharacterWidth = 0.24f;
			
		}
		
	}
	
	
	 public virtual void  ApplyGravity (){
		
		// An untouched body in the air gets gravity times gravityMultiplier as extra acceleration.
		// A grounded non-kinematic body has its y velocity zeroed.
		if(mOnGround == false && dotyk == false)
		{
			rigidbody.AddForce(Physics.gravity * gravityMultiplier,ForceMode.Acceleration );
			
		}else
			if(mOnGround)
		{
			
			if(rigidbody.isKinematic == false)
			{
				Vector3 vel = rigidbody.velocity;
					vel.y = 0;
					rigidbody.velocity = vel;
				
			}
			
		}
		
		
		
		
		if(dotyk)
		{
			
			
			
			
			// Hovers around podlogaY+1.2. Below it, y velocity is damped and sila pushes up; above
			// it, velocity is damped by 0.95 and a fifth of gravity pulls down. The returns mean
			// the zasieg check runs only at exactly that height. With podlogaY 0, y 1.0 gets
			// pushed up.
			if(Org.instance.podlogaY+1.2f >  trans.position.y )
			{
				mOnGround = false;
				
				Vector3 vel = rigidbody.velocity;
				vel.y *= spwolninie;
				rigidbody.velocity = vel;
				
				rigidbody.AddForce(new Vector3(0,sila,0),ForceMode.Acceleration );
				return;
			}
			
			
			
			if( Org.instance.podlogaY+1.2f < trans.position.y )
			{
				Vector3 vel = rigidbody.velocity;
				vel.y *= 0.95f;
				rigidbody.velocity = vel;
				
				rigidbody.AddForce(Physics.gravity * (gravityMultiplier*0.2f) ,ForceMode.Acceleration );
				return;
			}
			
			
			
			if(zasieg == false)
			{
				
				
				rigidbody.AddForce(Physics.gravity * (gravityMultiplier*0.5f) ,ForceMode.Acceleration );
				
			}
			
			
			
		}
		
	}
	 public virtual IEnumerator  Strzelaj (){
		strzela = true;
		
		KontPlayer.animation.CrossFade("wGore" , 0.1f);
		KontPlayer.animation.CrossFadeQueued("Leci" , 0.3f);
		
		while(dotyk)
		{
			
			// The first five ticks instantiate bullets. After that naladowany is set and indices
			// cycle 0 to 4, starting from 0 because PociskId is 5 when the pool fills. A reused
			// bullet is reactivated at the muzzle and restarted with Odliczaj.
			if(PociskId < PociskiObj.Length && naladowany == false)
			{
				PociskiObj[PociskId] =  (GameObject)Instantiate(PocsikPref , Lufa.position , Lufa.rotation);
				PociskiSkr[PociskId] = ( PociskJuetPuck)PociskiObj[PociskId].GetComponent(typeof(PociskJuetPuck));
				PociskId++;
				
				if(PociskId == 5)
				naladowany = true ;
				
				
			}else
				if(naladowany)
			{
				
					if(PociskId < 4 )
						PociskId++;
					else
						PociskId = 0 ;
					
					PociskiObj[PociskId].SetActive(true);
					PociskiObj[PociskId].transform.position = Lufa.position ;
					PociskiObj[PociskId].transform.rotation = Lufa.rotation ;
					
					PociskiSkr[PociskId].Odliczaj();
				
				
				
			}
			
			
		
		Fuel -= 0.005f;
		// At or below 0.15, control passes back through SpamujYou.
		if(Fuel > 0.15F)
			PrelPasek.sliderValue = Fuel ;
		else
			SpamujYou();
		
		
		
		yield return new WaitForSeconds(Czesttli);
		}
		strzela = false;
		
	}
	
	public virtual void  On_Swipe (Gesture gesture){
		
		 DotykTrue();
		
		// Swipe turns apply only when vertical speed is within ±0.1.
		if(rigidbody.velocity.y < 0.1f && rigidbody.velocity.y > -0.1f)
		{
			if( gesture.swipe == EasyTouch.SwipeType.Left)
			{
				StartCoroutine(Opoznienie());
				ObrocWprawo();
				
			}else if( gesture.swipe == EasyTouch.SwipeType.Right )
			{
				StartCoroutine(Opoznienie());
				ObrocWlewo();
					
			}
		}
		
			
			pozPalca = gesture.position;
		// Oldpalec updates only outside the 0.4 s window that Opoznienie holds blokada for.
		if(blokada == false )
		{	
			
			Oldpalec = gesture.position;
			StartCoroutine(Opoznienie());	
			
		}
		
	}
	
	
	public virtual void  On_TouchUp (Gesture gesture){
		 DotykFalse();
	}
	 
	 public virtual void  On_SwipeEnd (Gesture gesture){
		
	}
	
	
	public virtual void  DotykFalse (){
		
		
		dotyk = false ;
		// The ogien active state doubles as the "thrusting" flag; a Strzelaj loop still waiting
		// out its interval goes on after a quick new press, so only one loop runs.
		if(ogien.activeSelf)
		{
			Dym.particleSystem.enableEmission = false;
			this.ogien.SetActive(false);
			audio.Stop();
		}
		
		
		
	}
	
	
	public virtual void  DotykTrue (){
		dotyk = true ;
		
		if(ogien.activeSelf == false)
		{
			// Starts the loop only if none is running.
			if(!strzela)
				StartCoroutine(Strzelaj());
			Dym.particleSystem.enableEmission = true;
			this.ogien.SetActive(true);
			audio.Play();
		}
		
		
	}
	
	
	 public virtual IEnumerator  Opoznienie (){
		
		blokada = true;
		yield return new WaitForSeconds(0.4f);
		
		
		blokada = false;
	}
	 
	 public virtual void  SpamujYou (){
		
		// Stops Petla and makes OnTriggerEnter ignore further "Wo" hits.
		wlaczony = false ;
		
		Instantiate(para , new Vector3(trans.position.x ,trans.position.y , -0.5F) , trans.rotation );
		
		 // The new object is placed at this x and y with z 0. Org references, the camera and the
		 // touch receiver are all repointed before this object and its bar are destroyed.
		 GameObject nowyPlayer = (GameObject)Instantiate(Org.instance.Player , new Vector3(transform.position.x , transform.position.y , 0) , transform.rotation );
		
		 
		 Org.instance.PlayerWgrze = nowyPlayer ;
		 
		 Org.instance.PlayerInG = nowyPlayer.transform ;
		 
		 Org.instance.touch.Player = ( You)nowyPlayer.GetComponent(typeof( You));
		 
		 
		 
		Org.instance.KamSkr.targetTrans = nowyPlayer.transform ;
		nowyPlayer.SendMessage("Odradzanie2");
		
		
		
		
		
		
		Org.instance.TouchObj.SetActive(true);
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		
		
		 
		 Destroy(PrelObjWczyt);
		
		Destroy(gameObject);
		Resources.UnloadAsset( Org.instance.ObslMenuS.MaterialJetPuckInt.mainTexture);
		
	}
	
	
	 public virtual void  OnTriggerEnter ( Collider other   ){
		
		
		// wlaczony keeps a second trigger from respawning twice.
		if(other.gameObject.tag == "Wo" && wlaczony)
		{
			SpamujYou();
		}
		
	}
}
