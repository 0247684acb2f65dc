using UnityEngine;

[System.Serializable]
public class StrzalK : MonoBehaviour {

	public GameObject Bullet;
	public Transform transK;
	public Transform Muzzle;
	public bool move;
	public float speed = 2;
	public GameObject ASource;
	public AudioClip AStrzal;
	public GameObject bomba;
	public GameObject[] HitBonus;

	// Use this for initialization
	public virtual void Start () {
	}
	/// <summary>
	/// Moves the projectile only while a shot is in flight; Strzal sets the flag and MoveBullet
	/// clears it.
	/// </summary>
	public virtual void Update () {
		if (move == true)MoveBullet();
	}
	public virtual void Strzal() {
		Bullet.SetActive(true);
		// Each shot reuses the same Bullet object, so it is re-placed at the muzzle instead of
		// being instantiated.
		Bullet.transform.position=Muzzle.position;
		move = true;
		ASource.audio.clip = AStrzal;
		ASource.audio.pitch = 1;
		ASource.audio.Play();
	}
	public virtual void MoveBullet() {
		// Moves transK, not Bullet, in world space toward negative x; the range check below reads
		// transK.
		transK.Translate(-speed * Time.deltaTime,0,0, Space.World);
		//The max distance they can go. 
		if (transK.position.x > 3){
			move = false;
			Bullet.SetActive(false);
		}
		else if (transK.position.x < -3){
			move = false;
			Bullet.SetActive(false);
		}
	}
	public virtual void Dostalem() {
		Instantiate(this.bomba, this.transform.position, this.transform.rotation);
		this.gameObject.SetActive(false);
			WypuBonus();
	}
	public virtual void WypuBonus() {
		// Cycles hitBonusId through 0, 1, 2, so HitBonus needs at least three entries.
		if (Org.hitBonusId <= 1){
			Org.hitBonusId++;
		}else {
			Org.hitBonusId = 0;
		}
		Org.EcxNal+=1;
		HitBonus[Org.hitBonusId].SetActive(true);
		HitBonus[Org.hitBonusId].SendMessage("D", this.transform.position.y);
	}
	//wbudowany skrypt Unity - prawie tak jak CollisionEnter tylko dodajemy tag na "isTrigger" na collaiderze, a wszelkie informację lądują w "OnTriggerEnter()", nie można używac obu. Kiedy gracz wejdzie w Trigger to skrypt będzie mógłw łaczyć sie do zdarzeń.
	public virtual void OnTriggerEnter (Collider other) {
		//Mozna sprawdzac Tagi, ale lepsze sa layery.(literowki!)
		if (other.gameObject.layer == 10){
		Dostalem();
		}
	}
	public virtual void Main () {}
}
