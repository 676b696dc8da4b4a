/*
 * Moves a fast projectile forward. When it touches another collider, it passes that collider to
 * Hit_control with the values 5 and 10 and spawns sparks or blood at the contact point.
 */
using UnityEngine;
public class Debris_control : MonoBehaviour{
	private Hit_control hit_control;
	public Transform blood_prefab;
	public Transform sparks_prefab;
	private Vector3 blood_pos;
	void Start(){
		hit_control = (Hit_control)GameObject.Find("ScriptControl").GetComponent("Hit_control");
		Vector3 pos = transform.position;
		// The one-unit lift is applied once at spawn, before any movement.
		pos.y = pos.y + 1;
		transform.position = pos;
	}
	void FixedUpdate(){
        // At 2000 units per second the projectile crosses a wide area within its lifetime.
        transform.Translate(0, 0, Time.fixedDeltaTime * 2000);
		// Destroy with a delay runs on every step, and the first call already schedules removal
		// one second later.
		Destroy(gameObject, 1);
	}
	void OnTriggerEnter(Collider other){
		// The ball's own colliders and the listed effect objects are passed through with no hit
		// and no effect.
		if (other.gameObject.name == "UFO_blast_emp_atack(Clone)" || other.gameObject.name == "Ball_position" || other.gameObject.name == "Ball_Limit" || other.gameObject.name == "Minomet(Clone)")
			return;
		hit_control.HitControl(other, 5, 10);
		blood_pos = transform.position;
		// Effects always spawn at height 50, whatever height the projectile is at.
		blood_pos.y = 50;
		// Names in this list get sparks; every other struck object gets blood.
		if (other.gameObject.name == "Sphere(Clone)" || other.gameObject.name == "Sphere_blast(Clone)" || other.gameObject.name == "UFO_blast(Clone)" || other.gameObject.name == "UFO_blast_emp_atack(Clone)" || other.gameObject.name == "UFO_boss(Clone)") 
			Instantiate(sparks_prefab, blood_pos, Quaternion.Euler(0, Random.Range(-180,180),0));
		else
			Instantiate(blood_prefab, blood_pos, Quaternion.Euler(0, Random.Range(-180,180),0));			
	}
	
}
