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
		this.InfoRect.width = (float)Screen.width * 0.9f;
		this.InfoRect.height = this.InfoRect.width;
		this.InfoRect.x = (float)Screen.width / 2f - this.InfoRect.width / 2f;
		this.InfoRect.y = (float)Screen.height / 2f - this.InfoRect.height / 2f;
	}

	private void OnGUI()
	{
		// Hints show only during the first 5 seconds, for level 1 waves 1 to 3 and level 2 waves 1
		// and 2.
		bool flag = (double)this.Time_Game < 5.0;
		if (flag)
		{
			bool flag2 = this.script_game_control.Level == 1;
			if (flag2)
			{
				int wave = this.script_game_control.Wave;
				bool flag3 = wave == 1;
				if (flag3)
				{
					GUI.DrawTexture(this.InfoRect, this.TextureInfo1);
				}
				else
				{
					bool flag4 = wave == 2;
					if (flag4)
					{
						GUI.DrawTexture(this.InfoRect, this.TextureInfo2);
					}
					else
					{
						bool flag5 = wave == 3;
						if (flag5)
						{
							GUI.DrawTexture(this.InfoRect, this.TextureInfo3);
						}
					}
				}
			}
			bool flag6 = this.script_game_control.Level == 2;
			if (flag6)
			{
				int wave2 = this.script_game_control.Wave;
				bool flag7 = wave2 == 1;
				if (flag7)
				{
					GUI.DrawTexture(this.InfoRect, this.TextureInfo4);
				}
				else
				{
					bool flag8 = wave2 == 2;
					if (flag8)
					{
						GUI.DrawTexture(this.InfoRect, this.TextureInfo5);
					}
				}
			}
		}
		// After 4 seconds the warning shows whenever speed is below 360; between 4 and 5 seconds
		// it is drawn after any hint, and so on top of it.
		bool flag9 = (double)this.Time_Game > 4.0 && !((double)this.script_move_control.speed >= 360.0);
		if (flag9)
		{
			GUI.DrawTexture(this.InfoRect, this.TextureAlarm);
		}
	}

	public void Update()
	{
		// The clock pauses while endWave is true.
		bool flag = !this.script_game_control.endWave;
		if (flag)
		{
			this.Time_Game += Time.deltaTime;
		}
	}

	public void Main()
	{
	}
}
