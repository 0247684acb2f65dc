/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Kolizje : MonoBehaviour
{
	
	
	
	public virtual void  Start (){
	
	
	}
	
	
	public virtual void  Update (){
	
		
	}
}
