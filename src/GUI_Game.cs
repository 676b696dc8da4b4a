/*
 * Draws a screen-space HUD with Unity IMGUI over a driving shooter and runs its end-of-wave flow.
 * Start sizes the fixed HUD rectangles once from the screen size. OnGUI reads live state from the
 * Move_control, Game_control and Touch_click references on every GUI event, then draws the gauges,
 * the counters and whichever dialog the game state calls for. When Game_control reports the wave
 * over, OnGUI moves the saved experience in PlayerPrefs once and sets score, which makes Update
 * drain total_score[0] into total_game_score step by step. Update sets flag_ok once that drain
 * ends, which gates the new-level banner, while the Upgrade and Next buttons only act once
 * total_score[0] reads zero.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Game : MonoBehaviour
{
		public Move_control script_move_control;
		public Game_control script_game_control;
		public Touch_click script_touch_control;

		public GUISkin customSkin;

		public GUIStyle TotalScore;
		public GUIStyle Score;
		public GUIStyle TableHeader;
		public GUIStyle TableText;
		public GUIStyle AllText;
		public GUIStyle NextLevelText;
		public GUIStyle NewLevelText;

		public Font BigFonts;
		public Font LittleFonts;

		public int[] ac_mas;

		int j;
		/// <summary>
		/// Start and OnGUI both use i as their loop counter, so it carries no meaning between
		/// calls.
		/// </summary>
		int i;
		/// <summary>
		/// Seconds left before Update moves the next chunk of score; each step resets it to 0.1 or
		/// 0.01.
		/// </summary>
		float taim_delay = .01f;
		/// <summary>
		/// OnGUI sets this when the wave ends, and while it is true Update drains the wave score.
		/// </summary>
		bool score;

		/// <summary>
		/// Becomes true once the wave score has fully drained; it gates both the new-level banner
		/// and its timer.
		/// </summary>
		bool flag_ok;

		/// <summary>
		/// Raised when the end-of-wave ladder lifts ball_level.
		/// </summary>
		public bool flag_new_ball_level;
		bool flag_window;
		/// <summary>
		/// Seconds the banner counts down in Update before flag_window is set.
		/// </summary>
		float taim_new_level = 3;

		/// <summary>
		/// One-shot guard so the PlayerPrefs experience transfer runs once, even though OnGUI is
		/// called several times per frame.
		/// </summary>
		bool fl_endWave = true;
		/// <summary>
		/// Holds TempXP as it was before being zeroed, and is shown as XP in the summary.
		/// </summary>
		int ScoreFinal;

		public Texture TextureBorderTopLeft;
		public Texture TextureBorderTopRight;
		
		public Texture TextureBorderBotLeft;
		public Texture TextureBorderBotRight;
		
		public Texture TextureSpeed;
		public Texture TextureSpeedInd;
		
		public Texture TextureTurboBackground;
		public Texture TextureTurboElement;
		public Texture TextureTurboUse;
		
		public Texture TextureWeaponLevel;
		
		public Texture TextureSniper;
		public Texture TextureMinomet;
		public Texture TextureFugas;
		public Texture TexturePistol;
		public Texture TextureDrob;
		
		public Texture TextureDead;
		public Texture TextureNewLevel;
		
		Rect TopLeftBorderRect;
		Rect TopRightBorderRect;
		Rect BotLeftBorderRect;
		Rect BotRightBorderRect;
		Rect SpeedRect;
		Rect SpeedIndRect;
		Rect TurboBgRect;
		/// <summary>
		/// Filled in the inspector; it must hold at least ten entries because Start and OnGUI index
		/// slots 0 to 9.
		/// </summary>
		public Rect[] TurboRect;
		Rect WeaponLevel1;
		Rect WeaponLevel2;
		Rect WeaponLevel3;
		Rect WeaponLevel4;
		Rect XPRect;
		Rect LastXPRect;
		Rect WeaponTypeRect;
		Rect DeadRect;
		Rect WeaponLeftRect;
		
		/// <summary>
		/// Kept between frames, so a type_gun value outside the listed ones keeps showing the last
		/// computed count.
		/// </summary>
		int WeaponCountLeft;
		
		/// <summary>
		/// Seconds of play accumulated by Update while the wave runs; the summary shows it as
		/// minutes and seconds.
		/// </summary>
		float Time_Game;

		/// <summary>
		/// Computes the layout once, so later resolution changes do not move these rectangles,
		/// while the dialogs in OnGUI are recomputed on every call. Each corner border is anchored
		/// to its own corner and scaled by a different divisor; on a 1920-wide screen the top-left
		/// piece is 1280 wide.
		/// </summary>
		public virtual void Start()
		{
			TopLeftBorderRect.width = Screen.width / 1.5f;
			TopLeftBorderRect.height = Screen.height / 1.5f;
			TopLeftBorderRect.x = 0;
			TopLeftBorderRect.y = 0;

			TopRightBorderRect.width = Screen.width / 1.4f;
			TopRightBorderRect.height = Screen.height / 1.4f;
			TopRightBorderRect.x = Screen.width - TopRightBorderRect.width;
			TopRightBorderRect.y = 0;

			BotLeftBorderRect.width = Screen.width / 1.8f;
			BotLeftBorderRect.height = Screen.height / 1.8f;
			BotLeftBorderRect.x = 0;
			BotLeftBorderRect.y = Screen.height - BotLeftBorderRect.height;

			BotRightBorderRect.width = Screen.width / 1.35f;
			BotRightBorderRect.height = Screen.height / 1.35f;
			BotRightBorderRect.x = Screen.width - BotRightBorderRect.width;
			BotRightBorderRect.y = Screen.height - BotRightBorderRect.height;
			
			// Screen.height is an int, so this division truncates: a height of 1080 gives 54,
			// which makes the gauge 432 wide with its right edge at 95% of the screen width.
			SpeedRect.height = (Screen.height / 20);
			SpeedRect.width = SpeedRect.height * 8;
			
			SpeedRect.x = Screen.width * 0.95f - SpeedRect.width;
			SpeedRect.y = Screen.height * 0.05f;
			
			SpeedIndRect.height = SpeedRect.height;
			// The needle is one fortieth of the gauge width.
			SpeedIndRect.width = SpeedRect.width / 40f;

			TurboBgRect.height = Screen.height / 4.6f;
			TurboBgRect.width = TurboBgRect.height;

			TurboBgRect.x = Screen.width * 0.96f - TurboBgRect.width;
			TurboBgRect.y = Screen.height * 0.96f - TurboBgRect.height;

			// Slot 0 sits at 73% of the screen height and each following slot is 5% higher. On a
			// 1080-high screen slot 0 has height 36 and y 752.4, and slot 9 has y 266.4. All slots
			// share one x near the right side of the turbo background.
			for (i = 0; i <= 9; i++)
			{
				TurboRect[i].height = Screen.height / 30;
				TurboRect[i].width = TurboRect[i].height / 3;

				TurboRect[i].x = TurboBgRect.x + TurboBgRect.width * 0.86f;
				TurboRect[i].y = Screen.height * (0.73f - i * 0.05f) - TurboRect[i].height;
			}


			// The four pips stack upward from 94% of the screen height, each one pip height above
			// the last, so level 1 is the lowest.
			WeaponLevel1.height = Screen.height / 30;
			WeaponLevel1.width = WeaponLevel1.height;

			WeaponLevel1.x = Screen.width * 0.03f;
			WeaponLevel1.y = Screen.height * 0.94f - WeaponLevel1.height * 1f;

			WeaponLevel2.height = WeaponLevel1.height;
			WeaponLevel2.width = WeaponLevel1.width;

			WeaponLevel2.x = WeaponLevel1.x;
			WeaponLevel2.y = Screen.height * 0.94f - WeaponLevel1.height * 2f;

			WeaponLevel3.height = WeaponLevel1.height;
			WeaponLevel3.width = WeaponLevel1.width;

			WeaponLevel3.x = WeaponLevel1.x;
			WeaponLevel3.y = Screen.height * 0.94f - WeaponLevel1.height * 3f;

			WeaponLevel4.height = WeaponLevel1.height;
			WeaponLevel4.width = WeaponLevel1.width;

			WeaponLevel4.x = WeaponLevel1.x;
			WeaponLevel4.y = Screen.height * 0.94f - WeaponLevel1.height * 4f;


			XPRect.height = (Screen.height / 20);
			// XPRect, LastXPRect and WeaponLeftRect take their widths from SpeedRect.height, so
			// the speed gauge must be sized before them.
			XPRect.width = SpeedRect.height * 8;

			XPRect.x = Screen.width * 0.03f;
			XPRect.y = Screen.height * 0.04f;
			
			LastXPRect.height = (Screen.height / 18);
			LastXPRect.width = SpeedRect.height * 8;

			LastXPRect.x = Screen.width * 0.15f;
			LastXPRect.y = Screen.height * 0.04f;
			
			
			WeaponTypeRect.height = (Screen.height / 20);
			WeaponTypeRect.width = WeaponTypeRect.height * 4;

			WeaponTypeRect.x = Screen.width * 0.07f;
			WeaponTypeRect.y = Screen.height * 0.94f - WeaponTypeRect.height;
			
			WeaponLeftRect.height = (Screen.height / 18);
			WeaponLeftRect.width = SpeedRect.height * 8;

			WeaponLeftRect.x = Screen.width * 0.25f;
			WeaponLeftRect.y = Screen.height * 0.94f - WeaponLeftRect.height;
		}

		/// <summary>
		/// Unity calls this for every GUI event, so all drawing and button checks here repeat
		/// several times per frame; any state change that must happen once needs a guard such as
		/// fl_endWave.
		/// </summary>
		public virtual void OnGUI()
		{

			GUI.skin = customSkin;
			
			// Assigning the font through GUI.skin changes customSkin itself; screens 641 pixels
			// wide or narrower get LittleFonts.
			if(Screen.width <= 641) GUI.skin.font = LittleFonts;
			else GUI.skin.font = BigFonts;

			// The needle's x is the gauge's left edge plus a fraction of its width. At speed 0
			// that fraction is 0.47 and it rises with forward speed. Negative speed uses a
			// separate base of 0.371 and adds the absolute speed divided by 505.
			if(script_move_control.speed >= 0) SpeedIndRect.x = Screen.width * 0.95f - SpeedRect.width + SpeedRect.width * (0.47f + script_move_control.speed/1127.659f);
			else SpeedIndRect.x = Screen.width * 0.95f - SpeedRect.width + SpeedRect.width * (0.371f + script_move_control.speed * -1 / 505);

			SpeedIndRect.y = SpeedRect.y;
			
			GUI.DrawTexture(TopLeftBorderRect, TextureBorderTopLeft);
			GUI.DrawTexture(TopRightBorderRect, TextureBorderTopRight);

			GUI.DrawTexture(BotLeftBorderRect, TextureBorderBotLeft);
			GUI.DrawTexture(BotRightBorderRect, TextureBorderBotRight);

			GUI.DrawTexture(SpeedRect, TextureSpeed);
			GUI.DrawTexture(SpeedIndRect, TextureSpeedInd);
			
			GUI.DrawTexture(TurboBgRect, TextureTurboBackground);

			// Only the first turbo_max slots are drawn, and any slot whose number exceeds
			// turbo_count shows the used texture. For example, turbo_max 5 with turbo_count 3
			// gives three full slots, two used ones and five hidden.
			for (i = 0; i <= 9; i++)
				if(i + 1 <= script_game_control.turbo_max)
					if(script_game_control.turbo_count < i + 1) GUI.DrawTexture(TurboRect[i], TextureTurboUse);
					else  GUI.DrawTexture(TurboRect[i], TextureTurboElement);
			
			// Pips fill from the bottom: level_gun 2 draws WeaponLevel1 and WeaponLevel2, and any
			// value above 4 still draws only four.
			if(script_touch_control.level_gun > 3)GUI.DrawTexture(WeaponLevel4, TextureWeaponLevel);
			if(script_touch_control.level_gun > 2)GUI.DrawTexture(WeaponLevel3, TextureWeaponLevel);
			if(script_touch_control.level_gun > 1)GUI.DrawTexture(WeaponLevel2, TextureWeaponLevel);
			if(script_touch_control.level_gun > 0)GUI.DrawTexture(WeaponLevel1, TextureWeaponLevel);
			
			// The running score and the last gain are hidden once the player is dead; last_score
			// shows, with a leading plus, only when it is nonzero.
			if(!script_game_control.dead)
			{
				GUI.Label(XPRect, script_game_control.total_score[0].ToString(), TotalScore);
				if(script_game_control.last_score != 0)GUI.Label(LastXPRect, "+" + script_game_control.last_score.ToString(), Score);
			}
			
			// A type_gun of 2, or any value not listed, draws no weapon icon.
			if(script_touch_control.type_gun == 1) GUI.DrawTexture(WeaponTypeRect, TexturePistol);
			else if(script_touch_control.type_gun == 3) GUI.DrawTexture(WeaponTypeRect, TextureDrob);
			else if(script_touch_control.type_gun == 6) GUI.DrawTexture(WeaponTypeRect, TextureSniper);
			else if(script_touch_control.type_gun == 4) GUI.DrawTexture(WeaponTypeRect, TextureFugas);
			else if(script_touch_control.type_gun == 5) GUI.DrawTexture(WeaponTypeRect, TextureMinomet);
			
			// Remaining ammo is the selected weapon's capacity minus count_fire, clamped below at
			// zero.
			if(script_touch_control.type_gun == 1) WeaponCountLeft = script_touch_control.pistol_count_bullet - script_touch_control.count_fire;
			else if(script_touch_control.type_gun == 3) WeaponCountLeft = script_touch_control.drob_count_bullet - script_touch_control.count_fire;
			else if(script_touch_control.type_gun == 4) WeaponCountLeft = script_touch_control.fugas_count_bullet - script_touch_control.count_fire;
			else if(script_touch_control.type_gun == 5) WeaponCountLeft = script_touch_control.minomet_count_bullet - script_touch_control.count_fire;
			else if(script_touch_control.type_gun == 6) WeaponCountLeft = script_touch_control.sniper_count_bullet - script_touch_control.count_fire;
			
			if(WeaponCountLeft < 0) WeaponCountLeft = 0;
			GUI.Label(WeaponLeftRect, WeaponCountLeft.ToString(), TotalScore);
			
			
			if(script_game_control.dead == true)
			{
				// DeadRect is a centred square half the screen width across.
				DeadRect.width = Screen.width * 0.5f;
				DeadRect.height = DeadRect.width;
				
				DeadRect.x = Screen.width / 2 - DeadRect.width/2;
				DeadRect.y = Screen.height / 2 - DeadRect.height/2;
			
				GUI.DrawTexture(DeadRect, TextureDead);
				
				Rect RectMenu = new Rect();
				RectMenu.width = DeadRect.width * 0.4f;
				RectMenu.height = (Screen.height * 0.07f);
				
				// The right edge of Menu sits 27.5% of the screen width left of centre, and the
				// left edge of Restart sits the same distance right of it.
				RectMenu.x = Screen.width / 2 - RectMenu.width - Screen.width * 0.275f;
				RectMenu.y = Screen.height * 0.5f - RectMenu.height * 0.5f;
				
				// Time.timeScale is global and persists across scene loads, so it is restored to 1
				// before leaving.
				if(GUI.Button(RectMenu, "Menu")) {Time.timeScale = 1; Application.LoadLevel("Menu");}
				
				Rect RectRestart = new Rect();
				RectRestart.width = DeadRect.width * 0.4f;
				RectRestart.height = (Screen.height * 0.07f);
				
				RectRestart.x = Screen.width / 2 + Screen.width * 0.275f;
				RectRestart.y = Screen.height * 0.5f - RectRestart.height * 0.5f;
				
				if(GUI.Button(RectRestart, "Restart")) {Time.timeScale = 1; Application.LoadLevel("Level1");}
			}
			
			if(script_game_control.endWave == true)
			{
				// Starts the score drain in Update; this is set again on every GUI event while the
				// wave-end state holds.
				score = true;
				
				// Runs once per summary: it keeps TempXP for display, adds it into TotalXP, then
				// zeroes TempXP and WeaponXP.
				if(fl_endWave == true)
				{
					ScoreFinal = PlayerPrefs.GetInt("TempXP");
					PlayerPrefs.SetInt("TotalXP", PlayerPrefs.GetInt("TotalXP") + PlayerPrefs.GetInt("TempXP"));
					PlayerPrefs.SetInt("TempXP", 0);
					
					PlayerPrefs.SetInt("WeaponXP", 0);
					fl_endWave = false;
				}
				
				Rect Wave = new Rect();
				Wave.width = Screen.width * 0.6f;
				Wave.height = Screen.height * 0.75f;
				
				Wave.x = Screen.width / 2 - Wave.width/2;
				Wave.y = Screen.height / 2 - Wave.height/2;
				
				// The heading shows the saved NextLevel minus one, so NextLevel 3 reads "Wave 2
				// Completed!".
				GUI.Box(Wave, "Wave " + (PlayerPrefs.GetInt("NextLevel") - 1) + " " + "Completed!");
				
				Rect Line_1 = new Rect();
				Line_1.width = Wave.width * 0.9f;
				Line_1.height = Screen.height * 0.01f;
				
				Line_1.x = Screen.width / 2 - Line_1.width/2;
				Line_1.y = Screen.height * 0.25f;

				// Both divider lines reuse the turbo element texture.
				GUI.DrawTexture(Line_1, TextureTurboElement);
				
				Rect Text_score = new Rect();
				Text_score.width = Wave.width * 0.6f;
				Text_score.height = Text_score.width * 0.3f;
				
				Text_score.x = Screen.width / 2 - Text_score.width/2;
				Text_score.y = Screen.height * 0.28f;

				GUI.Label(Text_score, "Score", TableHeader);
				
				GUI.Label(new Rect {width = Wave.width * 0.5f, height = Wave.height * 0.5f, x = Wave.x * 1.25f, y = Screen.height * 0.37f}, "Kills\nCrushed\nAccuracy\nTime\nXP\n", TableText);

				// Hits and shots are summed over slots 1 to 6 only, leaving out slot 0, so both
				// arrays need at least seven entries.
				int fire_mas_ok = script_touch_control.fire_count_ok[1] + script_touch_control.fire_count_ok[2]
					+ script_touch_control.fire_count_ok[3] + script_touch_control.fire_count_ok[4]
						+ script_touch_control.fire_count_ok[5] + script_touch_control.fire_count_ok[6];

				int fire_mas_all = script_touch_control.fire_all_count[1] + script_touch_control.fire_all_count[2]
					+ script_touch_control.fire_all_count[3] + script_touch_control.fire_all_count[4] 
						+ script_touch_control.fire_all_count[5] + script_touch_control.fire_all_count[6];

				// With no shots recorded the divisor becomes 100, which avoids dividing by zero.
				// Integer division truncates, so 2 hits from 3 shots gives 66.
				if(fire_mas_all == 0) fire_mas_all = 100;
				int accuracy = fire_mas_ok * 100 / fire_mas_all;
				
				// Time is shown without padding: 125.4 seconds prints as 2:5.
				GUI.Label(new Rect {width = Wave.width * 0.3f, height = Wave.height * 0.5f, x = Wave.x + Wave.width * 0.77f, y = Screen.height * 0.37f}, 
				script_game_control.zomb_killed + "\n" +
				script_game_control.zomb_crushed + "\n" +
				accuracy + "%" + "\n"
				+ Math.Floor(Time_Game / 60) + ":" + Math.Floor(Time_Game % 60) + "\n"
				+ ScoreFinal + "\n" ,
				TableText);
				
				Rect Line_two = new Rect();
				Line_two.width = Wave.width * 0.9f;
				Line_two.height = Screen.height * 0.01f;
				
				Line_two.x = Screen.width / 2 - Line_1.width/2;
				Line_two.y = Screen.height * 0.7f;
				
				GUI.DrawTexture(Line_two, TextureTurboElement);
				
				
				Rect Next_level = new Rect();
				Next_level.width = Wave.width * 0.9f;
				Next_level.height = Screen.height * 0.3f;
				
				Next_level.x = Screen.width / 2 - Next_level.width/2;
				Next_level.y = Screen.height * 0.73f;
				
				
				
				// Thresholds are checked from the top down and the first one total_game_score
				// exceeds wins, so only the highest level reached applies, and this ladder never
				// lowers ball_level. It runs on every GUI event while the summary shows, so the
				// level can climb mid-count as Update drains points. ball_level_step needs at
				// least 16 entries. For example, with step[3] at 300 and step[4] at 600, a total
				// of 450 sets level 3.
				if(script_game_control.total_game_score > script_game_control.ball_level_step[15])
				{
					if(script_game_control.ball_level < 15)
						{
							script_game_control.ball_level = 15;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[14])
				{
					if(script_game_control.ball_level < 14)
						{
							script_game_control.ball_level = 14;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[13])
				{
					if(script_game_control.ball_level < 13)
						{
							script_game_control.ball_level = 13;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[12])
				{
					if(script_game_control.ball_level < 12)
						{
							script_game_control.ball_level = 12;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[11])
				{
					if(script_game_control.ball_level < 11)
						{
							script_game_control.ball_level = 11;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[10])
				{
					if(script_game_control.ball_level < 10)
						{
							script_game_control.ball_level = 10;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[9])
				{
					if(script_game_control.ball_level < 9)
						{
							script_game_control.ball_level = 9;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[8])
				{
					if(script_game_control.ball_level < 8)
						{
							script_game_control.ball_level = 8;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[7])
				{
					if(script_game_control.ball_level < 7)
						{
							script_game_control.ball_level = 7;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[6])
				{
					if(script_game_control.ball_level < 6)
						{
							script_game_control.ball_level = 6;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[5])
				{
					if(script_game_control.ball_level < 5)
						{
							script_game_control.ball_level = 5;
							flag_new_ball_level = true;
						}
				}
						
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[4])
				{
					if(script_game_control.ball_level < 4)
						{
							script_game_control.ball_level = 4;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[3])
				{
					if(script_game_control.ball_level < 3)
						{
							script_game_control.ball_level = 3;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score > script_game_control.ball_level_step[2])
				{
					if(script_game_control.ball_level < 2)
						{
							script_game_control.ball_level = 2;
							flag_new_ball_level = true;
						}
				}
				
				else if(script_game_control.total_game_score >= script_game_control.ball_level_step[1]) if(script_game_control.ball_level < 1)
				{
					script_game_control.ball_level = 1;
					flag_new_ball_level = true;
				}
					
				// Below level 15 the label shows the next threshold, step[ball_level + 1]; level
				// 15 has none, so only the score is shown.
				if(script_game_control.ball_level != 15)
					GUI.Label(Next_level, "Level " + script_game_control.ball_level + "   " + script_game_control.total_game_score.ToString() + " / " + script_game_control.ball_level_step[script_game_control.ball_level + 1] + "   Level " + (script_game_control.ball_level + 1),
					AllText);
				
				else GUI.Label(Next_level, "Level " + script_game_control.ball_level + "   " + script_game_control.total_game_score.ToString(),
					AllText);
				
				Rect RectRestartWave = new Rect();
				RectRestartWave.width = Wave.width * 0.4f;
				RectRestartWave.height = (Screen.height * 0.07f);
				
				RectRestartWave.x = Screen.width / 2 - RectRestartWave.width - Screen.width * 0.02f;
				RectRestartWave.y = Screen.height * 0.8f;
				
				// Upgrade and Next are always drawn, but clicks are ignored until the drain
				// reaches zero. Upgrade resets the saved weapon to type 1 at level 0 and opens the
				// Fitting scene.
				if(script_game_control.total_score[0] == 0)
				{
					if(GUI.Button(RectRestartWave, "Upgrade"))
						{
							PlayerPrefs.SetInt("TypeGun", 1);
							PlayerPrefs.SetInt("LevelGun", 0);
							Application.LoadLevel("Fitting");
						}
				}
				else GUI.Button(RectRestartWave, "Upgrade");
				
				// Wave 3 shows no Next button.
				if(script_game_control.Wave != 3)
				{
					Rect RectNextWave = new Rect();
					RectNextWave.width = Wave.width * 0.4f;
					RectNextWave.height = (Screen.height * 0.07f);
				
					RectNextWave.x = Screen.width / 2 + Screen.width * 0.02f;
					RectNextWave.y = Screen.height * 0.8f;
				
					if(script_game_control.total_score[0] == 0) 
					{
						if(GUI.Button(RectNextWave, "Next"))
						{
							// A saved NextLevel of 41 is set back to 4 before reloading. The
							// current weapon type, level and weapon_xp carry over into the
							// reloaded Level1 scene.
							if(PlayerPrefs.GetInt("NextLevel") == 41) PlayerPrefs.SetInt("NextLevel", 4);
							PlayerPrefs.SetInt("TypeGun", script_touch_control.type_gun);
							PlayerPrefs.SetInt("LevelGun", script_touch_control.level_gun);
							PlayerPrefs.SetInt("WeaponXP", script_game_control.weapon_xp);
							Application.LoadLevel("Level1");
						}
					}
					else GUI.Button(RectNextWave, "Next");

				}
					
			}
			
			// The pause dialog is suppressed while the summary shows; Ready clears pause and
			// restores normal time scale.
			if(script_game_control.pause == true && script_game_control.endWave == false)
			{
				Rect PauseRect = new Rect();
				
				PauseRect.width = Screen.width * 0.6f;
				PauseRect.height = Screen.height * 0.3f;
				
				PauseRect.x = Screen.width / 2 - PauseRect.width/2;
				PauseRect.y = Screen.height / 2 - PauseRect.height/2;
				
				GUI.Box(PauseRect, "Pause");
				
				Rect ReadyRect = new Rect();
				
				ReadyRect.width = PauseRect.width * 0.6f;
				ReadyRect.height = (Screen.height * 0.12f);
				
				ReadyRect.x = Screen.width / 2 - ReadyRect.width * 0.5f;
				ReadyRect.y = Screen.height * 0.5f;
				
				if(GUI.Button(ReadyRect, "Ready!")) {script_game_control.pause = false; Time.timeScale = 1f;}

			}
			
			// The banner appears only once a level-up has been flagged and the score drain has
			// finished.
			if(flag_new_ball_level == true)
			{
				if(flag_ok == true)
				{					
					Rect New_Level = new Rect();
					
					New_Level.width = Screen.width * 0.55f; 
					New_Level.height = Screen.height * 0.4f;
					
					New_Level.x = Screen.width / 2 - New_Level.width/2;
					New_Level.y = Screen.height * 0.28f;
					
					GUI.DrawTexture(New_Level, TextureNewLevel);
				}
			}
		}

		/// <summary>
		/// Counts play time, runs the banner timer and drains the wave score into the total.
		/// </summary>
		public virtual void Update()
		{
			
			// Play time stops once the wave ends, which freezes the time shown in the summary.
			if(script_game_control.endWave == false) Time_Game += Time.deltaTime;
			
			// The timer runs only while the banner is visible, and sets flag_window once
			// taim_new_level drops below zero, about three seconds later.
			if(taim_new_level > 0)
			if(flag_new_ball_level == true)
			if(flag_ok == true)
			{
				taim_new_level -= Time.deltaTime;
				if(taim_new_level < 0)
					flag_window = true;
			}
			
			if(score == true)
			{
				if(taim_delay > 0) taim_delay -= Time.deltaTime;
				// The while body always returns, so at most one step runs per Update. Each step
				// moves one point, plus 100 more while over 200 remain, with a delay of 0.1 after
				// big steps and 0.01 otherwise. For example, 350 left becomes 249 with
				// total_game_score up by 101, then 148, then single points.
				if(taim_delay <= 0)
				{
					while(script_game_control.total_score[0] > 0)
					{
						script_game_control.total_score[0]--;
						script_game_control.total_game_score++;
				
						if(script_game_control.total_score[0] > 200)
						{
							script_game_control.total_score[0] -= 100;
							script_game_control.total_game_score += 100;
							taim_delay = 0.1f;
						}
				
						else taim_delay = 0.01f;
				
						return;
					}
				}
				// On frames that take no step, flag_ok shows whether total_score[0] has reached
				// zero; frames that step return before reaching this.
				flag_ok = true;
				if(script_game_control.total_score[0] > 0) flag_ok = false;
			}
		}

		public virtual void Main()
		{
		}
}
