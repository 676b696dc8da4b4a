/*
 * Turns taps and swipes into weapon fire and turbo use for the object it sits on, and resolves
 * everything that object's trigger collider touches. Update advances the shot, speed-boost,
 * delayed-mortar and reload timers, then reads the left mouse button: a vertical swipe spends a
 * turbo charge, and a press fires the weapon chosen by type_gun, with its capacity and delay set
 * by Start, weapon pickups or upgrade_weapon. OnTriggerEnter kills enemies, cuts speed, ends the
 * run, applies bonuses or swaps weapons. Speed lives on the Move_control and run state on the
 * Game_control found in Start; both are read and written each frame, so Start must run first.
 */
using UnityEngine;

[System.Serializable]
public class Touch_click : MonoBehaviour
{	
	/// <summary>
	/// Resolved by name in Start; every later method dereferences these without null checks.
	/// </summary>
	private Game_control script_control;
	private	Move_control script_move;
	private New_bonus script_bonus;
	/// <summary>
	/// Found in Start; the TNT pickup plays its blast through this object's AudioSource rather than
	/// this one's.
	/// </summary>
	private GameObject AudioBoom;
	
	public Transform pistol_prefab;
	public Transform sniper_prefab;
	public Transform cross_prefab;
	public Transform debris_prefab;
	
	public AudioClip PistolReload_Start;
	public AudioClip PistolReload_End;

	public AudioClip blast_long;
	public AudioClip blast_short;
	public AudioClip bolvanka;
	public AudioClip mortar;
	public AudioClip pistol;
	public AudioClip shotgun;
	
	public AudioClip DeadZombPlaneAudio;
	
	/// <summary>
	/// 1 pistol, 2 rifle (pooled pistol_GO), 3 shotgun, 4 fugas, 5 mortar, 6 sniper; any other
	/// value fires nothing and has no reload branch.
	/// </summary>
	public int type_gun = 1;			// тип орудия
	/// <summary>
	/// Runs 0 to 3; only upgrade_weapon raises it, and any weapon pickup that changes type_gun puts
	/// it back to 0.
	/// </summary>
	public int level_gun;
	/// <summary>
	/// Minimum seconds between shots; Start, pickups and upgrade_weapon each overwrite it for the
	/// current gun.
	/// </summary>
	public float time_fire_min = 0.6f;
	
	private Ray ray;
	private Vector3 pos_target;
	private Vector3 pos_target_minomet;
	private Vector3 pos_target1;
	private Vector3 pos_target2;
	private Vector3 relativePos; 
	private Quaternion rotation;
	
	private float time_fire;			// время для задержки огня
	private float time_speed;			// время для буст скорости
	private float time_reload;			// время перезарядки

	/// <summary>
	/// Goes up on every accepted press, even past the capacity, and returns to 0 only when a reload
	/// finishes or a different weapon is picked up.
	/// </summary>
	public int count_fire;				// соличество выстрелов
	public int count_bullet;			// заряд
	
	/// <summary>
	/// Each flag lets its reload sound play once per reload; the reload branch clears all three
	/// together.
	/// </summary>
	private int flag_reload_end;		// флаг звука окончания перезарядки
	private int flag_reload_start;		// флаг звука начала перезарядки
	private int flag_reload;			// флаг для перезарядки
	
	public GameObject GUI_zomb_killed;	// графическое отображение
	public GameObject GUI_heal;			// графическое отображение 
	
	private GameObject GO_ScriptControl;
	public GameObject GO_Fire_Visual;	// графика огня (визуальное отображение)
	
	/// <summary>
	/// Per-gun magazine sizes; firing stops once count_fire passes the value for the current
	/// type_gun.
	/// </summary>
	public int pistol_count_bullet = 5;
	public int rifle_count_bullet = 12;
	public int drob_count_bullet = 5;
	/// <summary>
	/// Pellets per shotgun shot, each using its own drob_GO slot.
	/// </summary>
	public int drob_bullet = 3;
	public int fugas_count_bullet = 3;
	public int minomet_count_bullet = 2;
	/// <summary>
	/// Delay between marking a mortar target and spawning the shell; stays 0 until Start at level
	/// 24, the mortar pickup or an upgrade sets it, and then the shell appears on the next Update.
	/// </summary>
	private float minomet_time_max;
	private float minomet_time;
	/// <summary>
	/// 1 while a mortar shell is pending; blocks new mortar shots until Update spawns it.
	/// </summary>
	private int minomet_flag;
	public int sniper_count_bullet = 3;
	
	public Transform pistol_visual_prefab;
	public Transform minomet_prefab;
	public Transform TNT_prefab;
	
	/// <summary>
	/// Pre-placed projectiles that are moved to the muzzle instead of instantiated; rifle and
	/// shotgun index them with i wrapping at 5, so each needs at least 5 entries.
	/// </summary>
	public GameObject[] pistol_GO;
	
	public GameObject[] drob_GO;

	public GameObject[] fugas_GO;

	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so a pistol offset falls in -25..24
	/// world units on x and z.
	/// </summary>
	private static int pistol_scatter = 25;
	private static int rifle_scatter = 15;
	private static int drob_scatter = 30;
	private static int fugas_scatter = 10;
	private static int minomet_scatter = 10;
	private static int sniper_scatter = 10;
	
	/// <summary>
	/// Indexed by type_gun (1..6), so it needs at least 7 elements.
	/// </summary>
	public int[] fire_all_count;		// количество выстрелов по орудиям
	public int[] fire_count_ok;
	
	/// <summary>
	/// One index shared by the rifle, shotgun and fugas pools; it is not reset when the weapon
	/// changes, except by the fugas pickup.
	/// </summary>
	private int i;
	private int j;
	
	public virtual void Start ()
	{
		// стартовое орудие по уровню
		NextLevel = PlayerPrefs.GetInt("NextLevel");
				// Only these four saved levels change the starting gun; every other level keeps
				// the inspector defaults (pistol).
				if(NextLevel == 10)
				{
					type_gun = 3;
					drob_bullet = 3;
					drob_count_bullet = 5;
					time_fire_min = 0.6f;
				}
				if(NextLevel == 16)
				{
					type_gun = 6;
					sniper_count_bullet = 3;
					time_fire_min = 0.8f;
				}
				if(NextLevel == 21)
				{
					type_gun = 4; // 1 пистолет 2 автомат 3 шотган 4 базука 5 миномет
					fugas_count_bullet = 1;	
					time_fire_min = 0.85f;
				}
				if(NextLevel == 24)
				{
					type_gun = 5;
					minomet_count_bullet = 2;	
					minomet_time_max = 0.7f;
					time_fire_min = 1.0f;
				}
		
		// GUI_zomb_killed and GUI_heal are overwritten with scene objects; Move_control is read
		// from the object named Ball_Visual.
		GUI_zomb_killed = GameObject.Find("Ball_Visual");
		GUI_heal = GameObject.Find("Accelerometer_Y");
		
		script_move = (Move_control)GUI_zomb_killed.GetComponent("Move_control");
		GO_ScriptControl = GameObject.Find("ScriptControl");
		script_control = (Game_control)GO_ScriptControl.GetComponent("Game_control");
		script_bonus = (New_bonus)GameObject.Find("ScriptControl").GetComponent("New_bonus");
		
		AudioBoom = GameObject.Find("Ball_Limit");
		
		// Any nonzero Vibra_off value turns vibration off.
		if(PlayerPrefs.GetInt("Vibra_off") == 0) vibration = true;			
		else	vibration = false;	
	}
	
	/// <summary>
	/// Order matters: timers and the pending mortar shell run before input, so a shot fired this
	/// frame sees time_fire already advanced by this frame's deltaTime.
	/// </summary>
	public virtual void Update ()
	{
		// Returning here also freezes reload and the mortar countdown until the run resumes.
		if(script_control.dead == true || script_control.endWave == true) return;
		
		// задержка огня
			time_fire += Time.deltaTime;
			time_speed += Time.deltaTime;
		
		// буст скорости
			if(time_speed > 0.5f && script_move.speed < 530)
			{
				// Every half second the speed rises by 8, or by 43 once past 360; e.g. 355 becomes
				// 363 and then 398, while 520 becomes 563 and is clamped to 530.
				script_move.speed += 8;
				if(script_move.speed > 360) script_move.speed += 35;
				if(script_move.speed > 530) script_move.speed = 530;
				// Inside a slow area the boost tops out at 330; a negative speed left by the area
				// climbs back by 8 per half second.
				if(script_move.fl_slow_area == true && script_move.speed > 330) script_move.speed = 330;
				time_speed = 0;
			}
		
		// задержка запуска мины
			if(minomet_flag == 1)
			{
				minomet_time -= Time.deltaTime;
				
				if(minomet_time <= 0)
				{
					// Spawns at the point stored when the shot was fired and reuses the rotation
					// field as last set.
					Instantiate(minomet_prefab, pos_target_minomet, rotation);
					
					// проверка улучшения пушки
						if(level_gun == 3)
						{
							// Upgraded mortar adds three debris pieces with random yaw at the
							// impact point.
							Instantiate(debris_prefab, pos_target_minomet, Quaternion.Euler(0, Random.Range(-180, 180), 0));
							Instantiate(debris_prefab, pos_target_minomet, Quaternion.Euler(0, Random.Range(-180, 180), 0));
							Instantiate(debris_prefab, pos_target_minomet, Quaternion.Euler(0, Random.Range(-180, 180), 0));
						}
						
					minomet_flag = 0;
				}
			}
			
		// перезарядка
			if(flag_reload == 1)
			{
				// Reload waits on time alone, and firing is blocked only because count_fire is
				// past the capacity.
				time_reload += Time.deltaTime;
				
				// звук перезарядки
					switch(type_gun)
					{
						// Start sound at 0.2 s, end sound at 1 s, magazine ready at 1.1 s; the
						// other cases differ only in these times (shotgun 2/2.3, fugas 1.4/1.5,
						// mortar 1/2).
						case 1:
							if(flag_reload_start == 0 && time_reload > 0.2f)
							{
								audio.clip = PistolReload_Start;
								audio.Play();
								flag_reload_start = 1;
							}
							if(time_reload > 1 && flag_reload_end == 0)
							{
								audio.clip = PistolReload_End;
								audio.Play();
								flag_reload_end = 1;
							}
							
							// Clearing every reload field here is what lets the next press fire
							// again.
							if(time_reload > 1.1f) 
							{
								count_fire = 0;
								time_reload = 0;
								flag_reload = 0;
								flag_reload_end = 0;
								flag_reload_start = 0;
							}
						break;
						
						case 2:
							if(flag_reload_start == 0 && time_reload > 0.2f)
							{
								audio.clip = PistolReload_Start;
								audio.Play();
								flag_reload_start = 1;
							}
							if(time_reload > 1 && flag_reload_end == 0)
							{
								audio.clip = PistolReload_End;
								audio.Play();
								flag_reload_end = 1;
							}
							
							if(time_reload > 1.1f) 
							{
								count_fire = 0;
								time_reload = 0;
								flag_reload = 0;
								flag_reload_end = 0;
								flag_reload_start = 0;
							}
						break;
						
						case 3:
							if(flag_reload_start == 0 && time_reload > 0.2f)
							{
								audio.clip = PistolReload_Start;
								audio.Play();
								flag_reload_start = 1;
							}
							if(time_reload > 2 && flag_reload_end == 0)
							{
								audio.clip = PistolReload_End;
								audio.Play();
								flag_reload_end = 1;
							}
							
							if(time_reload > 2.3f)
							{
								count_fire = 0;
								time_reload = 0;
								flag_reload = 0;
								flag_reload_end = 0;
								flag_reload_start = 0;
							}
						break;
						
						case 4:
							if(flag_reload_start == 0 && time_reload > 0.2f)
							{
								audio.clip = PistolReload_Start;
								audio.Play();
								flag_reload_start = 1;	
							}
							if(time_reload > 1.4f && flag_reload_end == 0)
							{
								audio.clip = PistolReload_End;
								audio.Play();
								flag_reload_end = 1;
							}
							
							if(time_reload > 1.5f) 
							{
								count_fire = 0;
								time_reload = 0;
								flag_reload = 0;
								flag_reload_end = 0;
								flag_reload_start = 0;
							}
						break;
						
						case 5:
							if(flag_reload_start == 0 && time_reload > 0.2f)
							{
								audio.clip = PistolReload_Start;
								audio.Play();
								flag_reload_start = 1;
							}
							if(time_reload > 1 && flag_reload_end == 0)
							{  
								audio.clip = PistolReload_End;
								audio.Play();
								flag_reload_end = 1;
							}
							
							if(time_reload > 2) 
							{
								count_fire = 0;
								time_reload = 0;
								flag_reload = 0;
								flag_reload_end = 0;
								flag_reload_start = 0;
							}
						break;
						
						case 6:
							if(flag_reload_start == 0 && time_reload > 0.2f)
							{
								audio.clip = PistolReload_Start;
								audio.Play();
								flag_reload_start = 1;
							}
							if(time_reload > 1 && flag_reload_end == 0)
							{
								audio.clip = PistolReload_End;
								audio.Play();
								flag_reload_end = 1;
							}
							
							if(time_reload > 1.1f) 
							{
								count_fire = 0;
								time_reload = 0;
								flag_reload = 0;
								flag_reload_end = 0;
								flag_reload_start = 0;
							}
						break;
					}
			}
		
		// считывание тача мыши
			if(Input.GetMouseButtonDown(0) && flag_mouse_down == 0) 
			{
				// Records where the press began so the release can measure the swipe.
				Coord.y = Input.mousePosition.y;
				Coord.x = Input.mousePosition.x;
				flag_mouse_down = 1;
			}
			
			if(Input.GetMouseButtonUp(0) && flag_mouse_down == 1)
			{
				Coord.y = Coord.y - Input.mousePosition.y;
				
				// Only the vertical travel counts, compared against a tenth of the screen width in
				// integer pixels: on a 1080-wide screen a swipe must exceed 108 pixels either way.
				if(Coord.y < -(Screen.width / 10) || Coord.y > Screen.width / 10)
				{
					// Spends one turbo only when none is active; Game_control handles the
					// half-second timer.
					if(script_control.turbo_count > 0 && script_control.flag_turbo == 0)
					{
						script_control.taim_turbo = 0.5f;
						script_control.flag_turbo = 1;
						script_control.turbo_count = script_control.turbo_count - 1;
					}
				}
				
				flag_mouse_down = 0;	
			}
		
		// A tap that is also the start of a swipe fires as well, because both blocks read the same
		// button-down.
		if(Input.GetMouseButtonDown(0) && script_control.pause == false)
		{	
			switch(type_gun)
			{
				#region // одиночки
				case 1:			
					// && binds tighter than ||, so a shot fires after the normal delay, or after
					// 0.4 s while the weapon-speed bonus flag is 1.
					if(time_fire > time_fire_min || script_control.flag_weapon_speed == 1 && time_fire > 0.4f)
					{
						// проверка на вхождение в пушкин заряд
						count_fire++;
											 
						// Increment before checking: with capacity 5 the fifth shot still fires
						// and also sets reload; presses during reload push count_fire to 6, 7…
						// without firing.
						if(count_fire <= pistol_count_bullet) 
						{
							fire_all_count[type_gun] = fire_all_count[type_gun] + 1;
							
							// The ray origin's x and z, plus random scatter, give the target; y is
							// kept level with this object so the shot travels flat.
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							
						// разброс
							pos_target.x = ray.origin.x + Random.Range(-pistol_scatter, pistol_scatter);
							pos_target.z = ray.origin.z + Random.Range(-pistol_scatter, pistol_scatter);
							pos_target.y = transform.position.y;
							relativePos = pos_target - transform.position;
							rotation = Quaternion.LookRotation(relativePos); 
							
							// звук
							audio.clip = pistol;
							audio.Play();
							
							// графический эффект огня			
							GO_Fire_Visual.renderer.enabled = true;
							GO_Fire_Visual.transform.rotation = rotation;
							
							
							// выстрел
							Instantiate(pistol_prefab, transform.position, rotation);
							
							// Only a shot that actually fires restarts the delay.
							time_fire = 0;
						}
					
						// Equality holds only on the shot that empties the magazine, so reload
						// starts once.
						if(count_fire == pistol_count_bullet)
						{
							flag_reload = 1;
						}
					}
				break;
				
				case 2:
					// The rifle's boosted delay is 0.1 s; unlike the pistol it plays no sound
					// here.
					if(time_fire > time_fire_min || script_control.flag_weapon_speed == 1 && time_fire > 0.1f)
					{
						// проверка на вхождение в пушкин заряд
						count_fire++;
						
						if(count_fire <= rifle_count_bullet) 
						{
							fire_all_count[type_gun] = fire_all_count[type_gun] + 1;
							
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							
						// разброс
							pos_target.x = ray.origin.x + Random.Range(-rifle_scatter, rifle_scatter);
							pos_target.z = ray.origin.z + Random.Range(-rifle_scatter, rifle_scatter);
							pos_target.y = transform.position.y;
							relativePos = pos_target - transform.position;
							rotation = Quaternion.LookRotation(relativePos); 
							
							// графический эффект огня			
							GO_Fire_Visual.renderer.enabled = true;
							GO_Fire_Visual.transform.rotation = rotation;
							
							// выстрел
							pistol_GO[i].transform.position = transform.position;
							// Reuses a pooled projectile by moving it to the muzzle with the new
							// heading.
							pistol_GO[i].transform.rotation = rotation;
							
							i++;
							
							// Wraps after slot 4, so five pooled rounds cycle.
							if(i == 5) i = 0;
							
							time_fire = 0;
						}
						
						if(count_fire == rifle_count_bullet)
						{
							flag_reload = 1;
						}
					}
				break;
				
				case 3:
					// One accepted press spends one shell and fires drob_bullet pellets, each with
					// its own scatter.
					if(time_fire > time_fire_min || script_control.flag_weapon_speed == 1 && time_fire > 0.3f)
					{
						// проверка на вхождение в пушкин заряд
						count_fire++;
						
						if(count_fire <= drob_count_bullet) 
						{
							fire_all_count[type_gun] = fire_all_count[type_gun] + 1;
							
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							
							// j is a field, so it is reset before every volley.
							j = 0;
							
							while(j < drob_bullet)
							{
							// разброс
								pos_target.x = ray.origin.x + Random.Range(-drob_scatter, drob_scatter);
								pos_target.z = ray.origin.z + Random.Range(-drob_scatter, drob_scatter);
								pos_target.y = transform.position.y;
								relativePos = pos_target - transform.position;
								rotation = Quaternion.LookRotation(relativePos);
							
								// звук
								audio.clip = shotgun;
								audio.Play();
								
								// графический эффект огня			
								GO_Fire_Visual.renderer.enabled = true;
								GO_Fire_Visual.transform.rotation = rotation;
								
								// выстрел
								drob_GO[i].transform.position = transform.position;
								drob_GO[i].transform.rotation = rotation;
								
								i++;
							
								// Shares i with the rifle pool and wraps at 5 regardless of the
								// pellet count.
								if(i == 5) i = 0;
							
								j++;
							}
							
							time_fire = 0;
						}
						
						if(count_fire == drob_count_bullet)
						{
							flag_reload = 1;
						}
					}
				break;
				
				case 4:
					// Boosted fugas delay is 0.6 s.
					if(time_fire > time_fire_min || script_control.flag_weapon_speed == 1 && time_fire > 0.6f)
					{
						// проверка на вхождение в пушкин заряд
						count_fire++;
						
						if(count_fire <= fugas_count_bullet) 
						{
							fire_all_count[type_gun] = fire_all_count[type_gun] + 1;
							
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							
						// разброс
							pos_target.x = ray.origin.x + Random.Range(-fugas_scatter, fugas_scatter);
							pos_target.z = ray.origin.z + Random.Range(-fugas_scatter, fugas_scatter);
							pos_target.y = transform.position.y;
							relativePos = pos_target - transform.position;
							rotation = Quaternion.LookRotation(relativePos); 
							
							// графический эффект огня
							GO_Fire_Visual.renderer.enabled = true;
							GO_Fire_Visual.transform.rotation = rotation;
							
							// выстрел
							fugas_GO[i].transform.position = transform.position;
							fugas_GO[i].transform.rotation = rotation;
							
							i++;
							
							// After any shot i returns to 0, so every shot after the first uses
							// fugas_GO[0]; the fugas pickup also zeroes i so the first shot does
							// too.
							if(i >= 1) i = 0;
							
							time_fire = 0;
						}
					
						// Uses >= here, so any count at or past capacity keeps reload requested.
						if(count_fire >= fugas_count_bullet)
						{
							flag_reload = 1;
						}
					}
				break;
				
				case 5:
					// The mortar ignores the weapon-speed bonus and refuses to fire while a shell
					// is still pending.
					if(time_fire > time_fire_min && minomet_flag == 0)
					{	
						// проверка на вхождение в пушкин заряд
						count_fire++;
						
						if(count_fire <= minomet_count_bullet && minomet_flag == 0) 
						{
							// Arms the countdown that Update turns into a shell at
							// pos_target_minomet.
							minomet_time = minomet_time_max;
							minomet_flag = 1;
							fire_all_count[type_gun] = fire_all_count[type_gun] + 1;
							
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							
							// позиция мины
							pos_target_minomet.x = ray.origin.x;
							// No scatter: the shell lands exactly under the tap.
							pos_target_minomet.z = ray.origin.z;
							pos_target_minomet.y = transform.position.y;
						
							// Marks the target immediately; the shell follows after
							// minomet_time_max seconds.
							Instantiate(cross_prefab, pos_target_minomet, rotation);
							
							time_fire = 0;
						}
					
						if(count_fire == minomet_count_bullet)
						{
							flag_reload = 1;
						}
						
					}
				break;
				
				case 6:
					// Boosted sniper delay is 0.4 s.
					if(time_fire > time_fire_min || script_control.flag_weapon_speed == 1 && time_fire > 0.4f)
					{
						// проверка на вхождение в пушкин заряд
						count_fire++;
						
						if(count_fire <= sniper_count_bullet) 
						{
							fire_all_count[type_gun] = fire_all_count[type_gun] + 1;
							
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							
						// разброс
							pos_target.x = ray.origin.x + Random.Range(-sniper_scatter, sniper_scatter);
							pos_target.z = ray.origin.z + Random.Range(-sniper_scatter, sniper_scatter);
							pos_target.y = transform.position.y;
							relativePos = pos_target - transform.position;
							rotation = Quaternion.LookRotation(relativePos); 
							
							// звук
							audio.clip = bolvanka;
							audio.Play();
							
							// графический эффект огня			
							GO_Fire_Visual.renderer.enabled = true;
							GO_Fire_Visual.transform.rotation = rotation;
							
							
							// выстрел
							Instantiate(sniper_prefab, transform.position, rotation);
							
							// проверка улучшения пушки
								if(level_gun >= 2)
								{
									// Rotations compose: +15 then -30 leaves the second piece at
									// -15, so for a 40° shot the debris flies at 55° and 25°.
									rotation = Quaternion.AngleAxis(15, Vector3.up) * rotation;
									Instantiate(debris_prefab, transform.position, rotation);
									
									rotation = Quaternion.AngleAxis(-30, Vector3.up) * rotation;
									Instantiate(debris_prefab, transform.position, rotation);
								}
							
							time_fire = 0;
						}
						
						if(count_fire == sniper_count_bullet)
						{
							flag_reload = 1;
						}
					}
				break;
				#endregion
					
			}
		}
	}
	
	/// <summary>
	/// 1 between press and release, so only one swipe is measured at a time.
	/// </summary>
	private int flag_mouse_down;
	
	/// <summary>
	/// Loaded once in Start; later changes to the saved setting take effect on the next Start.
	/// </summary>
	private bool vibration;
	
	/// <summary>
	/// Dispatches on the clone's name, so objects must be instantiated from prefabs with exactly
	/// these names; anything else is ignored.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		Vector3 pos_dead;
		
		if(other.gameObject.name == "UFO_boss(Clone)")
		{
			script_control.dead = true;
			pos_dead = script_control.gameObject.transform.position;
			pos_dead.x = 95;
			script_control.gameObject.transform.position = pos_dead;
			// Moves the control object to x 95 and nearly stops game time; the same sequence ends
			// the run in the branches below.
			Time.timeScale = 0.000001f;
		}
		else if(other.gameObject.name == "First_Zomb(Clone)" || 
		other.gameObject.name == "First_Zomb_NoScore(Clone)" || other.gameObject.name == "Sphere(Clone)" || 
		other.gameObject.name == "Burn_Zomb(Clone)" || other.gameObject.name == "SecondZomb(Clone)" ||
		other.gameObject.name == "SecondZomb_NoScore(Clone)" || other.gameObject.name == "Big_Zomb(Clone)" ||
		other.gameObject.name == "Sphere_blast(Clone)" || other.gameObject.name == "UFO_blast(Clone)" ||
		other.gameObject.name == "UFO_blast_emp_atack(Clone)")
		{
			// Dead(1) is called on the matching controller; the UFO blast variants without a case
			// here get none.
			if(other.gameObject.name == "First_Zomb(Clone)" || other.gameObject.name == "First_Zomb_NoScore(Clone)")
				((Zomb_control)other.gameObject.GetComponent(typeof(Zomb_control))).Dead(1);
			
			else if(other.gameObject.name == "Sphere(Clone)")
				((Sphere_control)other.gameObject.GetComponent(typeof(Sphere_control))).Dead(1);
			
			else if(other.gameObject.name == "Sphere_blast(Clone)")
				((Sphere_blast_control)other.gameObject.GetComponent(typeof(Sphere_blast_control))).Dead(1);	
			
			else if(other.gameObject.name == "UFO_blast(Clone)")
				((UFO_blast_control)other.gameObject.GetComponent(typeof(UFO_blast_control))).Dead(1);	
			
			else if(other.gameObject.name == "Burn_Zomb(Clone)")
				((Burn_control)other.gameObject.GetComponent(typeof(Burn_control))).Dead(1);
			
			else if(other.gameObject.name == "SecondZomb(Clone)")
				((Second_Zomb_control)other.gameObject.GetComponent(typeof(Second_Zomb_control))).Dead(1);
			
			else if(other.gameObject.name == "SecondZomb_NoScore(Clone)")
				((Second_Zomb_control)other.gameObject.GetComponent(typeof(Second_Zomb_control))).Dead(1);
			
			else if(other.gameObject.name == "Big_Zomb(Clone)")
				((Big_Zomb_control)other.gameObject.GetComponent(typeof(Big_Zomb_control))).Dead(1);
			
			// The crash sound is skipped once the run has ended.
			if(script_control.dead == false)
			{
				audio.clip = DeadZombPlaneAudio;
				audio.Play();
			}
			
			// Death is checked before this hit's penalty, so speed 30 hit for 50 drops to -20 and
			// only the next contact ends the run.
			if(script_move.speed < 0)
			{
				script_control.dead = true;
				pos_dead = script_control.gameObject.transform.position;
				pos_dead.x = 95;
				script_control.gameObject.transform.position = pos_dead;
				Time.timeScale = 0.000001f;
			}
			
			// With turbo active enemy contact costs no speed.
			if(script_control.flag_turbo == 0) 
			{
				// Big zombie costs 150, Sphere_blast 200, others 50; SecondZomb variants cost
				// nothing if any of the three saved bonus slots holds 7.
				if(other.gameObject.name == "Big_Zomb(Clone)") script_move.speed = script_move.speed - 150;
				else if(other.gameObject.name == "Sphere_blast(Clone)") script_move.speed = script_move.speed - 200;
				else if((other.gameObject.name == "SecondZomb(Clone)" || 
				other.gameObject.name == "SecondZomb_NoScore(Clone)") && 
				PlayerPrefs.GetInt("Bonus1") != 7 && PlayerPrefs.GetInt("Bonus2") != 7 && PlayerPrefs.GetInt("Bonus3") != 7) script_move.speed = script_move.speed - 50;
				else if(other.gameObject.name != "SecondZomb(Clone)" && 
				other.gameObject.name != "SecondZomb_NoScore(Clone)") script_move.speed = script_move.speed - 50;
			}
			
			// Only this projectile is removed here; the others are handed to their own Dead
			// handlers.
			if(other.gameObject.name == "UFO_blast_emp_atack(Clone)")
				Destroy(other.gameObject);
			
			// Vibrates on a hit only while speed stays under 360.
			if(script_move.speed < 360 && script_control.dead == false)
			{
				if(vibration)
				{
					Handheld.Vibrate();
				}
			}
		}
		else if(other.gameObject.name == "Zombie_Farm(Clone)" || other.gameObject.name == "Zombie_FarmSlow(Clone)")
		{														  
			// Same ordering as above: the run ends only if speed was already negative before this
			// farm hit.
			if(script_move.speed < 0)
			{
				script_control.dead = true;
				pos_dead = script_control.gameObject.transform.position;
				pos_dead.x = 95;
				script_control.gameObject.transform.position = pos_dead;
				Time.timeScale = 0.000001f;
			}
			
			// Active turbo absorbs one farm hit and is then switched off.
			if(script_control.flag_turbo == 0) script_move.speed = script_move.speed - 50;
			else script_control.flag_turbo = 0;
			
			if(vibration)
			{
				Handheld.Vibrate();
			}
		}
		else if(other.gameObject.name == "Freeze(Clone)")
		{
			// Each timed bonus sets a Game_control timer and flag, destroys the pickup and lowers
			// the live bonus count.
			script_control.taim_freeze = 3;
			script_control.flag_freeze = 1;
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "SpeedUP(Clone)")
		{
			script_control.taim_speed_up = 12;
			script_control.flag_speed_ball_mod = 1;
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "SlowTime(Clone)")
		{
			// Slows game time directly; Game_control's taim_game_taim timer is relied on to
			// restore it.
			Time.timeScale = 0.65f;
			script_control.taim_game_taim = 3;
			script_control.flag_game_taim = 1;
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "XPx2(Clone)")
		{
			script_control.taim_xp2 = 7;
			script_control.flag_xp2 = 1;
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "TurboAdd(Clone)")
		{
			// Only raises a flag; Game_control applies the turbo gain.
			script_control.flag_turbo_add = 1;
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "TNT(Clone)")
		{
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
			
			// Plays through AudioBoom so the blast is not cut off by this object's weapon sounds.
			AudioBoom.audio.clip = blast_long;
			AudioBoom.audio.Play();
			
			Instantiate(TNT_prefab, transform.position, transform.rotation);
		}
		else if(other.gameObject.name == "Pistol(Clone)")
		{
			// Any weapon pickup clears weapon_bonus, even when it matches the current gun.
			script_bonus.weapon_bonus = false;
			if(type_gun != 1)
			{
				// Switching guns resets level, weapon XP and reload state and restores the base
				// capacity and delay, the same values Start uses; picking up the gun already held
				// changes nothing.
				type_gun = 1;
				level_gun = 0;
				script_control.weapon_xp = 0;
				
				count_fire = 0;
				time_reload = 0;
				flag_reload = 0;
				flag_reload_end = 0;
				flag_reload_start = 0;
				
				pistol_count_bullet = 5;
				time_fire_min = 0.6f;
			}
			
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
 		}
		else if(other.gameObject.name == "Drob(Clone)")
		{
			script_bonus.weapon_bonus = false;
			if(type_gun != 3)
			{
				type_gun = 3;
				level_gun = 0;
				script_control.weapon_xp = 0;
				
				count_fire = 0;
				time_reload = 0;
				flag_reload = 0;
				flag_reload_end = 0;
				flag_reload_start = 0;
				
				drob_bullet = 3;
				drob_count_bullet = 5;
				time_fire_min = 0.6f;
			}
			
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "Sniper(Clone)")
		{
			script_bonus.weapon_bonus = false;
			if(type_gun != 6)
			{
				type_gun = 6;
				level_gun = 0;
				script_control.weapon_xp = 0;
				
				count_fire = 0;
				time_reload = 0;
				flag_reload = 0;
				flag_reload_end = 0;
				flag_reload_start = 0;
				
				sniper_count_bullet = 3;
				time_fire_min = 0.8f;
			}
			
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "Fugas(Clone)")
		{
			script_bonus.weapon_bonus = false;
			if(type_gun != 4)
			{
				type_gun = 4;
				level_gun = 0;
				script_control.weapon_xp = 0;
				
				count_fire = 0;
				time_reload = 0;
				flag_reload = 0;
				flag_reload_end = 0;
				flag_reload_start = 0;
				
				fugas_count_bullet = 3;
				time_fire_min = 0.85f;
				// Zeroed so the first fugas shot uses fugas_GO[0] whatever index the rifle or
				// shotgun left behind.
				i = 0;
			}
			
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "Minomet(Clone)")
		{
			script_bonus.weapon_bonus = false;
			if(type_gun != 5)
			{
				type_gun = 5;
				level_gun = 0;
				script_control.weapon_xp = 0;
				
				count_fire = 0;
				time_reload = 0;
				flag_reload = 0;
				flag_reload_end = 0;
				flag_reload_start = 0;
				
				minomet_count_bullet = 2;
				minomet_time_max = 0.7f;
				time_fire_min = 1.0f;
			}
			
			Destroy(other.gameObject);
			script_bonus.bonus_number = script_bonus.bonus_number - 1;
		}
		else if(other.gameObject.name == "Box001" || other.gameObject.name == "Box113")
		{
			// Entering costs 200, floored at -49; e.g. 100 becomes -49 and leaving gives 151, so
			// the round trip is not neutral when the floor applies.
			script_move.speed = script_move.speed - 200;
			if(script_move.speed < -49) script_move.speed = -49;
			script_move.fl_slow_area = true;
		}
	}
	
	/// <summary>
	/// Undoes the slow area: adds 200 back, capped at 530, and lets the speed boost exceed 330
	/// again.
	/// </summary>
	public virtual void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "Box001" || other.gameObject.name == "Box113")
		{
			script_move.speed = script_move.speed + 200;
			if(script_move.speed > 530) script_move.speed = 530;
			script_move.fl_slow_area = false;
		}
	}
	
	/// <summary>
	/// Each call moves the current gun one level toward 3, raising capacity and usually shortening
	/// the delay; at level 3 it does nothing, and the rifle (type 2) has no case.
	/// </summary>
	public virtual void upgrade_weapon()
	{
		// count_fire is kept, so a bigger magazine applies at once: a pistol with 4 of 5 fired
		// gets 6 more shots at level 1, unless reload has already been flagged.
		switch(type_gun)
			{
				case 1:
					if(level_gun == 0)
					{
						level_gun = 1;
						pistol_count_bullet = 10;
						time_fire_min = 0.6f;
					}
					else if(level_gun == 1)
					{
						level_gun = 2;
						pistol_count_bullet = 15;
						time_fire_min = 0.3f;
					}
					else if(level_gun == 2)
					{
						level_gun = 3;
						pistol_count_bullet = 30;
						time_fire_min = 0.171f;
					}
				break;
				
				case 3:
					if(level_gun == 0)
					{
						level_gun = 1;
						drob_bullet = 3;
						drob_count_bullet = 7;
						time_fire_min = 0.4f;
					}
					else if(level_gun == 1)
					{
						level_gun = 2;
						drob_bullet = 3;
						drob_count_bullet = 10;
						time_fire_min = 0.3f;
					}
					else if(level_gun == 2)
					{
						level_gun = 3;
						drob_bullet = 5;
						drob_count_bullet = 15;
						time_fire_min = 0.24f;
					}
				break;
				
				case 6:
					if(level_gun == 0)
					{
						level_gun = 1;
						sniper_count_bullet = 4;
						time_fire_min = 0.6f;
					}
					else if(level_gun == 1)
					{
						level_gun = 2;
						sniper_count_bullet = 5;
						time_fire_min = 0.5f;
					}
					else if(level_gun == 2)
					{
						level_gun = 3;
						sniper_count_bullet = 7;
						time_fire_min = 0.4f;
					}
				break;
				
				case 4:
					if(level_gun == 0)
					{
						level_gun = 1;
						fugas_count_bullet = 4;
						time_fire_min = 0.75f;
					}
					else if(level_gun == 1)
					{
						level_gun = 2;
						fugas_count_bullet = 5;
						time_fire_min = 0.5f;
					}
					else if(level_gun == 2)
					{
						level_gun = 3;
						fugas_count_bullet = 6;
						time_fire_min = 0.5f;
					}
				break;
				
				case 5:
					if(level_gun == 0)
					{
						level_gun = 1;
						minomet_count_bullet = 3;
						time_fire_min = 0.85f;
						minomet_time_max = 0.7f;
					}
					else if(level_gun == 1)
					{
						level_gun = 2;
						minomet_count_bullet = 4;
						time_fire_min = 0.85f;
						minomet_time_max = 0.5f;
					}
					else if(level_gun == 2)
					{
						level_gun = 3;
						minomet_count_bullet = 5;
						time_fire_min = 0.6f;
						minomet_time_max = 0.5f;
					}
				break;
			}
	}
	
	/// <summary>
	/// Saved level read in Start; only 10, 16, 21 and 24 change the starting gun.
	/// </summary>
	public int NextLevel;
	/// <summary>
	/// x and y hold the press position; on release y is overwritten with the vertical swipe
	/// distance.
	/// </summary>
	public Vector2 Coord;

}
