/*
 * Works like LaserStr: while visible, Pusty eases toward the direction from Org.PozYou each frame.
 * LaserTlow follows Pusty's z angle only while that angle is between 180 and 360 degrees.
 */
using UnityEngine;

[System.Serializable]
public class LaserStrL : MonoBehaviour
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
		Pusty.localRotation = Quaternion.Slerp(Pusty.localRotation, obrot, Time.deltaTime);
		// Euler angles read back in 0 to 360, so only angles above 180 reach LaserTlow.
		if (Pusty.localEulerAngles.z < 360)
		{
			if (Pusty.localEulerAngles.z > 180)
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
