/*
 * Turns the player into a rolling ball the first time a layer 13 object enters this trigger. On
 * that hit it plays AudioC, counts the third tutorial the first time, and keeps the player's
 * velocity if the rigidbody is not kinematic. It then starts KasynoSkr.CzasLicze and calls
 * ZaminiajPlayera. Start copies the audio source and the Org references from the static Org and
 * from KasynoSkr, so KasynoSkr must be assigned before Start runs. ZaminiajPlayera turns off the
 * player's You script and BoxCollider, turns on kulka, and sets up physics for a ball that moves
 * only in the XY plane.
 */
using UnityEngine;

public class wlacznikKulki : MonoBehaviour
{//####################################

	/// <summary>
	/// Set to true in ZaminiajPlayera and never cleared here, so the trigger acts at most once for
	/// this object.
	/// </summary>
	public bool wlaczony ;
	
	public You PalyerS;		
	public GameObject Player;
	
	public kulka kulaS;
	public Vector3 velocityMy;
	/// <summary>
	/// True when the player had dopalacz on at the moment of switching; this picks the starting
	/// push at the end of ZaminiajPlayera.
	/// </summary>
	public bool bylDop;
	
	public KasynoS KasynoSkr;
	public Org OrgSkr;
	public GameObject OrgObj;
	
	public GameObject ASourceB;
	public AudioClip AudioC;
//-------------------------START


	public void Start () 
	{
		ASourceB = Org.AsourceB;
		
		OrgSkr = KasynoSkr.OrgSkr;		
		OrgObj = KasynoSkr.OrgObj;		
	}//Start#####
//-------------------------UPDATE

	public void Update () 
	{

	}
	
//-------------------------TRIGGERENTER	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 13 && !wlaczony)
		{							
			if(Org.instance.YouSkr != null)	
			{
				if(OrgSkr.tut3Byl == 0)
					Tutorial3();
				
				ASourceB.audio.clip = AudioC;
				ASourceB.audio.pitch = 1.4f;
				ASourceB.audio.Play();
				
				bylDop = false;			
				
				Player = Org.instance.PlayerWgrze;								
				// Velocity is read only from a non-kinematic body; otherwise velocityMy keeps its
				// earlier value, which is Vector3.zero until first set.
				if(!Org.instance.PlayerWgrze.rigidbody.isKinematic)				
					velocityMy = Org.instance.PlayerWgrze.rigidbody.velocity;
				
				StartCoroutine(KasynoSkr.CzasLicze());	
				
				ZaminiajPlayera();
					
			}//If YouSkr != null
		
		}
						
	}//TrigEnter#####
//-------------------------FUNCTION TUTORIAL
	
	
	public void Tutorial3()
	{
		OrgSkr.tut3Byl += 1;
		Save.SaveInt("tut3Byl", OrgSkr.tut3Byl);	
		OrgObj.SendMessage("OdpTut3");		
	}
//-------------------------ZAMINIAJ PLAYERA	
	
	public void ZaminiajPlayera()
	{
		
		wlaczony = true;
		
		PalyerS = (You)Org.instance.PlayerWgrze.GetComponent(typeof(You));
		kulaS = (kulka)Org.instance.PlayerWgrze.GetComponent(typeof(kulka));
		
		kulaS.enabled = true;

		
		
		// When WrakiecieJest is true, only the wlaczony flag and the enabled kulka above take
		// effect.
		if(!PalyerS.WrakiecieJest)
		{
			if(PalyerS.dopalacz)
			{

				
				if(!PalyerS.WrakiecieJest)
				{
					Player.rigidbody.isKinematic = false;
					
					PalyerS.dopalacz = false;
					PalyerS.dopBlokada = false;				
					PalyerS.cam.dampHigh = 1;
					Org.Dopalacz = false;
					bylDop = true;
				}// if nie wtrakciej
					
					PalyerS.bombShild.SetActive(false);					
			}//DOPALACZ			
			
			PalyerS.enabled = false;
				
			Org.instance.PlayerWgrze.GetComponent<BoxCollider>().enabled = false;
			
			PalyerS.KulkaObj.SetActive(true);
			Org.wKasynie = true;
			
			// Freezing Z position and X/Y rotation keeps the ball in the XY plane, so it can spin
			// only about Z.
			Player.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
			Player.rigidbody.useGravity = true;
			Player.rigidbody.angularDrag = 1;
			Player.rigidbody.drag = 2;			
	
			PalyerS.KontLudekObg.SetActive(false);
			
			// Restores the velocity captured in OnTriggerEnter before the x or y override below.
			Player.rigidbody.velocity = velocityMy ;
			iTween.MoveTo(PalyerS.KamHolder0, iTween.Hash("y", 1.5f, "islocal", true , "time", 2 , "easetype", "easeInOutCubic"));	
			
			// Without boost and with mOnRight, x becomes 4 and y keeps the captured value. With
			// boost, x becomes 0 and y becomes -6, so the ball drops straight down.
			if(PalyerS.mOnRight && !bylDop)
			{
				Vector3 v = Player.rigidbody.velocity;							
				v.x = 4;
				Player.rigidbody.velocity = v;							
			}
			else if(!PalyerS.mOnRight && !bylDop)
			{
				Vector3 v = Player.rigidbody.velocity;							
				v.x = -4;
				Player.rigidbody.velocity = v;				
			}
			else if(bylDop)
			{
				Vector3 v = Player.rigidbody.velocity;							
				v.x = 0;
				Player.rigidbody.velocity = v;				
				
				Vector3 v2 = Player.rigidbody.velocity;							
				v2.y = -6;
				Player.rigidbody.velocity = v2;				
			}
			
		}		
	}
	
}
