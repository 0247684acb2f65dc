/*
 * Hero controller: it registers with Org on Awake, and each Update it runs at speed towards the
 * facing side and writes its position to Org.PozYou. FixedUpdate turns it round at obstacles found
 * by a short side ray and adds gravity itself while airborne and not swimming. Any collision marks
 * it grounded, which Jump needs. Swimming, bombs, ice, growth and knockback come as separate
 * messages that set its velocity, kinematic state or scale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class You : MonoBehaviour
{
	public bool WrakiecieJest;
	public GameObject KulkaObj;
	public GameObject KontLudekObg;
	public GameObject KamHolder0;
	public bool BedzieBoom;
	public GameObject Nurek;
	public bool JestemWWodzie;
	public AudioClip[] AudioPlywak = new AudioClip[3];
	public bool dopalacz;
	public bool dopBlokada;
	public Kamera cam;
	public GameObject bombShild;
	public bool mOnRight;
	public bool JumpWlocie;
	public bool mOnGround;
	public Statek statekSkr;
	public GameObject bomba;
	public float speed = 2;

	const float skok = 4;
	const float ruch = 1.5f;
	float mCharacterWidth;
	static readonly int[] przepuszczane = {14, 10, 11, 21, 16, 30};

	public virtual void Awake (){
		Org.instance.YouSkr = this;
	}

	public virtual void Start (){
		// As JetPuck.RecalcBounds: zero-size bounds fall back to 0.24.
		mCharacterWidth = collider.bounds.size.x > 0 ? collider.bounds.size.x : 0.24f;
	}

	// Runs towards the facing side and publishes the position, as JetPuck.Move and JetPuck.Petla do.
	public virtual void Update (){
		Vector3 vel = rigidbody.velocity;
		// Only x is overwritten, so falling and jump speed carry over.
		vel.x = mOnRight ? speed : -speed;
		rigidbody.velocity = vel;
		Org.PozYou = transform.position;
	}

	public virtual void FixedUpdate (){
		NaBoki();
		// Acceleration mode ignores mass, so this adds Physics.gravity per second of step whatever
		// the body weighs.
		if(!mOnGround && !JestemWWodzie)
			rigidbody.AddForce(Physics.gravity, ForceMode.Acceleration);
	}

	// A side ray of 0.6 of the width, as in JetPuck.NaBoki, turns the hero at what it runs into;
	// the layers in przepuszczane are passed through.
	public virtual void NaBoki (){
		RaycastHit hit = new RaycastHit();
		// With a width of 0.24 the ray reaches 0.144 units, and a hit on any layer outside the
		// list flips the direction.
		if(Physics.Raycast(transform.position, mOnRight ? Vector3.right : Vector3.left, out hit, mCharacterWidth * 0.6f)
			&& System.Array.IndexOf(przepuszczane, hit.collider.gameObject.layer) < 0)
			mOnRight = !mOnRight;
	}

	public virtual void OnCollisionEnter (Collision c){
		// Any collision, even with a wall, counts as landing and re-enables Jump.
		mOnGround = true;
		JumpWlocie = false;
	}

	public virtual void Jump (bool b){
		if(mOnGround){
			Vector3 v = rigidbody.velocity;
			v.y = skok;
			rigidbody.velocity = v;
			mOnGround = false;
			JumpWlocie = true;
		}
	}

	public virtual void Plyn (float kat){
		float r = kat * Mathf.Deg2Rad;
		// The angle is in degrees: 90 gives about (0, 1.5, 0), straight up.
		rigidbody.velocity = new Vector3(Mathf.Cos(r), Mathf.Sin(r), 0) * ruch;
		// Integer Random.Range excludes 3, so one of the three clips is chosen.
		Org.SoundPokol(AudioPlywak[Random.Range(0, 3)]);
	}

	public virtual void WylPlywaka (){
		Nurek.SetActive(false);
		KontLudekObg.SetActive(true);
	}

	public virtual void Rozw (){
		// The bomb appears 0.1 units below the hero.
		Instantiate(bomba, transform.position + Vector3.down * 0.1f, transform.rotation);
		BedzieBoom = true;
	}

	public virtual void SwipeDol (){
		statekSkr = null;
	}

	public virtual void ZabijMniee (){
		Destroy(gameObject);
	}

	public virtual void Dostalem (GameObject zabojca){
		ZabijMniee();
	}

	public virtual void StajeSieLodem (){
		StartCoroutine(Lod());
	}

	IEnumerator Lod (){
		// Physics stops moving the body for two seconds, then it is released.
		rigidbody.isKinematic = true;
		yield return new WaitForSeconds(2);
		rigidbody.isKinematic = false;
	}

	public virtual void HalkIn (){
		StartCoroutine(Halk());
	}

	IEnumerator Halk (){
		// Two overlapping calls give four times the scale, and the two halvings bring it back to
		// the start.
		transform.localScale *= 2;
		yield return new WaitForSeconds(5);
		transform.localScale /= 2;
	}

	public virtual void TrzepBabci (){
		// Knocked away from the facing side, so facing right gives (-2, 3, 0), and leaving the
		// ground allows the next landing.
		rigidbody.velocity = new Vector3(mOnRight ? -2 : 2, 3, 0);
		mOnGround = false;
	}

	public virtual void PradP2 (){
		rigidbody.velocity = Vector3.zero;
	}

	public virtual void Odradzanie2 (){
		// Re-registers this hero with Org and restores normal visuals.
		Org.instance.YouSkr = this;
		WylPlywaka();
	}
}
