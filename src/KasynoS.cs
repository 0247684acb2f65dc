/*
 * Tracks one visit to a room. CzasLicze counts seconds while WSrodku, NaWyjscie turns the count
 * and cleared state into Org flags, and Resetowane restores counters, switches and the safe
 * animation. OtwSej records a safe opening, may complete mission 15, and after 3 s hides each Guma
 * 0.2 s apart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KasynoS : MonoBehaviour
{
	 public bool reset;
	 public bool wylacz;
	
	 public GameObject[] Zarowki;// musi byc w kolejnosci od frofu
	 public zarowka[] ZarokwiSkr;
	 
	 public GameObject[] KulZeton;
	 kulSciana[] KulZetonSkr;
	 
	 public GameObject[] Atom;
	 KulkAtom[] AtomSkr;
	
	public wlacznikKulki wlacznikKulki;
	public BulletSwitch WylacznikKulki;
	
	public float ZarowkiLiczb;
	public float ZarRozb ;
	
	public GameObject sejfKasyno;
	
	public bool rozbitySejf;
	
	 
	 public GameObject[] GumaObj;
	 public Guma[] GumaSkr;
	
	 public bool WSrodku;
	 public bool Wychodze;
	
	  public int IloscWszystki;
	  public int IloscDoRozw ;
	
	 public bool counting ;
	 public int timeS;
	
	 public GameObject OrgObj;
	 public Org OrgSkr ;
	
	
	public virtual void  Awake (){
		
		OrgObj = GameObject.Find("Org");
		OrgSkr = (Org)OrgObj.GetComponent(typeof(Org));
		
		ZarowkiLiczb = Zarowki.Length ;
		IloscWszystki = KulZeton.Length;
	}
	
	
	public virtual void  Update (){
	}
	
	public virtual void  NaWyjscie (){
		
		// The fast clear is checked first, while CasClear is still unset: a fast clear is a clear too.
		if(IloscDoRozw == 0 && OrgSkr.CasClear == false && rozbitySejf && timeS < 6 )
		{	
			OrgSkr.CasinoFast = true ;	
			
					}
			if(IloscDoRozw == 0 && OrgSkr.CasClear == false && rozbitySejf )
		{	
			OrgSkr.CasClear = true ;	
			
					}
		
		
		
		// Independent of clearing: any visit over 30 counted seconds sets CasinoLong.
		if(timeS > 30)
			OrgSkr.CasinoLong = true;
		
		
		
	}
	
	public virtual IEnumerator  CzasLicze (){
		
		// When called every frame, counting stays true for one second, so timeS rises about once
		// per second. Calls made while outside do nothing.
		if(WSrodku &&  counting == false )
		{
			timeS++;
			counting = true;
			yield return new WaitForSeconds(1);
			counting = false;
		}
	}
	
	
	
	public virtual void  Resetowane (){
		
		counting = false ;
		timeS = 0;
		
		WSrodku = false;// resetuje to dla pewnosci
		Wychodze = false;
		IloscDoRozw = IloscWszystki ;
		
		
		 wlacznikKulki.wlaczony = false ;
		 WylacznikKulki.wlaczony = false ;
		
		ZarRozb = 0 ;
		
		rozbitySejf = false ;
		sejfKasyno.animation.Play("sejfReset");
		
	}
	
	
	
	public virtual void  WylaczF (){
		
		ZarRozb = 0;
		gameObject.SetActive(false);
	}
	
	 public virtual IEnumerator  OtwSej (){
		
		// Incremented before Mision15 reads it, so the mission completes on the second opening.
		OrgSkr.ZdobKasyno++;
		
		 bool zrobiony = false; // zapobiega przed poweleniem 2 achiv
		for(int z = 0 ; z <= Achiv.instance.WylosowaneMis.Length -1 ;z++)
			if(Achiv.instance.WylosowaneMis[z] == 15 && Achiv.instance.MisjeDoOsiag[15] == false && !zrobiony)
		{
				Mision15();
				zrobiony = true ;
		}
		
		
		 rozbitySejf = true ;
		
		sejfKasyno.animation.Play("sejfAnimm");// aby widac byl otwarty sejf nie zamkniety
		
		yield return new WaitForSeconds(3);
		
		if(GumaObj.Length > 0)
		{
			for(int i= 0 ; i <= GumaObj.Length -1 ;i++)
			{
				yield return new WaitForSeconds(0.2f);
				// Each Guma's collider is disabled before "Chowak" is sent, one every 0.2 s.
				GumaSkr[i].MyKol.enabled = false;
				GumaObj[i].SendMessage("Chowak");
			}
			
			
		}
		
		
		
		
	}
	
	public virtual void  Mision15 (){
		if(Org.instance.ZdobKasyno >= 2)
		{
			Achiv.instance.MisjeDoOsiag[15] = true ;
			
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
			
		}
		
		
		
		
	}
}
