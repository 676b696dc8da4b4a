/*
 * Moves a fast projectile forward and reuses it instead of destroying it. When the projectile
 * leaves view or hits something, it is parked at x 900, z 50. On hit, the struck collider goes to
 * Hit_control with the values 5 and 10, and sparks or blood are spawned at height 50. Unlike
 * Debris_control, it has no lifetime, and "Minomet(Clone)" is not on its ignore list.
 */
using UnityEngine;

public class Drob_control : MonoBehaviour{
	Touch_click touch_control;
	Hit_control hit_control;
	public Transform blood_prefab;
	public Transform sparks_prefab;
	private Vector3 blood_pos;
	void Start(){
		touch_control = (Touch_click)GameObject.Find("Ball_position").GetComponent("Touch_click");
		hit_control = (Hit_control)GameObject.Find("ScriptControl").GetComponent("Hit_control");
		Vector3 pos = transform.position;
		pos.y = pos.y + 1;
		transform.position = pos;
	}
	void FixedUpdate(){
		// Movement depends on the renderer being seen by a camera, so a projectile that has flown
		// off screen stops and is parked.
		if (renderer.isVisible)
			transform.Translate(0,0,Time.fixedDeltaTime*2000);
       	else{
			Vector3 pos = transform.position;
			// The parking spot x 900, z 50 is the same one used after a hit.
			pos.x = 900;
			pos.z = 50;
			transform.position = pos;
       	}
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "UFO_blast_emp_atack(Clone)" || other.gameObject.name == "Ball_position" || other.gameObject.name == "Ball_Limit")
			return;
		hit_control.HitControl(other, 5, 10);
		blood_pos = transform.position;
		blood_pos.y = 50;
		if (other.gameObject.name == "Sphere(Clone)" || other.gameObject.name == "Sphere_blast(Clone)" || other.gameObject.name == "UFO_blast(Clone)" || other.gameObject.name == "UFO_blast_emp_atack(Clone)" || other.gameObject.name == "UFO_boss(Clone)") 
			Instantiate(sparks_prefab, blood_pos, Quaternion.Euler(0, Random.Range(-180,180),0));
		else
			Instantiate(blood_prefab, blood_pos, Quaternion.Euler(0, Random.Range(-180,180),0));			
		// Parking after each hit means one projectile strikes once and then sits out of play.
		Vector3 pos = transform.position;
		pos.x = 900;
		pos.z = 50;
		transform.position = pos;
	}
}
