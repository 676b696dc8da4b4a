/*
 * Sizes a spawned visual to match the gun level. Start reads level_gun from Touch_click on
 * Ball_position, lifts the object one unit and sets x and z scale, from 100 at level 0 to 200 at
 * level 3, leaving y scale alone.
 */
using UnityEngine;

[System.Serializable]
public class Fugas_visual_control : MonoBehaviour {
	private Touch_click touch_control;
	private GameObject GO_Touch_control;
	
	public Transform fugas_visual_prefab;
	public Transform fugas_visual_mini_prefab;
	private Vector3 visual_pos;
	float time = 0;
	int flag_fugas = 0;
		
	void  Start ()
	{
		GO_Touch_control = GameObject.Find("Ball_position");
		touch_control = (Touch_click)GO_Touch_control.GetComponent("Touch_click");
		
		Vector3 pos = transform.position;
		pos.y = pos.y + 1;
		transform.position = pos;
		
		Vector3 scale = transform.localScale;
		// A level outside 0 to 3 keeps the prefab's own scale.
		if(touch_control.level_gun == 0)
			{
			scale.x = 100;
			scale.z = 100;
			transform.localScale = scale;
			}
		else if(touch_control.level_gun == 1)
			{
			scale.x = 140;
			scale.z = 140;
			transform.localScale = scale;
			}
		else if(touch_control.level_gun == 2)
			{
			scale.x = 166;
			scale.z = 166;
			transform.localScale = scale;
			}
		else if(touch_control.level_gun == 3)
			{
			scale.x = 200;
			scale.z = 200;
			transform.localScale = scale;
			}
	}
}
