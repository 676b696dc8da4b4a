/*
 * Holds the same 5×5 grid and 10 fps defaults as the other sheet animators, but has an empty Start
 * and no Update, so it changes nothing on the material.
 */
using System;
using UnityEngine;

[Serializable]
public class MinometCicleTextureUV : MonoBehaviour
{
	public int uvAnimationTileX;

	public int uvAnimationTileY;

	public float framesPerSecond;

	private Vector2 size;

	private int random_index;

	private float time;

	public MinometCicleTextureUV()
	{
		this.uvAnimationTileX = 5;
		this.uvAnimationTileY = 5;
		this.framesPerSecond = 10f;
	}

	public void Start()
	{
	}

	public void Main()
	{
	}
}
