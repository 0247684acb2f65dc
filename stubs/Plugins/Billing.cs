// Stand-in for the billing service: answers unpaid; Paid is false and only a test's own code ever sets it.
using UnityEngine;

public static class Billing
{
	public static bool Paid;

	public static bool Purchase(int productId)
	{
		Debug.Log("[billing] purchase " + productId + ": " + (Paid ? "paid" : "unpaid"));
		return Paid;
	}
}
