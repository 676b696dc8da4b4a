/*
 * Holds the shared game state that the enemy and weapon scripts read and write. This includes
 * timed power-up flags, kill counters, scores, turbo charges and the current level and wave. Start
 * loads progress from PlayerPrefs, restores the saved gun and derives ball_level from total XP.
 * Update counts down each active timer and then checks whether the wave is cleared; if so, it
 * saves progress once and plays the win clip. It also starts and fades in the level music and
 * handles the pause and turbo keys. new_score is called on each kill, applies the XP multiplier
 * and upgrades the gun at weapon XP thresholds.
 */
using UnityEngine;
public class Game_control : MonoBehaviour{
	New_zomb script_new_zomb;
	Move_control script_move;
	public Touch_click script_touch;
	private GameObject GO_ScriptControl;
	private GameObject GO_Move_control;

	/// <summary>
	/// Each taim_ value is a countdown in seconds that Update lowers while its paired flag or
	/// positive value is active. The effects themselves are set and read by other scripts.
	/// </summary>
	public float taim_turbo = 0;
	public int flag_turbo = 0;
	public float taim_freeze = 0;
	public int flag_freeze = 0;
	
	public float taim_speed_up = 0;
	public int flag_speed_ball_mod = 0;
	
	public float taim_weapon_speed = 0;
	public int flag_weapon_speed = 0;

	public float taim_game_taim = 0;
	public int flag_game_taim = 0;

	public float taim_xp2 = 0;
	public int flag_xp2 = 0;
	
	public int flag_turbo_add = 0;
	
	public float taim_reverse_acc = 0;
	public int flag_reverse_acc = 0;
	public int Level;
	public int Wave;
	
	public bool endWave = false;
	public int zomb_crushed;
	public int zomb_killed;
	public bool boss_killed;
	
	public int turbo_count;
	public int turbo_max;
	
	public int total_game_score;
	
	public int[] total_score;
	public int last_score = 0;
	public float last_score_taim;
	
	public int xp_kof_level;
	public int weapon_xp = 0;
	public int ball_level = 0;
	public int[] ball_level_step;
	
	public int farm_total_zomb;
	
	public bool pause = false;
	public bool dead = false;
	/// <summary>
	/// A value of 11 marks that the death clip has not played yet; Update sets it to 0 after
	/// playing the clip once.
	/// </summary>
	float taim_dead = 11;
	
	int fl_audio = 1;
	public AudioClip Mid_Theme;
	public AudioClip Mid_Theme1;
	public AudioClip Mid_Theme2;
	public AudioClip Dead;
	public AudioClip YouWon;
	void Start(){
		Time.timeScale = 1;
		endWave = false;
		GO_ScriptControl = GameObject.Find("ScriptControl");
		script_new_zomb = (New_zomb)GO_ScriptControl.GetComponent("New_zomb");
		GO_Move_control = GameObject.Find("Ball_Visual");
		script_move = (Move_control)GO_Move_control.GetComponent("Move_control");
		// There are 4 base turbo charges plus 2 for each purchased bonus, so 4 to 10, and
		// turbo_max keeps that cap for refills.
		turbo_count = 4;
		if (PlayerPrefs.GetInt("Bonus1") == 1)
			turbo_count = turbo_count + 2;
		if (PlayerPrefs.GetInt("Bonus2") == 1)
			turbo_count = turbo_count + 2;
		if (PlayerPrefs.GetInt("Bonus3") == 1)
			turbo_count = turbo_count + 2;
		turbo_max = turbo_count;
		// Levels hold 3 waves each: NextLevel 7 gives Level (7−1)/3+1 = 3 and Wave 7−6 = 1.
		Level = (PlayerPrefs.GetInt("NextLevel")-1)/3+1;
		Wave = PlayerPrefs.GetInt("NextLevel") - (Level - 1)*3;
		total_score[0] = PlayerPrefs.GetInt("TempXP");
		total_game_score  = PlayerPrefs.GetInt("TotalXP");
		weapon_xp = PlayerPrefs.GetInt("WeaponXP");
		
		// On these stage numbers the saved gun type and upgrades are not applied, so the scene's
		// own gun setup stays.
		if (PlayerPrefs.GetInt("NextLevel") != 10 && PlayerPrefs.GetInt("NextLevel") != 16 && PlayerPrefs.GetInt("NextLevel") != 21 && PlayerPrefs.GetInt("NextLevel") != 24){
			script_touch.type_gun = PlayerPrefs.GetInt("TypeGun");
			for (int i=1; i<=PlayerPrefs.GetInt("LevelGun"); i++)
				script_touch.upgrade_weapon();
		}
		// Index 0 of ball_level_step is never set; levels run from 1 to 15 with cumulative XP
		// thresholds.
		ball_level_step[1] = 0;
		ball_level_step[2] = 1000;
		ball_level_step[3] = 3000;
		ball_level_step[4] = 6000;
		ball_level_step[5] = 10000;
		ball_level_step[6] = 15000;
		ball_level_step[7] = 21000;
		ball_level_step[8] = 28000;
		ball_level_step[9] = 36000;
		ball_level_step[10] = 45000;
		ball_level_step[11] = 55000;
		ball_level_step[12] = 66000;
		ball_level_step[13] = 78000;
		ball_level_step[14] = 91000;
		ball_level_step[15] = 105000;
		// The highest threshold strictly exceeded sets the level, and ball_level is only ever
		// raised: 12000 XP passes step 5 (10000) but not step 6, giving level 5.
		if (total_game_score > ball_level_step[15]){
			if (ball_level < 15)
				ball_level = 15;
		}
		else
			if (total_game_score > ball_level_step[14]){
				if (ball_level < 14)
					ball_level = 14;
			}
			else
				if (total_game_score > ball_level_step[13]){
					if (ball_level < 13)
						ball_level = 13;
				}
				else				
					if (total_game_score > ball_level_step[12]){
						if (ball_level < 12)
							ball_level = 12;
					}
					else
						if (total_game_score > ball_level_step[11]){
							if (ball_level < 11)
								ball_level = 11;
						}
						else
							if (total_game_score > ball_level_step[10]){
								if (ball_level < 10)
									ball_level = 10;
							}
							else
								if (total_game_score > ball_level_step[9]){
									if (ball_level < 9)
										ball_level = 9;
								}
								else
									if (total_game_score > ball_level_step[8]){
										if (ball_level < 8)
											ball_level = 8;
									}
									else
										if (total_game_score > ball_level_step[7]){
											if (ball_level < 7)
												ball_level = 7;
										}
										else
											if (total_game_score > ball_level_step[6]){
												if (ball_level < 6)
													ball_level = 6;
											}
											else
												if (total_game_score > ball_level_step[5]){
													if (ball_level < 5)
														ball_level = 5;
												}
												else
													if (total_game_score > ball_level_step[4]){
														if (ball_level < 4)
															ball_level = 4;
													}
													else
														if (total_game_score > ball_level_step[3]){
															if (ball_level < 3)
																ball_level = 3;
														}
														else
															if (total_game_score > ball_level_step[2]){
																if (ball_level < 2)
																	ball_level = 2;
															}
															else
																if (total_game_score >= ball_level_step[1]){
																	if (ball_level < 1)
																		ball_level = 1;
																}
	}
	void Update(){
		// The death clip replaces the music and plays once without looping.
		if (dead == true && taim_dead == 11){
			script_move.audio.clip = Dead;
			script_move.audio.loop = false;
			script_move.audio.Play();
			taim_dead = 0;
		}
		if (flag_game_taim == 1){
			taim_game_taim -= Time.deltaTime;
			// When the game-time effect ends, the time scale returns to normal.
			if (taim_game_taim < 0){
				flag_game_taim = 0;
				Time.timeScale = 1;
			}
		}
		if (taim_turbo > 0){
			taim_turbo -= Time.deltaTime;
			if (taim_turbo < 0){
				// When turbo ends, the ball's speed is reset to 530, the value assumed as its
				// normal speed.
				script_move.speed = 530;
				taim_turbo = 0;
				flag_turbo = 0;
			}
		}
		if (flag_turbo_add == 1){
			// A turbo refill adds one charge unless the count is already at turbo_max.
			if (turbo_max != turbo_count)
				turbo_count = turbo_count + 1;
			flag_turbo_add = 0;
		}
		if (flag_freeze == 1){
			taim_freeze -= Time.deltaTime;
			if (taim_freeze < 0)
				flag_freeze = 0;
		}
		if (flag_speed_ball_mod == 1){
			taim_speed_up -= Time.deltaTime;
			if (taim_speed_up < 0)
				flag_speed_ball_mod = 0;
		}
		if (flag_weapon_speed == 1){
			taim_weapon_speed -= Time.deltaTime;
			if (taim_weapon_speed < 0)
				flag_weapon_speed = 0;
		}
		// last_score stays set for one second after each kill and then resets to 0.
		if (last_score_taim > 0){
			last_score_taim -= Time.deltaTime;
			if (last_score_taim < 0)
				last_score = 0;
		}
		if (taim_reverse_acc > 0){
			taim_reverse_acc -= Time.deltaTime;
			if (taim_reverse_acc < 0)
				flag_reverse_acc = 0;
		}
		if (flag_xp2 == 1){
			taim_xp2 -= Time.deltaTime;
			if (taim_xp2 < 0){
				flag_xp2 = 0;
			}
		}
		// The wave-end test applies when no spawn flag is still active, or always on Level 14.
		// Because && binds tighter than ||, Level 14 ends only through boss_killed; other levels
		// also end once all spawned enemies, including those from farms, have been crushed or
		// killed.
		if ((script_new_zomb.flag_w1 == false && script_new_zomb.flag_w2 == false && script_new_zomb.flag_w3 == false && script_new_zomb.flag_w4 == false && script_new_zomb.flag_w5 == false && script_new_zomb.flag_w6 == false && script_new_zomb.flag_w7 == false) || Level == 14)
			if (Level != 14 && (script_new_zomb.zomb_count + farm_total_zomb) <= (zomb_crushed + zomb_killed) || boss_killed == true)
				if (endWave == false){
					PlayerPrefs.SetInt("NextLevel", PlayerPrefs.GetInt("NextLevel")+1);
					// Stage 29 is skipped: advancing to 29 jumps to 31.
					if (PlayerPrefs.GetInt("NextLevel") == 29)
						PlayerPrefs.SetInt("NextLevel", PlayerPrefs.GetInt("NextLevel")+2);
					if (PlayerPrefs.GetInt("NextLevel") > PlayerPrefs.GetInt("MaxLevel"))
						PlayerPrefs.SetInt("MaxLevel", PlayerPrefs.GetInt("NextLevel"));
					PlayerPrefs.SetInt("TempXP", total_score[0]);
					endWave = true;
			        Vector3 pos = gameObject.transform.position;
			        // The control object is moved to x 95 when the wave ends.
			        pos.x = 95;
			 		gameObject.transform.position = pos;
			 		script_move.audio.clip = YouWon;
					script_move.audio.loop = false;
					script_move.audio.Play();
				}
		// Level music starts only after the first kill and fades in from silence at about one
		// volume unit per second.
		if (fl_audio == 1 && zomb_crushed+zomb_killed > 0){
			if (Level >= 1 && Level <= 3)
				script_move.audio.clip = Mid_Theme1;
			else
				if (Level >= 4 && Level <= 7)
					script_move.audio.clip = Mid_Theme;
				else
					if (Level > 7)
						script_move.audio.clip = Mid_Theme2;
			script_move.audio.volume = 0;
			script_move.audio.Play();
			fl_audio = 0;
		}
		if (script_move.audio.volume < 1)
			script_move.audio.volume = script_move.audio.volume + Time.deltaTime*1;
		// The first Escape press freezes time and pauses; a second press while paused loads the
		// menu.
		if (Input.GetKeyDown("escape") && dead == false){
			Time.timeScale = 0;
			if (pause == true)
				Application.LoadLevel("Menu");
			pause = true;
	    }
	    // A turbo lasts half a second, uses one charge and cannot be triggered again while one is
	    // running.
	    if (Input.GetKeyDown(KeyCode.Menu) && turbo_count > 0 && flag_turbo == 0){
	    	taim_turbo = 0.5f;
	    	flag_turbo = 1;
	    	turbo_count = turbo_count - 1;
	    }
	}
	public void new_score(int score){
		// With the XP bonus active the score doubles: a 10-point kill gives 20.
		last_score = score + flag_xp2 * score;
		// Points go to the current gun's slot and to total_score[0], which holds the overall run
		// score.
		total_score[script_touch.type_gun] = total_score[script_touch.type_gun] + last_score;
		weapon_xp = weapon_xp + last_score;
		// Checks run from the highest gun level down, so a level reached by one check is not
		// tested again by an earlier check in the same call.
		if (weapon_xp >= 150 && script_touch.level_gun == 2)
			script_touch.upgrade_weapon();
		if (weapon_xp >= 100 && script_touch.level_gun == 1)
			script_touch.upgrade_weapon();
		if (weapon_xp >= 50 && script_touch.level_gun == 0)
			script_touch.upgrade_weapon();
		total_score[0] = total_score[0] + last_score;
		last_score_taim = 1;
	}
}
