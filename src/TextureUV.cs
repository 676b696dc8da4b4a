/*
 * Loops a 5×5 sprite sheet with a random starting frame, so copies of the same object animate out
 * of step with each other. Updates stop while Game_control.flag_freeze is nonzero.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureUV : MonoBehaviour
{
	private Game_control script_control;

	private GameObject GO_ScriptControl;

	public int uvAnimationTileX;

	public int uvAnimationTileY;

	public float framesPerSecond;

	private Vector2 size;

	private int random_index;

	public TextureUV()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 10f;
	}

	public void Start()
	{
		this.GO_ScriptControl = GameObject.Find("ScriptControl");
		this.script_control = (Game_control)this.GO_ScriptControl.GetComponent("Game_control");
		this.size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		// The random offset is 1 to 25, because the integer upper bound is excluded.
		this.random_index = UnityEngine.Random.Range(1, 26);
	}

	public void Update()
	{
		if (this.script_control.flag_freeze != 0)
		{
			return;
		}
		// The frame is computed from global Time.time, not from accumulated local time. After a
		// freeze ends, the animation jumps to where it would have been. Example: Time.time 3.0 at
		// 10 fps plus offset 7 gives 37 % 25 = 12, which is column 2, row 2.
		int frame = (int)(Time.time * this.framesPerSecond + this.random_index);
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
