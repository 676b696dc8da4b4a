/*
 * Plays a one-time 5×5 sheet animation that spawns a FarmZombSlow partway through. After the
 * spawn, the tail frames 21 to 24 are held one second each before the object destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class CicleTextureUV_NewFarmSlow : MonoBehaviour
{
	public int uvAnimationTileX;

	public int uvAnimationTileY;

	public int index;

	public float framesPerSecond;

	private Vector2 size;

	private int random_index;

	private float time;

	private float time_destroy;

	public Transform FarmZombSlow;

	public bool flag_new;

	public CicleTextureUV_NewFarmSlow()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 10f;
	}

	public void Start()
	{
		this.size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		this.time_destroy = 1f;
	}

	public void Update()
	{
		// Once the index reaches 21, a one-second countdown advances it instead of elapsed time.
		// The object is destroyed after frame 24 has been held for a second.
		if (this.index >= 21)
		{
			this.time_destroy -= Time.deltaTime;
			if (this.time_destroy <= 0f)
			{
				if (this.index == 24)
				{
					UnityEngine.Object.Destroy(this.gameObject);
				}
				this.index++;
				this.time_destroy = 1f;
			}
		}
		else
		{
			// The test uses the index from the previous Update, about 1.8 seconds in at 10 fps.
			// flag_new allows only one FarmZombSlow, created with this object's position and
			// rotation.
			if (this.index == 18 && !this.flag_new)
			{
				UnityEngine.Object.Instantiate(this.FarmZombSlow, base.transform.position, base.transform.rotation);
				this.flag_new = true;
			}
			this.time += Time.deltaTime;
			// At 10 fps, 1.85 seconds of elapsed time yields index 18.
			this.index = (int)(this.time * this.framesPerSecond);
			this.index %= this.uvAnimationTileX * this.uvAnimationTileY;
		}
		int column = this.index % this.uvAnimationTileX;
		int row = this.index / this.uvAnimationTileX;
		Vector2 offset = new Vector2(column * this.size.x, 1f - this.size.y - row * this.size.y);
		base.renderer.material.SetTextureOffset("_MainTex", offset);
		base.renderer.material.SetTextureScale("_MainTex", this.size);
	}

	public void Main()
	{
	}
}
