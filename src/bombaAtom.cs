/*
 * Plays a growing, glowing burst that removes what it touches, then destroys itself. Start sets
 * the object and both light sprites to zero scale, then runs three iTween tweens together: the
 * object grows to twice scala, value1 grows the sprites, and value2 fades their alpha. With speed
 * 0.5 and scala 1, the object reaches scale 2 and the sprites reach 4 and 5 at 0.5 s, the fade
 * ends at 0.25 s, and the object is destroyed at 1.5 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombaAtom : MonoBehaviour {

	public float speed = 0.5f;
	public float scala = 1;
	public tk2dSprite Swiatelko;
	public tk2dSprite swiatelko2;

	// Use this for initialization
	#pragma warning disable 0219
	public IEnumerator Start () {
		transform.localScale = Vector3.zero;
		Swiatelko.scale = Vector3.zero;
		swiatelko2.scale = Vector3.zero;
		iTween.ScaleTo(gameObject, new Hashtable(){
			{"x", scala*2},{"y", scala*2},{"z", scala*2},
			{"time", speed},
			{"easetype", iTween.EaseType.easeOutQuad}});
		
		// iTween calls the onupdate targets by method name, so renaming value1 or value2 stops
		// these updates.
		iTween.ValueTo(gameObject, new Hashtable(){
			{"from", 0},
			{"to", scala},
			{"time", speed},
			{"onupdate", "value1"},
			{"easetype", iTween.EaseType.easeOutQuad}});

		iTween.ValueTo(gameObject, new Hashtable(){
			{"from", 1},
			{"to", 0},
			{"time", speed/2},
			{"onupdate", "value2"},
			{"easetype", iTween.EaseType.easeOutQuad}});
		
		yield return new WaitForSeconds(speed+1);
		Destroy (this.gameObject);
	}

	public void value1(float x){
		Swiatelko.scale = new Vector3(x*4,x*4,x*4);
		swiatelko2.scale = new Vector3(x*5,x*5,x*5);
	}
	public void value2(float x){
		Color kolor = Swiatelko.color;
		kolor.a = x;
		Swiatelko.color = kolor;

		Color kolor2 = swiatelko2.color;
		kolor2.a = x;
		swiatelko2.color = kolor2;
	}

	// Update is called once per frame
	public void Update () {
	}
	public void OnTriggerEnter(Collider other){
		// Objects on layers 8 and 17 are reported to Org and switched off along with their
		// children, while layer 30 objects are only deactivated.
		if(other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActiveRecursively(false);
		} else if(other.gameObject.layer == 30)
			other.gameObject.SetActive(false);
	}
}
