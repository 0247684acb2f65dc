/*
 * On start, switches GlowZar and Zarowa off and Rzeton on, then calls Life4. Life4 and Update have
 * empty bodies, so after start nothing else changes here.
 */
using UnityEngine;

[System.Serializable]
public class KulkaRozp : MonoBehaviour
{
	public GameObject Glow;
	public tk2dSprite GlowS;
	public GameObject GlowZar;
	public tk2dSprite GlowZarS;
	public GameObject Rzeton;
	public tk2dSprite RzetonS;
	public GameObject Zarowa;
	public tk2dSprite ZarowaS;
	public Color Color1;
	public Color Color2;
	public Color Color3;
	public Color Color4;
	public float life = 3;
	public GameObject[] Asource;
	public AudioClip bach1Audi1;
	public AudioClip bach1Audi2;
	public AudioClip bach1Audi3;
	public AudioClip bach1Audi4;
	public GameObject Partikle1;
	
	public virtual void  Start ()
	{
		GlowZar.SetActive(false);
		Rzeton.SetActive(true);
		Zarowa.SetActive(false);
		Life4();
	}
	
	public virtual void  Life4 (){}
	
	public virtual void  Update (){}
	
	public virtual void  Main (){}
}
