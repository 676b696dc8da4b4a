/*
 * Overlays hint images during the first seconds of a wave, plus a warning image while the player's
 * speed is low, timing both from this component's own clock. Update advances Time_Game only while
 * the game controller's endWave is false. OnGUI reads that timer together with the controller's
 * Level and Wave and the movement controller's speed.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Tutorial : MonoBehaviour
{
	public Game_control script_game_control;

	public Move_control script_move_control;

	/// <summary>
	/// Seconds of play counted by Update; nothing in this class resets it.
	/// </summary>
	private float Time_Game = 0f;

	public Texture TextureInfo1;

	public Texture TextureInfo2;

	public Texture TextureInfo3;

	public Texture TextureInfo4;

	public Texture TextureInfo5;

	public Texture TextureAlarm;

	private Rect InfoRect;

	public void Start()
	{
		// A square 90% of the screen width, centred on the screen; a 720x1280 screen gives 648x648
		// at (36, 316).
		this.InfoRect.width = Screen.width * 0.9f;
		this.InfoRect.height = this.InfoRect.width;
		this.InfoRect.x = Screen.width / 2f - this.InfoRect.width / 2f;
		this.InfoRect.y = Screen.height / 2f - this.InfoRect.height / 2f;
	}

	private void OnGUI()
	{
		// Hints show only during the first 5 seconds, for level 1 waves 1 to 3 and level 2 waves 1
		// and 2.
		if (this.Time_Game < 5f)
		{
			if (this.script_game_control.Level == 1)
			{
				if (this.script_game_control.Wave == 1)
				{
					GUI.DrawTexture(this.InfoRect, this.TextureInfo1);
				}
				else
				{
					if (this.script_game_control.Wave == 2)
					{
						GUI.DrawTexture(this.InfoRect, this.TextureInfo2);
					}
					else
					{
						if (this.script_game_control.Wave == 3)
						{
							GUI.DrawTexture(this.InfoRect, this.TextureInfo3);
						}
					}
				}
			}
			if (this.script_game_control.Level == 2)
			{
				if (this.script_game_control.Wave == 1)
				{
					GUI.DrawTexture(this.InfoRect, this.TextureInfo4);
				}
				else
				{
					if (this.script_game_control.Wave == 2)
					{
						GUI.DrawTexture(this.InfoRect, this.TextureInfo5);
					}
				}
			}
		}
		// After 4 seconds the warning shows whenever speed is below 360; between 4 and 5 seconds
		// it is drawn after any hint, and so on top of it.
		if (this.Time_Game > 4f && this.script_move_control.speed < 360f)
		{
			GUI.DrawTexture(this.InfoRect, this.TextureAlarm);
		}
	}

	public void Update()
	{
		// The clock pauses while endWave is true.
		if (!this.script_game_control.endWave)
		{
			this.Time_Game += Time.deltaTime;
		}
	}

	public void Main()
	{
	}
}
