/*
 * A damaging sprite-sheet effect. Start sets its x and z scale from the gun level: 150 at level 0
 * and 200 at levels 1 to 3. Update then steps through a grid of frames via the material's main
 * texture offset and scale, and plays the blast sound on the first frame. The object is destroyed
 * when the animation wraps or reaches index 24. Every trigger contact except the ball objects and
 * other Minomet clones goes to HitControl.
 */
using UnityEngine;

[System.Serializable]
public class Minomet_control : MonoBehaviour {
	
	private Touch_click touch_control;
	private Hit_control hit_control;
	private GameObject GO_Touch_control;
	
	
	private GameObject AudioBoom;
	bool fl_audio = false;
	
	
	//Параметры анимации
	public int uvAnimationTileX = 5;
	public int uvAnimationTileY = 5;
	public float framesPerSecond = 50;
	private Vector2 size;
	
	private int random_index;
	private float time = 0;
	private int index;
	private int max_index;
	
	
	void  Start (){
		
		// Each tile's share of the texture, for example 0.2 by 0.2 for a 5 by 5 grid.
		size = new Vector2 (1f / uvAnimationTileX, 1f / uvAnimationTileY);
		
		
		AudioBoom = GameObject.Find("Ball_Limit");
		
		GO_Touch_control = GameObject.Find("Ball_position");
		touch_control = (Touch_click)GO_Touch_control.GetComponent("Touch_click");
		
		GameObject hit_control_go = GameObject.Find("ScriptControl");
		hit_control = (Hit_control)hit_control_go.GetComponent("Hit_control");
		
		Vector3 scale = gameObject.transform.localScale;
		if(touch_control.level_gun == 0){
			scale.x = 150;
			scale.z = 150;
			gameObject.transform.localScale = scale;
		}
		else if(touch_control.level_gun == 1){
			scale.x = 200;
			scale.z = 200;
			gameObject.transform.localScale = scale;
		}
		else if(touch_control.level_gun == 2){
			scale.x = 200;
			scale.z = 200;
			gameObject.transform.localScale = scale;
		}
		else if(touch_control.level_gun == 3){
			scale.x = 200;
			scale.z = 200;
			gameObject.transform.localScale = scale;
		}
		
				
	}
	
	
	
		void  OnTriggerEnter ( Collider  other ){
		if(other.gameObject.name=="Ball_position" || 
			other.gameObject.name=="Ball_Limit" || other.gameObject.name=="Minomet(Clone)")
		return;
		
		hit_control.HitControl(other,5,10);
		
	}
	

		void  Update (){
		
		// Calculate index
		time += Time.deltaTime;
		// The frame comes from elapsed time: at 50 frames per second, 0.3 s gives index 15.
		index = (int)(time * framesPerSecond);
		
		// repeat when exhausting all frames
		index = index % (uvAnimationTileX * uvAnimationTileY);
		
		if(max_index < index)
			max_index = index;
		
		
		// max_index holds the highest frame reached, so a drop of more than two below it means the
		// index wrapped. For example, max 24 followed by index 0 destroys the object.
		if(index < max_index-2){
			Destroy(gameObject);
		}
		
		
		// Split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		// Index 7 with 5 columns gives u 2 and v 1.
		int vIndex = index / uvAnimationTileX;
		
		
		
		// Build offset
		Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size);
		
		// 24 is the last index of the default 5 by 5 grid, and this check does not follow the tile
		// fields. Destroy is deferred, so the rest of Update still runs.
		if(index==24)	
		Destroy(gameObject);
		
		if(!fl_audio){
			AudioBoom.audio.clip = touch_control.blast_short;
			AudioBoom.audio.Play();
			fl_audio = true;
		}
		
	}
	
}
