/*
 * Animates a 5×5 sprite sheet whose speed and lifetime depend on Touch_click.level_gun, read from
 * the "Ball_position" object in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossCicleTextureUV : MonoBehaviour
{
	private Touch_click touch_control;

	private GameObject GO_Touch_control;

	public int uvAnimationTileX;

	public int uvAnimationTileY;

	private float framesPerSecond;

	private Vector2 size;

	private int random_index;

	private float time;

	public CrossCicleTextureUV()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 10f;
	}

	public void Start()
	{
		this.GO_Touch_control = GameObject.Find("Ball_position");
		this.touch_control = (Touch_click)this.GO_Touch_control.GetComponent("Touch_click");
		this.size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		// Levels 0 and 1 run at 27 fps and destroy the object after 0.7 seconds. Levels 2 and 3
		// run at 38 fps and destroy it after 0.5 seconds. In both cases about 19 frames (0 to 18)
		// show before removal. For any other level_gun value, the speed stays at 10 fps and no
		// timed destruction is scheduled.
		if (this.touch_control.level_gun == 0)
		{
			this.framesPerSecond = 27f;
			UnityEngine.Object.Destroy(this.gameObject, 0.7f);
		}
		else if (this.touch_control.level_gun == 1)
		{
			this.framesPerSecond = 27f;
			UnityEngine.Object.Destroy(this.gameObject, 0.7f);
		}
		else if (this.touch_control.level_gun == 2)
		{
			this.framesPerSecond = 38f;
			UnityEngine.Object.Destroy(this.gameObject, 0.5f);
		}
		else if (this.touch_control.level_gun == 3)
		{
			this.framesPerSecond = 38f;
			UnityEngine.Object.Destroy(this.gameObject, 0.5f);
		}
	}

	public void Update()
	{
		this.time += Time.deltaTime;
		// Frames wrap at 25, but at the level-based speeds the object is destroyed before a wrap
		// happens.
		int frame = (int)(this.time * this.framesPerSecond);
		frame %= this.uvAnimationTileX * this.uvAnimationTileY;
		int column = frame % this.uvAnimationTileX;
		int row = frame / this.uvAnimationTileX;
		Vector2 offset = new Vector2(column * this.size.x, 1f - this.size.y - row * this.size.y);
		base.renderer.material.SetTextureOffset("_MainTex", offset);
		base.renderer.material.SetTextureScale("_MainTex", this.size);
	}

	public void Main()
	{
	}
}
