/*
 * Records a product id as bought in PlayerPrefs only when Billing.Purchase reports success.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Andr : MonoBehaviour
{
	public virtual void Kupuje (int id){
		if(Billing.Purchase(id))
			Save.SaveBool("Kupione" + id, true);
	}
}
