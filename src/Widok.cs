using UnityEngine;

[System.Serializable]
public class Widok : MonoBehaviour {
	public Transform[] wrogowie;
	public float BestDistance = 1000000;
	public int BestEnemyIndex = 100;
	
	public Transform target;
	public Transform Player;
	
	public Transform GunHolder;
	public Transform celEmpty;
	// Use this for initialization
	public Transform AimTarget;
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (target==null) AimTarget = celEmpty;
		else AimTarget = target;
		
		// The aim vector points from the target back toward the gun; z is zeroed so the rotation
		// stays in the XY plane.
		Vector3 dir = GunHolder.position -  AimTarget.position;    
		
		dir.z = 0;
		
		Quaternion rotation = Quaternion.LookRotation(dir, new Vector3(0, 0, 1)); // the second part tells the rotation that is must rotate around the world Z axis
		// With a factor of 70, any frame longer than about 14 ms turns the gun fully onto the
		// target.
		GunHolder.rotation = Quaternion.Slerp(GunHolder.rotation,rotation,Time.deltaTime*70);
		
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Enemy") {
			// wrogowie needs at least five slots; an enemy entering while all five are full is not
			// stored.
			for (int i = 0; i <= 4; i++) {
					if (wrogowie[i] == null) {
						wrogowie[i] = other.gameObject.transform;
						break;
						
					}
			}
for (int i = 0; i <= 4; i++) {
	if (wrogowie[i] != null){

		float odleglosc = Vector3.Distance(wrogowie[i].position, Player.position);
		if (BestDistance <= odleglosc) continue;
			
			BestDistance = odleglosc; BestEnemyIndex =i;
	
	}
	
}
		// After each pick the search values are reset to their start values, 1000000 and 100.
		BestDistance=1000000;
		if (BestEnemyIndex != 100)target = wrogowie[BestEnemyIndex];
		else target = null;
		BestEnemyIndex = 100;
			} 

		
	}
	

	
	public virtual void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Enemy") {
			int wolne = 0;
			for (int i = 0; i <= 4; i++) {
				if (wrogowie[i] == other.gameObject.transform) {
					wrogowie[i] = null;
					break;
				}
				
			}
			for (int i = 0; i <= 4; i++) {
				if (wrogowie[i] == null) wolne +=1;
				else if (target == other.gameObject.transform) target = wrogowie[i];
			}
			// A departed target passes to the first enemy still inside; with all five slots empty it is dropped.
			if (wolne == 5) target = null;
		}
	}
	public virtual void Main () {}
}
