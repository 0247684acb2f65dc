/*
 * While the object is visible, Move eases Pusty toward the direction from the player's position
 * Org.PozYou. It copies Pusty's z angle to LaserTlow only while that angle is between 0 and 130
 * degrees.
 */
using UnityEngine;

[System.Serializable]
public class LaserStr : MonoBehaviour
{
	public Transform LaserTlow;
	public bool widzialny;
	public Transform trans;
	public Transform Pusty;
	
	public virtual void  Awake ()
	{
		trans = transform;
	}
	
	public virtual void  Update ()
	{
		if (widzialny)
		{
			Move();
		}
	}
	
	public virtual void  Move ()
	{
		Vector3 kierunek = new Vector3(trans.position.x, trans.position.y, 0) - Org.PozYou;
		// Depth is fixed at 360 whatever the positions' z values.
		kierunek.z = 360;
		Quaternion obrot = Quaternion.LookRotation(kierunek, new Vector3(0, 0, 1));
		// Slerp by Time.deltaTime turns Pusty part of the way each frame instead of snapping it.
		Pusty.localRotation = Quaternion.Slerp(Pusty.localRotation, obrot, Time.deltaTime);
		if (Pusty.localEulerAngles.z > 0)
		{
			if (Pusty.localEulerAngles.z < 130)
			{
				Vector3 katy = LaserTlow.localEulerAngles;
				katy.z = Pusty.localEulerAngles.z;
				LaserTlow.localEulerAngles = katy;
			}
		}
	}
	
	public virtual void  OnBecameInvisible ()
	{
		widzialny = false;
	}
	
	public virtual void  OnBecameVisible ()
	{
		widzialny = true;
	}
	
	public virtual void  Main (){}
}
