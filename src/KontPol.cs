/*
 * Starts Move every frame, mirroring EnemyS by setting local y to 180 when mRight and to 0
 * otherwise, and choosing walk, stop or hit animation. animKoniec keeps stop and hit from
 * restarting each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KontPol : MonoBehaviour
{
	public EnemyNew EnemyS;

    public Transform trans;
  
  public Animation Anim ;
  
  public bool animKoniec = false;

	public bool rotBool;
	public virtual void  Start (){
		trans = gameObject.transform;
	 
	
		
	}
	
	
	public virtual void  Update (){
     StartCoroutine(Move() );

    }
	
	
 public virtual IEnumerator  Move (){ 
		
		
		if(EnemyS.mRight)
			if(trans.localEulerAngles.y != 180)
		{	
				rotBool = true;
				Vector3 rot = trans.localEulerAngles ;
				rot.y = 180;
				trans.localEulerAngles = rot ;
		}
			if(!EnemyS.mRight)
				if(trans.localEulerAngles.y != 0)
		{	
				rotBool = false;
				Vector3 rot = trans.localEulerAngles ;
				rot.y = 0;
				trans.localEulerAngles = rot ;
			
		}
      
      // typu animacji
	  
	  
		
	if(EnemyS.uciekl == false && EnemyS.bije == false )
		{
			Anim.Play("PolIde1");
			
			animKoniec = false ;
			
			
		}else if(EnemyS.uciekl && animKoniec == false)
		{
			animKoniec = true;
			
			Anim.Play("PolStop");
		}else if(EnemyS.bije && animKoniec == false)
		{
			animKoniec = true;
			Anim.Play("PolHit");
			
			
	 		// After PolHit, walking resumes. After 1 s, bije and animKoniec are cleared so walk
	 		// playback returns.
	 		Anim.PlayQueued("PolIde1");
			
			yield return new WaitForSeconds(1);
			
			EnemyS.bije = false;
			
			animKoniec = false ;
			
		}
      
    }
	
}
