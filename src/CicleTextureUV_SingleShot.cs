/*
 * Plays a sprite-sheet animation for at most one second and destroys the object if frame 24 is
 * reached within that second.
 */
using System;
using UnityEngine;

[Serializable]
public class CicleTextureUV_SingleShot : MonoBehaviour
{
	public int uvAnimationTileX;

	public int uvAnimationTileY;

	public int index;

	public float framesPerSecond;

	private Vector2 size;

	private int random_index;

	private float time;

	public CicleTextureUV_SingleShot()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 10f;
	}

	public void Start()
	{
		this.size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		this.time = 0f;
	}

	public void Update()
	{
		this.time += Time.deltaTime;
		// After one second Update does nothing more, and the last frame set stays on the material.
		if (this.time >= 1f)
		{
			return;
		}
		this.index = (int)(this.time * this.framesPerSecond);
		this.index %= this.uvAnimationTileX * this.uvAnimationTileY;
		int column = this.index % this.uvAnimationTileX;
		int row = this.index / this.uvAnimationTileX;
		Vector2 offset = new Vector2(column * this.size.x, 1f - this.size.y - row * this.size.y);
		base.renderer.material.SetTextureOffset("_MainTex", offset);
		base.renderer.material.SetTextureScale("_MainTex", this.size);
		// At the default 10 fps only frames 0 to 9 play within the first second. Frame 24 is
		// reached only when framesPerSecond is about 25 or higher.
		if (this.index == 24)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void Main()
	{
	}
}
