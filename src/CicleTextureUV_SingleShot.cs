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
		this.size = new Vector2(1f / (float)this.uvAnimationTileX, 1f / (float)this.uvAnimationTileY);
		this.time = 0f;
	}

	public void Update()
	{
		this.time += Time.deltaTime;
		if (this.time >= 1f)
		{
			return;
		}
		this.index = (int)(this.time * (float)this.framesPerSecond);
		this.index %= this.uvAnimationTileX * this.uvAnimationTileY;
		int num = this.index % this.uvAnimationTileX;
		int num2 = this.index / this.uvAnimationTileX;
		Vector2 vector = new Vector2((float)num * this.size.x, 1f - this.size.y - (float)num2 * this.size.y);
		base.renderer.material.SetTextureOffset("_MainTex", vector);
		base.renderer.material.SetTextureScale("_MainTex", this.size);
		if (this.index == 24)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void Main()
	{
	}
}
