/*
 * A trigger volume that deactivates layer-17 objects and releases the first layer-13 object it
 * meets. WylaczeW caches that object's You component, clears its water state, sets rigidbody
 * gravity off, re-enables it, ends the pool through basenSkr, unloads its three swim clips and
 * plays PopSound. Because the cached reference stays set, the release runs once.
 */
using UnityEngine;

[System.Serializable]
public class Kasownik : MonoBehaviour
{
	 public You SkrYou;
	 public BasenWoda basenSkr;
	 
	 public AudioClip PopSound;
	
	
	public virtual void  Start (){
		
		
		PopSound = (AudioClip)Resources.Load("POP", typeof(AudioClip));
	}
	
	
	public virtual void  Update (){
		
		
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other   ){
		
		if(other.gameObject.layer == 17 ) // perelka usuwanie
		{
			other.gameObject.SetActive(false);
		}else if(other.gameObject.layer == 13 && SkrYou == null )
			WylaczeW(other.gameObject);
		
		
	}
	
	
	public virtual void  WylaczeW ( GameObject Obj   ){
		
		
		
		Org.instance.Wwodzie = false ;
		
		SkrYou = ( You)Obj.GetComponent(typeof( You));
		SkrYou.WylPlywaka();
		Obj.rigidbody.useGravity = false;
		SkrYou.JestemWWodzie = false;
		
		SkrYou.enabled = true ;
		
		basenSkr.KoniecB();
		
		
		Resources.UnloadAsset( SkrYou.AudioPlywak[0]);
		Resources.UnloadAsset( SkrYou.AudioPlywak[1]);
		Resources.UnloadAsset( SkrYou.AudioPlywak[2]);
		
		Org.Asource4.audio.clip = PopSound ;
		Org.Asource4.audio.pitch = 1 ;
		Org.wKasynie = false ;
		Org.Asource4.audio.Play();//sounds wyplyno
	}
}
