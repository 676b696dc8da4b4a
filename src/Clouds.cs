/*
 * Scrolls the main texture diagonally at a slow, constant rate, such as for a drifting cloud
 * layer.
 */
using System;
using UnityEngine;

[Serializable]
public class Clouds : MonoBehaviour
{
	public int uvAnimationTileX;

	public int uvAnimationTileY;

	public float framesPerSecond;

	public float index;

	public Clouds()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 1f;
	}

	public void Update()
	{
		// The offset grows by 0.05 per second and wraps back by 1, so one full scroll cycle takes
		// 20 seconds.
		this.index += Time.deltaTime * 0.05f;
		if (this.index > 1f)
		{
			this.index -= 1f;
		}
		Vector2 vector = new Vector2(this.index, this.index);
		base.renderer.material.SetTextureOffset("_MainTex", vector);
	}

	public void Main()
	{
	}
}
