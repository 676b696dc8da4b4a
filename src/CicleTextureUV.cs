/*
 * Loops a sprite-sheet animation on this renderer's main texture. It steps through a grid of tiles
 * at framesPerSecond and starts again after the last tile.
 */
using System;
using UnityEngine;

[Serializable]
public class CicleTextureUV : MonoBehaviour
{
	public int uvAnimationTileX;

	public int uvAnimationTileY;

	public float framesPerSecond;

	private Vector2 size;

	private int random_index;

	private float time;

	public CicleTextureUV()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 10f;
	}

	public void Start()
	{
		// Each tile is a fraction of the texture: 1/5 by 1/5 on the default 5×5 grid.
		this.size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
	}

	public void Update()
	{
		this.time += Time.deltaTime;
		int frame = (int)(this.time * this.framesPerSecond);
		frame %= this.uvAnimationTileX * this.uvAnimationTileY;
		int column = frame % this.uvAnimationTileX;
		int row = frame / this.uvAnimationTileX;
		// Rows are counted down from the top of the texture. On a 5×5 grid, frame 7 is column 2,
		// row 1, giving an offset of (0.4, 0.6).
		Vector2 offset = new Vector2(column * this.size.x, 1f - this.size.y - row * this.size.y);
		base.renderer.material.SetTextureOffset("_MainTex", offset);
		base.renderer.material.SetTextureScale("_MainTex", this.size);
	}

	public void Main()
	{
	}
}
