using UnityEngine;

/// <summary>
/// Empty component: Start and Update do nothing.
/// </summary>
[System.Serializable]
public class Touch2 : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () 
	{

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
	}

		public virtual void Main () {}
}
