/*
 * A projectile that moves sideways in directionR's direction while bobbing up and down. Over its
 * lifetime it slows and shortens its trail, then swaps itself for a bomb. Enemies it touches are
 * sent Dostalem, and other objects it touches are broken into scraps.
 */
using UnityEngine;

[System.Serializable]
public class KulaPralka : MonoBehaviour
{
	public float life = 1;
	public bool directionR;
	public float speedPocz = 5;
	public float wychylenie = 0.5f;
	private float wychylenie2;
	private Transform trans;
	private float skala1;
	private float skala2;
	private bool blok;
	public TrailRenderer trail;
	public GameObject bomba;
	
	public virtual void  Start ()
	{
		trans = transform;
	}
	
	public virtual void  Update ()
	{
		Move();
	}
	
	public virtual void  Move ()
	{
		// skala1 is progress from 0 to 1 at life per second. With the defaults, halfway through,
		// speed is Lerp(5,1.25,0.5)=3.125 and the trail time is 0.5.
		skala1 += life * Time.deltaTime;
		trail.time = Mathf.Lerp(1, 0, skala1);
		float predkosc = Mathf.Lerp(speedPocz, speedPocz / 4, skala1);
		wychylenie2 = Mathf.Lerp(0, wychylenie, skala1);
		if (directionR)
			trans.Translate(predkosc * Time.deltaTime, 0, 0);
		else
			trans.Translate(-predkosc * Time.deltaTime, 0, 0);
		// skala2 swings between ±wychylenie2 at 2*life per second, and blok flips the direction at
		// each bound. The bound grows from 0 as the projectile ages, and skala2 is added to y
		// every frame.
		if (!(skala2 >= wychylenie2) && !blok)
			skala2 += life * 2 * Time.deltaTime;
		if (!(skala2 <= -wychylenie2) && blok)
			skala2 -= life * 2 * Time.deltaTime;
		if (skala2 >= wychylenie2)
			blok = true;
		else if (skala2 <= -wychylenie2)
			blok = false;
		Vector3 poz = trans.position;
		poz.y += skala2;
		trans.position = poz;
		if (skala1 >= 1)
		{
			Destroy(gameObject);
			Instantiate(this.bomba, trans.position, trans.rotation);
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 16)
		{
			if (other.gameObject.layer == 16)
			{
				if (other.gameObject != null)
				{
					other.gameObject.SendMessage("Dostalem");
					print("zabijamEnemyMeblem");
					Destroy(gameObject);
				}
			}
			else
			{
				// Layers 8 and 17 call Org.SpmSkrawki, store their position in Org.pozSkr and are
				// switched off together with their children.
				Org.SpmSkrawki();
				Org.pozSkr = other.gameObject.transform.position;
				other.gameObject.SetActiveRecursively(false);
			}
		}
	}
	
	public virtual void  Main (){}
}
