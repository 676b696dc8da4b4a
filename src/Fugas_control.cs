/*
 * A forward-moving blast body. Start caches Touch_click, Hit_control and the Ball_Limit audio
 * object by scene name, then lifts the body one unit. While it is visible and has not hit
 * anything, FixedUpdate moves it along local z at 650 units per second. OnTriggerEnter plays the
 * blast sound once, widens the sphere collider by gun level and hands the contact to HitControl.
 * The first contact also starts a 0.12 s countdown and spawns a visual prefab. When the countdown
 * ends, FixedUpdate shrinks the collider, parks the body and clears both flags.
 */
using UnityEngine;

[System.Serializable]
public class Fugas_control : MonoBehaviour {
	private Touch_click touch_control;
	private Hit_control hit_control;
	private GameObject GO_Touch_control;
	
	private GameObject AudioBoom;
	
	public Transform blood_prefab;
	public Transform sparks_prefab;
	private Vector3 blood_pos;
	
	public Transform fugas_visual_prefab;
	public Transform fugas_visual_mini_prefab;
	private Vector3 visual_pos;
	/// <summary>
	/// Seconds left in the post-contact window; zero or less means no countdown is running.
	/// </summary>
	float time = 0;
	/// <summary>
	/// Set to 1 from first contact until the countdown ends, which both halts movement and stops a
	/// second visual spawn.
	/// </summary>
	int flag_fugas = 0;
	bool fl_audio = false;
	
	void  Start ()
	{
		GO_Touch_control = GameObject.Find("Ball_position");
		touch_control = (Touch_click)GO_Touch_control.GetComponent("Touch_click");
		
		GameObject hit_control_go = GameObject.Find("ScriptControl");
		hit_control = (Hit_control)hit_control_go.GetComponent("Hit_control");
		
		AudioBoom = GameObject.Find("Ball_Limit");
		
		Vector3 pos = transform.position;
		pos.y = pos.y + 1;
		transform.position = pos;
	}
	
	void  FixedUpdate ()
	{
		// The body stops where it first made contact, because flag_fugas becomes 1 there.
		if(renderer.isVisible && flag_fugas == 0)
			transform.Translate(0,0,Time.fixedDeltaTime * 650);
		
		if(time > 0){
			time -= Time.fixedDeltaTime;
			// With a 0.02 s physics step, the 0.12 s window lasts about six steps.
			if(time <= 0){
				gameObject.collider.GetComponent<SphereCollider>().radius = 0.5f;
				
				Vector3 pos = transform.position;
				// The body is moved to x 900, z 50 rather than destroyed, and its y is kept.
				pos.x = 900;
				pos.z = 50;
				transform.position = pos;
				
				flag_fugas = 0;
				fl_audio = false;
			}
		}
	}
	
	void  OnTriggerEnter ( Collider  other  ){
		if(other.gameObject.name=="Ball_position" ||
			other.gameObject.name=="Ball_Limit")
		return;
		
		if(!fl_audio){
			AudioBoom.audio.clip = touch_control.blast_short;
			AudioBoom.audio.Play();
			fl_audio = true;
		}
		
		SphereCollider sphere = gameObject.collider.GetComponent<SphereCollider>();
		// Levels 0 to 3 give radii from 1.5 to 2.5, and any other level leaves the radius
		// unchanged. The wider sphere catches further contacts during the window.
		if(touch_control.level_gun == 0)
			sphere.radius = 1.5f;
		else if(touch_control.level_gun == 1)
			sphere.radius = 1.8f;
		else if(touch_control.level_gun == 2)
			sphere.radius = 2.1f;
		else if(touch_control.level_gun == 3)
			sphere.radius = 2.5f;
		
		// Every contact that is not filtered calls HitControl, including contacts made during the
		// 0.12 s window.
		hit_control.HitControl(other,40,60);
		
		if(flag_fugas == 0){
			time = 0.12f;
			flag_fugas = 1;
			
			visual_pos = transform.position;
			visual_pos.y = 60;
			
			// Levels 0 and 1, and any negative level, get the mini visual.
			if(touch_control.level_gun <= 1)
				Instantiate(fugas_visual_mini_prefab, visual_pos, transform.rotation);
			else Instantiate(fugas_visual_prefab, visual_pos, transform.rotation);
		}
	}
}
