/*
 * Menu state holder: ZmianaStron stores the page and tweens the local x to -800 per page, so page
 * 2 goes to -1600, over half a second that ignores timescale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObslMenu : MonoBehaviour
{
	public bool WMenu;
	public int WybrStr;
	public bool BylaGra;
	public Material MaterialJetPuckInt;
	public Material MaterialWoda;

	public virtual void ZmianaStron (int n){
		WybrStr = n;
		iTween.MoveTo(gameObject, iTween.Hash("x", -n * 800, "islocal", true, "time", 0.5f, "easetype", "easeInOutQuad", "ignoretimescale", true));
	}
}
