/*
 * A projectile that moves along its local x at predkosc per second and is deactivated after zycie
 * seconds. Odliczaj restarts the countdown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PociskJuetPuck : MonoBehaviour
{
	public float predkosc = 4;
	public float zycie = 1;
	float zostalo;

	public virtual void Start (){
		Odliczaj();
	}

	public virtual void Odliczaj (){
		zostalo = zycie;
	}

	public virtual void Update (){
		transform.Translate(predkosc * Time.deltaTime, 0, 0);
		zostalo -= Time.deltaTime;
		if(zostalo <= 0)
			gameObject.SetActive(false);
	}
}
