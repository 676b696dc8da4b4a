/*
 * A fast bullet. Start caches references by scene name, lifts the bullet one unit and schedules
 * its destruction after one second. FixedUpdate moves it along local z at 2000 units per second.
 * On a contact that is not filtered, it calls HitControl and spawns sparks for the listed clone
 * names or blood otherwise, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Pistol_control : MonoBehaviour {
	private Touch_click touch_control;
	private Hit_control hit_control;

	public Transform blood_prefab; // Префабы с лужей крови и окружением
	public Transform sparks_prefab; // Префабы с искорками для прнпляющихся объектов
	private Vector3 blood_pos;
	
	void  Start ()
	{
		GameObject Touch_control_go = GameObject.Find("Ball_position");
		touch_control = (Touch_click)Touch_control_go.GetComponent("Touch_click");
		
		GameObject hit_control_go = GameObject.Find("ScriptControl");
		hit_control = (Hit_control)hit_control_go.GetComponent("Hit_control");
		
		Vector3 pos = transform.position;
		pos.y = pos.y + 1;
		transform.position = pos;
		
		// Caps the bullet's life at one second if it hits nothing.
		Destroy(gameObject,1f);
	}
	

	void  FixedUpdate ()
	{
		transform.Translate(0,0,Time.fixedDeltaTime * 2000);
	}
	
	
	void  OnTriggerEnter ( Collider  other  ){

		if(other.gameObject.name=="UFO_blast_emp_atack(Clone)" ||
			other.gameObject.name=="Ball_position" ||
			other.gameObject.name=="Ball_Limit")
		return;

		hit_control.HitControl(other,5,10);
		
		blood_pos = transform.position;
			// The effect is placed at a fixed height of 50, below the bullet.
			blood_pos.y = 50;
		
		if(other.gameObject.name=="Sphere(Clone)" ||
			other.gameObject.name=="Sphere_blast(Clone)" ||
			other.gameObject.name=="UFO_blast(Clone)" ||
			other.gameObject.name=="UFO_blast_emp_atack(Clone)" ||
			other.gameObject.name=="UFO_boss(Clone)")
			Instantiate(sparks_prefab, blood_pos, Quaternion.Euler(0,Random.Range(-180,180),0));
		else Instantiate(blood_prefab, blood_pos, Quaternion.Euler(0,Random.Range(-180,180),0));
			
		Destroy(gameObject);
	}
}
