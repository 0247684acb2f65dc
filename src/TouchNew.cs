/*
 * Turns EasyTouch swipe callbacks into player actions during play, and into page changes while
 * MenuController.WMenu is set. On_Swipe checks shared gate flags: opoz, a short cooldown set by
 * Opoznienie or Opoznienie2, and PalecwG. PalecwG marks that the current swipe already triggered
 * an action, and On_SwipeEnd clears it. Bomb launches have their own 0.3 s lockout through
 * bombaWystrzelona and OdliczanieF.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; // Required to use List<> classes for example

[System.Serializable]
public class TouchNew : MonoBehaviour {
	
	public You Player;
	
	public bool bombaWystrzelona;
	
	public float touchxStart;
	
	public float touchxEnd;
	// Use this for initialization
	public ObslMenu MenuController;
	public virtual void Start () 
	{

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

	}
	
	public virtual IEnumerator OdliczanieF() {
		if (bombaWystrzelona == true)
		{
			yield return new WaitForSeconds(0.3f); 
			
			bombaWystrzelona = false;
			
		}
	}
	
	public bool opoz;
	
	public bool PalecwG;
	
	public Org OrgSkr;
	
	public int indexF;
	
	/// <summary>
	/// The downward swim check compares against this index, so that check only passes for swipes
	/// whose finger index matches the one recorded when the last swipe ended (0 before any).
	/// </summary>
	public virtual void On_SwipeEnd( Gesture gesture )
	{
		PalecwG = false;
		indexF = gesture.fingerIndex;
	}
	public virtual void On_Swipe( Gesture gesture )
	{
		if (MenuController.WMenu == false) {
				if (gesture.swipe == EasyTouch.SwipeType.Down)
				{
				if (Player.JestemWWodzie == true && opoz == false && PalecwG == false && Org.instance.YouSkr != null && indexF == gesture.fingerIndex)
				{
					PalecwG = true;
					Player.Plyn(gesture.GetSwipeOrDragAngle());

					StartCoroutine(Opoznienie2());
				}
					// StartCoroutine runs Opoznienie2 up to its first wait at once, so after a
					// swim opoz is already true here and this branch is skipped; this branch does
					// not test PalecwG.
					if (Player.statekSkr != null && opoz == false) 
				{
					Player.SwipeDol();
					StartCoroutine(Opoznienie2());	
					print("a0");
				}
				//bomba
				if (bombaWystrzelona == false && Player.mOnGround == true && PalecwG == false && OrgSkr.PlayerWgrze  != null)
				{
					// The bomb needs ground contact, no action yet on this swipe and
					// OrgSkr.PlayerWgrze set; both flags then block a second bomb until the
					// lockout ends and the swipe finishes.
					PalecwG = true;
				Player.Rozw();
				bombaWystrzelona = true;			
				StartCoroutine(OdliczanieF());	
			}
			}
				if(gesture.swipe == EasyTouch.SwipeType.Up || gesture.swipe == EasyTouch.SwipeType.Left || gesture.swipe == EasyTouch.SwipeType.Right)
					{
			
			if (Player.JestemWWodzie == true && opoz == false && PalecwG == false && Org.instance.YouSkr != null) {
					PalecwG = true;
				Player.Plyn(gesture.GetSwipeOrDragAngle());
				StartCoroutine(Opoznienie2());	
					
				}
				// Jump(true) runs for every up, left or right swipe during play, whether or not a
				// swim started above.
				Player.Jump(true);
			}	
		} else {
						if (MenuController.WMenu == true && gesture.swipe == EasyTouch.SwipeType.Left) {
							
								// Left swipes move page 1 to 0 and page -1 to 1. Page 0 goes to 2
								// before any game and to 3 after one. Pages 3 and 5 go to 2 only
								// after a game. Each change starts the 0.5 s lockout.
								if (MenuController.WybrStr == 1 && opoz==false) {
						
						MenuController.ZmianaStron (0);
								StartCoroutine(Opoznienie());
						
								}
						else if (MenuController.WybrStr == 0 && opoz==false && MenuController.BylaGra==false) {
						
								MenuController.ZmianaStron(2);
								StartCoroutine(Opoznienie());
					}else if (MenuController.WybrStr == 0 && opoz==false && MenuController.BylaGra==true) {
						
								MenuController.ZmianaStron(3);
								StartCoroutine(Opoznienie());
					}
						else if (MenuController.WybrStr == -1 && opoz==false) {
						
								MenuController.ZmianaStron(1);
								StartCoroutine(Opoznienie());
					}else if (MenuController.WybrStr == 3 && opoz==false && MenuController.BylaGra==true) {
						
								MenuController.ZmianaStron(2);
								StartCoroutine(Opoznienie());
					} 	
	
					else if(MenuController.WybrStr == 5 && opoz==false && MenuController.BylaGra==true)  {
						
							MenuController.ZmianaStron(2);
						StartCoroutine(Opoznienie());
						}
												}else if (MenuController.WMenu == true && gesture.swipe == EasyTouch.SwipeType.Right) 
								if (MenuController.WybrStr == 2 && opoz==false && MenuController.BylaGra==false) {
						
								// Right swipes move page 0 to 1, page 1 to -1 and page 3 to 0.
								// Page 2 goes to 0 before a game and to 3 after one. Page 5 goes
								// to 2 before a game and to 0 after one.
								MenuController.ZmianaStron (0);
									StartCoroutine(Opoznienie());
						
								} else if (MenuController.WybrStr == 0 && opoz==false) {
					
								MenuController.ZmianaStron(1);
						StartCoroutine(Opoznienie());
					}else if (MenuController.WybrStr == 5 && opoz==false && MenuController.BylaGra==false) {
					
						MenuController.ZmianaStron(2);
				StartCoroutine(Opoznienie());
					
					}else if (MenuController.WybrStr == 1 && opoz==false) {
						
						MenuController.ZmianaStron (-1);
								StartCoroutine(Opoznienie());
					
					} 	
					else if (MenuController.WybrStr == 2 && opoz==false && MenuController.BylaGra==true) 
					{
						
						MenuController.ZmianaStron(3);
						StartCoroutine(Opoznienie());
					}else if (MenuController.WybrStr == 3 && opoz==false && MenuController.BylaGra==true) 
					{
						
						MenuController.ZmianaStron(0);
						StartCoroutine(Opoznienie());
					}
					
					else if(MenuController.WybrStr == 5 && opoz==false && MenuController.BylaGra==true) 
					{
						
						MenuController.ZmianaStron(0);
						StartCoroutine(Opoznienie());
					}
				}
		}
	
	public virtual IEnumerator Opoznienie() {
			opoz = true;
			yield return new WaitForSeconds(0.5f); 
			opoz = false;
		}
	public virtual IEnumerator Opoznienie2() {
		opoz = true;
		yield return new WaitForSeconds(0.2f); 
		opoz = false;
	}
	public virtual void Main () {}
}
