/*
 * Spawns the enemies for one level, based on the stored "NextLevel" integer. Start reads that
 * number once and sets per-wave spawn caps, plus a few interval values. Update reads the key again
 * every frame, advances the elapsed-time clock taim and runs the matching level branch. Each
 * branch is built from up to seven waves, each with its own flag, start time and interval timer;
 * when a wave's timer passes its interval it spawns a burst, adds to its own counter and to
 * zomb_count, and clears its flag once its counter reaches the cap from Start. Get_zomb_position
 * writes x and z of the shared new_position for a numbered spawn area, so it must run right before
 * the Instantiate that uses it.
 */
using UnityEngine;

[System.Serializable]
public class New_zomb: MonoBehaviour {
	/// <summary>
	/// Prefab slots filled in the Inspector and cloned with Instantiate. A level only needs the
	/// slots that its own branch in Update references.
	/// </summary>
	public Transform First_Zomb;
	public Transform SecondZombSlow;
	/// <summary>
	/// FarmZomb and FarmZombSlow are always placed at hand-set coordinates in Update, never through
	/// Get_zomb_position.
	/// </summary>
	public Transform FarmZomb;
	public Transform FarmZombSlow;
	public Transform BigZomb;
	/// <summary>
	/// Sphere is first used by next_level 22, Sphere_blast by 31 and Ufo_blast by 34; the boss
	/// level mixes all three at random.
	/// </summary>
	public Transform Sphere;
	public Transform Sphere_blast;
	public Transform Ufo_blast;
	/// <summary>
	/// BurnZomb is spawned only by next_level 5, 6, 26, 27, 28 and 31.
	/// </summary>
	public Transform BurnZomb;
	/// <summary>
	/// UfoBoss is instantiated once, only in next_level 40.
	/// </summary>
	public Transform UfoBoss;
	/// <summary>
	/// Seconds since this component began updating, summed from Time.deltaTime at the top of each
	/// Update. Every wave's start time, and the time windows of some levels, are compared against
	/// it.
	/// </summary>
	private float taim = 0;
	/// <summary>
	/// Loop counter shared by every burst loop in Update. It is a field rather than a local, so its
	/// value after a loop stays until the next loop sets it again.
	/// </summary>
	private int i = 0;
	/// <summary>
	/// Wave gates, one per wave slot, all true at start. A wave block runs only while its flag is
	/// true. When a level's final wave finishes it sets the remaining flags to false, and nothing
	/// here sets any flag back to true.
	/// </summary>
	public bool flag_w1 = true;
	public bool flag_w2 = true;
	public bool flag_w3 = true;
	public bool flag_w4 = true;
	public bool flag_w5 = true;
	public bool flag_w6 = true;
	public bool flag_w7 = true;
	/// <summary>
	/// Guards the one-time opening group that some levels place on their first frame. Levels
	/// without such a group set it to false on every frame, which has no other effect.
	/// </summary>
	private bool start_zomb_flag = true;
	/// <summary>
	/// Per-wave interval timers. Starting at 100, far above any interval used, makes each wave fire
	/// its first burst on the very frame its start time is passed. For example, a wave gated by
	/// taim &gt; 15 with interval 2 spawns at about 15 s and then about every 2 s.
	/// </summary>
	private float time_count_w1 = 100;
	private float time_count_w2 = 100;
	private float time_count_w3 = 100;
	private float time_count_w4 = 100;
	private float time_count_w5 = 100;
	private float time_count_w6 = 100;
	private float time_count_w7 = 100;
	/// <summary>
	/// Variable intervals, read only by the levels whose Start branch assigns them (next_level 10,
	/// 17 and 25). Other levels leave these at 0 and compare their timers against constants
	/// instead.
	/// </summary>
	private float time_w1;
	private float time_w2;
	private float time_w3;
	private float time_w4;
	private float time_w5;
	private float time_w6;
	private float time_w7;
	/// <summary>
	/// Per-wave spawn counts. Each is compared with the matching max_count cap to end its wave.
	/// </summary>
	private int count_w1 = 0;
	private int count_w2 = 0;
	private int count_w3 = 0;
	private int count_w4 = 0;
	private int count_w5 = 0;
	private int count_w6 = 0;
	private int count_w7 = 0;
	/// <summary>
	/// Running limits for the sub-waves that share wave 1 in next_level 28. Only that branch reads
	/// or writes them.
	/// </summary>
	private int count_w1_add = 0;
	private int count_w2_add = 0;
	private int count_w3_add = 0;
	private int count_w4_add = 0;
	private int count_w5_add = 0;
	private int count_w6_add = 0;
	private int count_w7_add = 0;
	/// <summary>
	/// Wave caps set in Start from the level number. A cap left unassigned stays 0, and a '&gt;='
	/// test against 0 ends that wave right after its first burst.
	/// </summary>
	private int max_count_w1;
	private int max_count_w2;
	private int max_count_w3;
	private int max_count_w4;
	private int max_count_w5;
	private int max_count_w6;
	private int max_count_w7;
	/// <summary>
	/// Shared spawn point. Start fixes y at 85, and the boss branch lifts it to 90 only for the
	/// boss spawn. x and z are overwritten before each Instantiate, either directly or through
	/// Get_zomb_position.
	/// </summary>
	private Vector3 new_position;
	/// <summary>
	/// Running total of every instance spawned this level, across all waves and opening groups.
	/// This class only ever increases it.
	/// </summary>
	public int zomb_count = 0;
	/// <summary>
	/// Number of loop passes in the current burst. Many loops spawn two or more instances per pass,
	/// so the number spawned is a multiple of this value.
	/// </summary>
	private int rand_zomb = 0;
	/// <summary>
	/// Boss-level burst interval in whole seconds. It is 0 until the first boss burst and is then
	/// redrawn from 4 to 8.
	/// </summary>
	private int rand_time;
    /// <summary>
    /// Reads the level number once and fills in the caps, and for some levels the variable
    /// intervals, that Update checks. Values with no branch here leave every cap at 0: that
    /// includes 0 when the key is missing, and 29 and 30.
    /// </summary>
    public void  Start (){
		// Every spawn shares this height; only x and z change per spawn.
		new_position.y = 85;
		// PlayerPrefs.GetInt returns 0 when the key is missing, and neither Start nor Update has a
		// branch for 0, so nothing spawns in that case.
		int next_level = PlayerPrefs.GetInt("NextLevel");

		if (next_level == 1) {		//------------------------------LEVEL 1--------------
			// Integer Random.Range with equal bounds returns that bound, so Random.Range(2, 2) is
			// simply 2. Where the bounds differ, the upper one is excluded.
			max_count_w1 = Random.Range(2, 2);
		}
		else if (next_level == 2) {			//-------------------------------LEVEL 2--------------
			max_count_w1 = Random.Range(10, 10);
		}
		else if (next_level == 3) {			//------------------------------LEVEL 3--------------
			max_count_w1 = Random.Range(10, 10);
		}
		else if (next_level == 4) {			//------------------------------LEVEL 4--------------
			max_count_w1 = Random.Range(15, 15);
			max_count_w2 = Random.Range(16, 16);
		}
		else if (next_level == 5) {			//------------------------------LEVEL 6--------------
			// Caps that vary between plays: waves 1 and 2 get 10 to 15 and wave 3 gets 12 to 16,
			// because the upper bound is excluded.
			max_count_w1 = Random.Range(10, 16);
			max_count_w2 = Random.Range(10, 16);
			max_count_w3 = Random.Range(12, 17);
			max_count_w4 = Random.Range(6, 6);
			
		}
		else if (next_level == 6) {			//------------------------------LEVEL 7--------------
			max_count_w1 = Random.Range(8, 8);
			max_count_w2 = Random.Range(84, 84);
			max_count_w3 = Random.Range(20, 20);
			max_count_w4 = Random.Range(18, 18);
		}
		else if (next_level == 7) {			//------------------------------LEVEL 8--------------
			max_count_w1 = Random.Range(24, 24);
			max_count_w2 = Random.Range(30, 30);
			max_count_w3 = Random.Range(30, 30);
		}
		else if (next_level == 8) {			//------------------------------LEVEL 9------------
			max_count_w1 = Random.Range(36, 36);
			max_count_w2 = Random.Range(4, 4);
			max_count_w3 = Random.Range(40, 40);
		}
		else if (next_level == 9) {			//------------------------------LEVEL 11--------------
			max_count_w1 = Random.Range(96, 96);
			max_count_w2 = Random.Range(12, 12);
			max_count_w3 = Random.Range(96, 96);
			max_count_w4 = Random.Range(12, 12);
		}
		else if (next_level == 10) {			//------------------------------LEVEL 12--------------
			// This cap is not compared in this level's Update branch, whose only wave ends at 60 s
			// instead. time_w1 = 3 is the starting interval, which Update shortens after each
			// spawn.
			max_count_w1=0;
			time_w1=3;
		}
		else if (next_level == 11) {			//------------------------------LEVEL 13--------------
			max_count_w1 = Random.Range(10, 10);
			max_count_w2 = Random.Range(10, 10);
			max_count_w3 = Random.Range(10, 10);
			max_count_w4 = Random.Range(10, 10);
			max_count_w5 = Random.Range(18, 18);
			max_count_w6 = Random.Range(4, 4);
		}
		else if (next_level == 12) {			//------------------------------LEVEL 15--------------
			max_count_w1 = Random.Range(10, 16);
			max_count_w2 = Random.Range(10, 16);
			max_count_w3 = Random.Range(12, 17);
		}
		else if (next_level == 13) {			//------------------------------LEVEL 16--------------
			max_count_w1 = Random.Range(15, 15);
			max_count_w2 = Random.Range(16, 16);
		}
		else if (next_level == 14) {			//------------------------------LEVEL 17------
			max_count_w1 = Random.Range(10, 10);
			max_count_w2 = Random.Range(10, 10);
			max_count_w3 = Random.Range(10, 10);
			max_count_w4 = Random.Range(10, 10);
			max_count_w5 = Random.Range(18, 18);
			max_count_w6 = Random.Range(4, 4);
		}
		else if (next_level == 15) {			//------------------------------LEVEL 18------
			max_count_w1 = Random.Range(120, 120);
			max_count_w2 = Random.Range(33, 33);
			max_count_w3 = Random.Range(50, 50);
			max_count_w4 = Random.Range(40, 40);
			max_count_w5 = Random.Range(20, 20);
		}
		else if (next_level == 16) {			//------------------------------LEVEL 19------
			max_count_w1 = Random.Range(12, 12);
			max_count_w2 = Random.Range(8, 8);
			max_count_w3 = Random.Range(4, 4);
		}
		else if (next_level == 17) {			//------------------------------LEVEL 20------
			max_count_w1 = Random.Range(35, 35);
			max_count_w2 = Random.Range(30, 30);
			// Waves 3 to 5 of this level are time windows, not counted waves, so their caps are 0.
			// time_w3, time_w4 and time_w5 give spacings of 1, 2 and 3 s between their spawns.
			max_count_w3 = 0;
			time_w3 = 1;
			max_count_w4 = 0;
			time_w4 = 2;
			max_count_w5 = 0;
			time_w5 = 3;
		}
		else if (next_level == 18) {			//------------------------------LEVEL 21--------------
			max_count_w1 = Random.Range(60, 60);
			max_count_w2 = Random.Range(30, 30);
		}
		else if (next_level == 19) {			//------------------------------LEVEL 22--------------
			max_count_w1 = Random.Range(50, 50);
			max_count_w2 = Random.Range(2, 2);
			max_count_w3 = Random.Range(50, 50);
			max_count_w4 = Random.Range(2, 2);
			max_count_w5 = Random.Range(30, 30);
			max_count_w6 = Random.Range(24, 24);
		}
		else if (next_level == 20) {			//------------------------------LEVEL 23--------------
			max_count_w1 = Random.Range(40, 40);
			max_count_w2 = Random.Range(30, 30);
			max_count_w3 = Random.Range(3, 3);
			max_count_w4 = Random.Range(40, 40);
			max_count_w5 = Random.Range(30, 30);
			max_count_w6 = Random.Range(3, 3);
		}
		else if (next_level == 21) {			//------------------------------LEVEL 24-----------
			max_count_w1 = Random.Range(6, 6);
			max_count_w2 = Random.Range(60, 60);
			max_count_w3 = Random.Range(2, 2);
			max_count_w4 = Random.Range(2, 2);
		}
		else if (next_level == 22) {
			max_count_w1 = Random.Range(36, 36);
			max_count_w2 = Random.Range(40, 40);
			max_count_w3 = Random.Range(4, 4);
			max_count_w4 = Random.Range(2, 2);
		}
		else if (next_level == 23) {			//------------------------------LEVEL 28------
			// next_level 23 and 24 get the same caps here and run the same Update code, so they
			// play alike. Wave 4 gets no cap here and has no block in Update.
			max_count_w1 = Random.Range(240, 240);
			max_count_w2 = Random.Range(210, 210);
			max_count_w3 = Random.Range(180, 180);
			max_count_w5 = Random.Range(50, 50);
		}
		else if (next_level == 24) {			//------------------------------LEVEL 29------
			max_count_w1 = Random.Range(240, 240);
			max_count_w2 = Random.Range(210, 210);
			max_count_w3 = Random.Range(180, 180);
			max_count_w5 = Random.Range(50, 50);
		}
		else if (next_level == 25) {			//------------------------------LEVEL 30------
			// Wave 1 here spawns every time_w1 = 10 s during the first 60 s and has no cap; the
			// other caps bound the counted waves.
			max_count_w1 = 0;
			time_w1 = 10;
			max_count_w2 = Random.Range(120, 120);
			max_count_w3 = Random.Range(30, 30);
			max_count_w4 = Random.Range(2, 2);
			max_count_w5 = Random.Range(2, 2);
			max_count_w6 = Random.Range(2, 2);
		}
		else if (next_level == 26) {			//------------------------------LEVEL 31------
			max_count_w1 = Random.Range(4, 4);
			max_count_w2 = Random.Range(60, 60);
			max_count_w3 = Random.Range(12, 12);
			max_count_w4 = Random.Range(30, 30);
			max_count_w5 = Random.Range(3, 3);
		}
		else if (next_level == 27) {			//------------------------------LEVEL 32------
			max_count_w1 = Random.Range(4, 4);
			max_count_w2 = Random.Range(70, 70);
			max_count_w3 = Random.Range(15, 15);
			max_count_w4 = Random.Range(5, 5);
			max_count_w5 = Random.Range(2, 2);
			max_count_w6 = Random.Range(4, 4);
			max_count_w7 = Random.Range(2, 2);
		}
		else if (next_level == 28) {			//------------------------------LEVEL 33------
			// All six sub-waves that share wave 1 in Update add to count_w1, so 382 bounds their
			// combined total. Each sub-wave's own limit is set by the count_w*_add tests there.
			max_count_w1 = 382;
			max_count_w2 = Random.Range(120, 120);
			max_count_w3 = Random.Range(24, 24);
			max_count_w4 = Random.Range(70, 70);
			max_count_w5 = Random.Range(2, 2);
			max_count_w6 = Random.Range(16, 16);
			max_count_w7 = Random.Range(2, 2);
		
		}
		else if (next_level == 31) {			//------------------------------LEVEL 34----- /5
			// No branch exists for next_level 29 or 30, here or in Update, so those values spawn
			// nothing. From 31 on the caps are plain constants rather than Random.Range calls.
			max_count_w1 = 30;
			max_count_w2 = 60;
			max_count_w3 = 24;
			max_count_w4 = 18;
			max_count_w5 = 10;
		}
		else if (next_level == 32) {			//------------------------------LEVEL 35-----/2
			max_count_w1 = 50;
			max_count_w2 = 20;
		}
		else if (next_level == 33) {			//------------------------------LEVEL 36-----/3
			max_count_w1 = 50;
			max_count_w2 = 20;
			max_count_w3 = 4;
		}
		else if (next_level == 34) {			//------------------------------LEVEL 37-----/4
			// next_level 34 and 38 get the same caps and share one Update branch, so they play
			// identically.
			max_count_w1 = 30;
			max_count_w2 = 8;
			max_count_w3 = 10;
			max_count_w4 = 5;
		}
		else if (next_level == 35) {			//------------------------------LEVEL 38-----/5
			// next_level 35 and 37 share these caps. Their Update branches differ only in the
			// prefab used by wave 4.
			max_count_w1 = 30;
			max_count_w2 = 18;
			max_count_w3 = 15;
			max_count_w4 = 9;
			max_count_w5 = 7;
		}
		else if (next_level == 36) {			//------------------------------LEVEL 39-----/5
			// next_level 36 and 39 share both these caps and one Update branch.
			max_count_w1 = 7;
			max_count_w2 = 18;
			max_count_w3 = 15;
			max_count_w4 = 6;
			max_count_w5 = 7;
		}
		else if (next_level == 37) {			//------------------------------LEVEL 40-----/5
			max_count_w1 = 30;
			max_count_w2 = 18;
			max_count_w3 = 15;
			max_count_w4 = 9;
			max_count_w5 = 7;
		}
		else if (next_level == 38) {			//------------------------------LEVEL 41-----/4
			max_count_w1 = 30;
			max_count_w2 = 8;
			max_count_w3 = 10;
			max_count_w4 = 5;
		}
		else if (next_level == 39) {			//------------------------------LEVEL 42-----/5
			max_count_w1 = 7;
			max_count_w2 = 18;
			max_count_w3 = 15;
			max_count_w4 = 6;
			max_count_w5 = 7;
		}
		else if (next_level == 40) {			//------------------------------LEVEL 43-----boss stage
		}
	}
	
	
	/// <summary>
	/// Runs the current level's schedule once per frame. Every counted wave follows one pattern:
	/// skip unless its start time has passed and its flag is set; add the frame time to its timer;
	/// when the timer passes the interval, run a burst loop that picks a position, instantiates,
	/// bumps the counters and zeroes the timer; then end the wave if its count has reached its cap.
	/// </summary>
	public void  Update (){
		// Added before any branch runs, so every start-time test in this frame sees the same clock
		// value.
		taim +=  Time.deltaTime;
		// Read again every frame, so the branch follows the stored value even though the caps were
		// fixed in Start. A value with no branch leaves Update doing nothing but advancing taim.
		int next_level = PlayerPrefs.GetInt("NextLevel");
//_----------------------------------------lev_1	
		if (next_level == 1) {	
			start_zomb_flag = false;
			if (taim > 5 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>3){
					// Random.Range(1, 1) is always 1, so this loop runs exactly once.
					rand_zomb = Random.Range(1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						// Every clone in this class takes this object's rotation and the current
						// new_position.
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						// Zeroing the timer restarts the 3 s interval. Any time beyond 3 s is
						// dropped, so the real spacing is 3 s plus up to one frame.
						time_count_w1=0;
					}
				}
				// The '==' test works here because the count grows by exactly one per burst, so it
				// cannot step past the cap of 2.
				if (count_w1==max_count_w1) flag_w1=flag_w2=flag_w3=flag_w4=flag_w5=flag_w6=flag_w7=false;
				
			}
		}
		
		//-----------------------------------------------lev_2
		else if (next_level == 2) {	
			// Same as next_level 1 but starting at once with a cap of 10. Because time_count_w1
			// starts at 100, the first spawn lands on the first frame and the tenth at roughly 27
			// s.
			start_zomb_flag = false;

			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>3){
					rand_zomb = Random.Range(1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
						
					}
				}
				if (count_w1==max_count_w1) flag_w1=flag_w2=flag_w3=flag_w4=flag_w5=flag_w6=flag_w7=false;
				
			}
		}
		//----------------------------------------lev_3
		else if (next_level == 3) {	
			// Each 3 s burst makes four SecondZombSlow, alternating between areas 1 and 6, each
			// with its own random point.
			start_zomb_flag = false;

			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>3){
					
					rand_zomb = Random.Range(1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
					}
				}
				// '>=' is needed here because the count rises by four per burst: 4, 8, 12 never
				// equals the cap of 10. The wave therefore ends after its third burst, with 12
				// spawned.
				if (count_w1>=max_count_w1) flag_w1=flag_w2=flag_w3=flag_w4=flag_w5=flag_w6=flag_w7=false;
				
			}
		}

		//--------------------------------------------lev_4
		else if (next_level == 4) {	
			// Opening group: one SecondZombSlow at the fixed point x -170, z 66 on the first
			// frame. start_zomb_flag then blocks any repeat.
			if (start_zomb_flag == true) {
				new_position.x = -170;
				new_position.z = 66;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					// 1 or 2 per burst, because the upper bound 3 is excluded. Over 2 s bursts
					// this reaches the cap of 15 after 8 to 15 bursts.
					rand_zomb = Random.Range(1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
					}
				}
				
				// Wave 1 ends on its own and keeps running even after wave 2 has finished and
				// cleared the other flags.
				if (count_w1>=max_count_w1) flag_w1=false;
				
			}
			
			// Wave 2 joins at 15 s with 2 or 3 per burst every 2 s at area 2. Reaching its cap of
			// 16 clears flags 2 to 7, which leaves wave 1 to finish by itself.
			if (taim > 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range(2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (2);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2){
					flag_w2 = false;
					flag_w3 = false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//---------------------------------------------lev_6
		else if (next_level == 5) {	
			// Opening group of four SecondZombSlow, each at a random point inside one of four
			// fixed boxes spread around the map.
			if (start_zomb_flag == true) {
				new_position.z = Random.Range (-60, -150);
				new_position.x = Random.Range (320, 360);
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.z = Random.Range (300, 320);
				new_position.x = Random.Range (300, 320);
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.z = Random.Range (-200, -270);
				new_position.x = Random.Range (-140, -250);
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.z = Random.Range (200, 270);
				new_position.x = Random.Range (-60, -150);
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			// Waves 1 to 3 each spawn one SecondZombSlow per 2 s, at areas 1, 4 and 3, starting at
			// 0, 15 and 20 s. Each stops at its random cap from Start; '==' can hit that cap
			// because the count moves by one.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					zomb_count++;
					count_w1++;
					Get_zomb_position (1);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					time_count_w1=0;
				}
				if (count_w1==max_count_w1) flag_w1=false;
				
			}
			if (taim> 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					zomb_count++;
					count_w2++;
					Get_zomb_position (4);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					time_count_w2=0;
				}
				if (count_w2==max_count_w2) flag_w2=false;
			}
			
			if (taim > 20 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					zomb_count++;
					count_w3++;
					Get_zomb_position (3);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					time_count_w3=0;
				}
				if (count_w3==max_count_w3) flag_w3=false;
			}
			// Wave 4 starts at 5 s with one BurnZomb every 4 s from area 18, a random pick among
			// four edge areas. After 6 it clears flags 4 to 7, while waves 1 to 3 still end on
			// their own caps.
			if (taim > 5 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;				
				if ( time_count_w4>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (18);
						// The timer is zeroed before Instantiate here, unlike most blocks. The
						// order has no effect because both happen in the same frame.
						time_count_w4=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
					}	
				}
				if ( count_w4>=max_count_w4){
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;					
				}
			}
		}
		//---------------------------------------------------------------lev_7
		else if (next_level == 6) {	
			// Opening group: six SecondZombSlow on a grid, x 230 and 170 against z 230, 69 and
			// -190.
			if (start_zomb_flag == true) {
				new_position.x = 230;
				new_position.z = 230;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 230;
				new_position.z = 69;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 230;
				new_position.z = -190;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 170;
				new_position.z = 230;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 170;
				new_position.z = 69;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 170;
				new_position.z = -190;
				Instantiate (SecondZombSlow, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					// Random.Range(2, 4) gives 2 or 3 per burst, so the count can pass the cap of
					// 8. For example 3 + 3 + 3 = 9, which '>=' still catches, while 2 + 2 + 2 + 2
					// = 8 lands on it exactly.
					rand_zomb = Random.Range (2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
				
			}
			if (taim> 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					// From 15 s, 3 to 6 per burst at area 5 until 84 have spawned.
					rand_zomb = Random.Range (3, 7);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (5);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			
			if (taim > 40 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					// From 40 s, 2 to 4 per burst at area 2 until 20.
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (2);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w3=0;
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			// BurnZomb wave from 5 s, one every 3 s at area 18, until 18. Reaching that cap clears
			// flags 4 to 7.
			if (taim > 5 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if ( time_count_w4>3){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (18);
						time_count_w4=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
					}	
				}
				if ( count_w4>=max_count_w4){
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;					
				}
			}
		}
		//------------------------------------------------------------------------------------lev_8
		else if (next_level == 7) {	
			// Opening group: four BigZomb, two at area 8 around (350, 250) and two at area 9
			// around (350, -120), each with its own random offset.
			if (start_zomb_flag == true) {
				
				Get_zomb_position (8);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (9);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (8);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (9);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				// 1 or 2 BigZomb every 5 s at area 1 until 24.
				if (time_count_w1>5){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (1);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim> 20 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				// From 20 s, 2 to 4 SecondZombSlow every 4 s at area 16, the left-side bands,
				// until 30.
				if (time_count_w2>4){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (16);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			
			if (taim > 40 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (5);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				// Wave 3, from 40 s at area 5, is the one whose cap clears the other flags. Waves
				// 1 and 2 still stop only on their own caps.
				if (count_w3>=max_count_w3){
					flag_w3 = false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		
		//----------------------------------------------------------------------------------------lev_9
		else if (next_level == 8) {	
			// Opening group of 20: a BigZomb at each of areas 1, 4, 6 and 7, then four
			// SecondZombSlow around each of the inner points given by areas 8 to 11.
			if (start_zomb_flag == true) {
				Get_zomb_position (1);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (4);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (6);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (7);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				// Each pass calls Get_zomb_position again, so the four instances get separate
				// random points within the same box, from -50 to +49 around its centre.
				for (i = 1; i <= 4; i++) {
					Get_zomb_position (8);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					zomb_count++;
				}
				for (i = 1; i <= 4; i++) {
					Get_zomb_position (9);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					zomb_count++;
				}
				for (i = 1; i <= 4; i++) {
					Get_zomb_position (10);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					zomb_count++;
				}
				for (i = 1; i <= 4; i++) {
					Get_zomb_position (11);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					zomb_count++;
				}
				start_zomb_flag = false;
			}
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (2);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			// One-shot: at 15 s a BigZomb at each of areas 12 to 15, then the flag is cleared in
			// the same frame so the group is never repeated. This wave uses no timer and no cap.
			if (taim> 15 && flag_w2 == true) {
				Get_zomb_position (12);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (13);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (14);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (15);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w2=false;
			}
			
			if (taim > 25 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					// Always 10 per burst, so the cap of 40 takes exactly four bursts at 2 s
					// spacing.
					rand_zomb = Random.Range (10, 10);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (2);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3){
					flag_w3 = false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//-------------------------------------------------------------------------------------------lev11
		else if (next_level == 9) {	
			
			// Four waves, all on 10 s intervals. From the start: 6 to 8 SecondZombSlow at area 16,
			// and one BigZomb at area 6. From 5 s: the same pair of patterns at areas 5 and 1.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>10){
					// Random.Range(6, 9) yields 6, 7 or 8. With a cap of 96, the wave needs
					// between 12 and 16 bursts.
					rand_zomb = Random.Range (6, 9);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (16);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
				
			}
			if (taim > 0 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>10){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (6);
						Instantiate (BigZomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			
			if (taim > 5 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>10){
					rand_zomb = Random.Range (6, 9);
					
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (5);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			if (taim > 5 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>10){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						time_count_w4=0;
						Get_zomb_position (1);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				// Only wave 4 clears the spare flags 5 to 7; waves 1 to 3 end when each reaches
				// its own cap.
				if ( count_w4>=max_count_w4){
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//-------------------------------------------------------------------------------LEVE12
		else if (next_level == 10) {	
			// Timed wave: no cap is compared, and spawning continues only while taim is under 60.
			if (taim < 60 && flag_w1 == true) {
				
				time_count_w1 += Time.deltaTime;
				// time_count_w1 starts at 100, so the first spawn happens on the first frame;
				// after that the wait is time_w1.
				if (time_count_w1>time_w1) {
					zomb_count++;
					count_w1++;
					time_count_w1=0;
					// Area 17 is a random point anywhere in the central rectangle, not on an edge.
					Get_zomb_position (17);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
					// Each spawn shortens the interval by 0.3 s while it is above 1. After the
					// first spawn the wait becomes 2.7, then 2.4, 2.1, 1.8, 1.5, 1.2 and about
					// 0.9, where it stays because 0.9 is not above 1.
					if (time_w1>1) time_w1=time_w1-0.3f;
				}
			}
			else {
				// Runs on every frame from 60 s on and clears all flags. The timed branch above
				// then also stays off, because flag_w1 is now false.
				flag_w1=false;
				flag_w2=false;
				flag_w3=false;
				flag_w4 = false;
				flag_w5 = false;
				flag_w6 = false;
				flag_w7 = false;
			}
		}		
		//-----------------------------------------------------------------------------------lev13
		else if (next_level == 11) {	
			// No opening group here, so the flag is simply kept false.
			start_zomb_flag = false;

			// Waves 1 to 4 start 3 s apart (0, 3, 6 and 9 s) at areas 6, 7, 1 and 4. Each spawns
			// two SecondZombSlow every 12 s until 10, so the bursts rotate around the map in turn.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (6);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			
			if (taim > 3 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (7);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 6 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			if (taim > 9 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						time_count_w4=0;
						Get_zomb_position (4);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			// From 28 s, three BigZomb every 6 s at area 2 until 18, which takes six bursts.
			if (taim > 28 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>6){
					rand_zomb = Random.Range (3, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						time_count_w5=0;
						Get_zomb_position (2);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5) flag_w5=false;
			}
			// One-shot at 50 s: a BigZomb at each of areas 6, 7, 1 and 4, then flags 6 and 7 are
			// cleared. The cap of 4 set for wave 6 in Start is not compared.
			if (taim > 50 && flag_w6 == true) {
				Get_zomb_position (6);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (7);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (1);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (4);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
		//------------------------------------------lev14	
		else if (next_level == 12) {	
			// Same layout as next_level 5 but with First_Zomb in place of SecondZombSlow and no
			// BurnZomb wave. Here wave 3's cap clears flags 3 to 7.
			if (start_zomb_flag == true) {
				new_position.z = Random.Range (-60, -150);
				new_position.x = Random.Range (320, 360);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				new_position.z = Random.Range (300, 320);
				new_position.x = Random.Range (300, 320);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				new_position.z = Random.Range (-200, -270);
				new_position.x = Random.Range (-140, -250);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				new_position.z = Random.Range (200, 270);
				new_position.x = Random.Range (-60, -150);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					zomb_count++;
					count_w1++;
					Get_zomb_position (1);
					Instantiate (First_Zomb, new_position, transform.rotation);
					time_count_w1=0;
				}
				if (count_w1==max_count_w1) flag_w1=false;
				
			}
			if (taim > 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					zomb_count++;
					count_w2++;
					Get_zomb_position (4);
					Instantiate (First_Zomb, new_position, transform.rotation);
					time_count_w2=0;
				}
				if (count_w2==max_count_w2) flag_w2=false;
			}
			
			if (taim > 20 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					zomb_count++;
					count_w3++;
					Get_zomb_position (3);
					Instantiate (First_Zomb, new_position, transform.rotation);
					time_count_w3=0;
				}
				if (count_w3==max_count_w3){
					flag_w3=false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//---------------------------------------------------------lev15		
		else if (next_level == 13) {	
			// Same schedule as next_level 4, with First_Zomb in every spawn.
			if (start_zomb_flag == true) {
				new_position.x = -170;
				new_position.z = 66;
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w1=0;
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim > 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (2);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2){
					flag_w2 = false;
					flag_w3 = false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//--------------------------------------------------------lev16
		else if (next_level == 14) {	
			// Same schedule as next_level 11, with First_Zomb for the four staggered waves; waves
			// 5 and 6 still use BigZomb.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position(6);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			
			if (taim > 3 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (7);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 6 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (1);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			if (taim > 9 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>12){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						time_count_w4 = 0;
						Get_zomb_position (4);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			if (taim > 28 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>6){
					rand_zomb = Random.Range (3, 3);
					
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						time_count_w5=0;
						Get_zomb_position (2);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5) flag_w5=false;
			}
			if (taim > 50 && flag_w6 == true) {
				Get_zomb_position (6);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (7);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (1);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (4);
				Instantiate (BigZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
//------------------------------------------------lev17
		else if (next_level == 15) {	
			// Five waves mixing SecondZombSlow and First_Zomb, starting at 0, 6, 30, 60 and 90 s.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					// 2 or 3 SecondZombSlow every 2 s at area 1 until 120.
					rand_zomb = Random.Range (2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim > 6 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>4){
					// One First_Zomb every 4 s at area 6 until 33.
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (6);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (5);
						time_count_w3=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			if (taim >60&& flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>4){
					// rand_zomb is 2 and each pass spawns at areas 4 and 7, so every 4 s burst
					// adds four First_Zomb. The cap of 40 therefore takes ten bursts.
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (4);
						time_count_w4=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w4++;
						time_count_w4=0;
						Get_zomb_position (7);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4)flag_w4=false;
			}
			// One-shot at 90 s: four First_Zomb at areas 6, 7, 1 and 4, then flags 5 to 7 are
			// cleared. The cap of 20 set for wave 5 is not compared.
			if (taim>90&& flag_w5 == true) {			
				Get_zomb_position (6);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (7);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (1);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (4);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				flag_w5 = false;
				flag_w6 = false;
				flag_w7 = false;
			}
			
		}
		//-------------------------------------------------lev 18
		else if (next_level == 16) {	
			// Two slow BigZomb waves on 20 s intervals, from area 5 on the right and area 16 on
			// the left, then a one-shot group of four First_Zomb at 50 s that clears flags 3 to 7.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>20){
					// 3 or 4 BigZomb per burst; with a cap of 12, three or four bursts end the
					// wave.
					rand_zomb = Random.Range (3, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (5);
						time_count_w1=0;
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1)flag_w1=false;
			}
			if (taim >10&& flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>20){
					rand_zomb = Random.Range (3, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (16);
						time_count_w2=0;
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2)flag_w2=false;
			}
			if (taim>50&& flag_w3 == true) {			
				Get_zomb_position (1);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (4);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (6);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				Get_zomb_position (7);
				Instantiate (First_Zomb, new_position, transform.rotation);
				zomb_count++;
				flag_w3 = false;
				flag_w4 = false;
				flag_w5 = false;
				flag_w6 = false;
				flag_w7 = false;
			}
			
		}
		//--------------------------------------------lev19
		else if (next_level == 17) {	
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					// 2 or 3 SecondZombSlow every 2 s at area 1 until 35. Wave 2 does the same at
					// area 6 from 10 s until 30.
					rand_zomb = Random.Range (2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}		
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim > 10 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (6);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w2=0;
						
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			
			// Window from 30 to 120 s: one SecondZombSlow every time_w3 = 1 s at a random central
			// point. Before 30 s neither this branch nor its else-if runs, so the wave just waits.
			if (taim>30 && taim<120 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>time_w3) {
					zomb_count++;
					count_w3++;
					time_count_w3=0;
					Get_zomb_position (17);
					Instantiate (SecondZombSlow, new_position, transform.rotation);
				}
			}
			else if (taim>120)flag_w3=false;
			
			// Window from 50 to 120 s: one First_Zomb every 2 s. As with the window above, the
			// paired else-if clears the flag only once taim is over 120.
			if (taim > 50 && taim<120 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>time_w4) {
					zomb_count++;
					count_w4++;
					time_count_w4=0;
					Get_zomb_position (17);
					Instantiate (First_Zomb, new_position, transform.rotation);
				}
			}
			else if (taim>120)flag_w4=false;			
			
			// Window from 80 to 120 s: one BigZomb every 3 s. After 120 s the else-if clears flags
			// 5 to 7.
			if (taim > 80 && taim<120 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>time_w5) {
					zomb_count++;
					count_w3++;
					time_count_w5=0;
					Get_zomb_position (17);
					Instantiate (BigZomb, new_position, transform.rotation);
				}
			}
			else if (taim>120){
				flag_w5=false;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
		//-------------------------------lev20
		else if (next_level == 18) {	
			// Opening group: two FarmZombSlow near (-200, 250) and (400, -150); Random.Range(-50,
			// 50) adds an offset from -50 to 49.
			if (start_zomb_flag == true) {
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = 250 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 400 + Random.Range (-50, 50);
				new_position.z = -150 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;
			}
			// From 15 s, 1 or 2 passes every 2 s. Each pass puts a First_Zomb on the right side
			// (area 5) and one on the left side (area 16), until 60.
			if (taim > 15 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (5);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w1=0;
						zomb_count++;
						count_w1++;
						Get_zomb_position (16);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w1=0;
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			// From 40 s, 1 to 4 BigZomb per burst at area 3, a random band at the top or bottom,
			// until 30. This clears flags 2 to 7, while wave 1 ends on its own cap.
			if (taim >40 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2 >2){
					rand_zomb = Random.Range (1, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (3);
						Instantiate (BigZomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) {
					flag_w2=false;
					flag_w3 = false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//--------------------------------------lev21
		else if (next_level == 19) {	
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					// Random.Range(0, 3) can return 0. Then the loop doesn't run and time_count_w1
					// is not zeroed, so the wave tries again on the next frame; bursts still come
					// about every 2 s.
					rand_zomb = Random.Range (0, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			// One-shot at 10 s: two FarmZombSlow near (-200, 60) and (400, 60).
			if (taim >10 && flag_w2 == true) {
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = 60 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 400 + Random.Range (-50, 50);
				new_position.z = 60 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				flag_w2=false;
			}
			if (taim > 30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					rand_zomb = Random.Range (0, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (4);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w3=0;
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (7);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			// time_count_w4 starts at 100, so the first frame after 50 s passes the 4 s test and
			// spawns two FarmZombSlow before the flag is cleared unconditionally. If the timer
			// started at 0, this wave would end without spawning.
			if (taim >50 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>4){
					new_position.x = 92 + Random.Range (-50, 50);
					new_position.z = 290 + Random.Range (-50, 50);
					Instantiate (FarmZombSlow, new_position, transform.rotation);
					zomb_count++;
					new_position.x = 92 + Random.Range (-50, 50);
					new_position.z = -150 + Random.Range (-50, 50);
					Instantiate (FarmZombSlow, new_position, transform.rotation);
					zomb_count++;
				}
				flag_w4=false;
			}
			if (taim >70 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					// From 70 s, 1 or 2 passes every 2 s, each placing a BigZomb at areas 1 and 6,
					// until 30.
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (1);
						time_count_w5=0;
						Instantiate (BigZomb, new_position, transform.rotation);
						zomb_count++;
						count_w5++;
						Get_zomb_position (6);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5) flag_w5=false;
			}
			if (taim >80 && flag_w6 == true) {
				time_count_w6 += Time.deltaTime;
				if (time_count_w6>2){
					// 12 to 16 First_Zomb per burst at area 2 against a cap of 24. No single burst
					// can reach 24, so the wave always ends after exactly two bursts, spawning 24
					// to 32, for example 12 + 15 = 27.
					rand_zomb = Random.Range (12, 17);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w6++;
						Get_zomb_position (2);
						time_count_w6=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w6>=max_count_w6){					
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//---------------------------------lev 22
		else if (next_level == 20) {	
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>4){
					// 2 to 4 BigZomb every 4 s on the right side (area 5) until 40.
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (5);
						time_count_w1=0;
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim >15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (1);
						time_count_w2=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 35 && flag_w3 == true) {
				// One-shot at 35 s: three FarmZombSlow in a line at x around -200, with z around
				// 250, 60 and -200.
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = 250 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = 60 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = -200 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				flag_w3=false;
			}
			if (taim >35 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>4){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (16);
						time_count_w4=0;
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			if (taim >70 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					rand_zomb = Random.Range (1, 3);
					// Here the timer is zeroed once, before the loop. Other waves zero it inside
					// the loop, which gives the same timing.
					time_count_w5=0;
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (6);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5) flag_w5=false;
			}
			if (taim >80 && flag_w6 == true) {
				// One-shot at 80 s: three FarmZombSlow at x around 350, mirroring the 35 s line,
				// then flags 6 and 7 are cleared. The caps of 3 set for waves 3 and 6 in Start are
				// not compared.
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = 250 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = 60 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = -200 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
		//--------------------------------lev23
		else if (next_level == 21) {	
			start_zomb_flag = false;
			// On the first frame: six FarmZombSlow within -20 to 19 of six fixed points, then wave
			// 1 ends at once. It has no timer and no cap, so the cap of 6 from Start is not
			// compared.
			if (taim > 0 && flag_w1 == true) {
				new_position.x = 340 + Random.Range (-20, 20);
				new_position.z = 190 + Random.Range (-20, 20);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 340 + Random.Range (-20, 20);
				new_position.z = -50 + Random.Range (-20, 20);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -160 + Random.Range (-20, 20);
				new_position.z = 190 + Random.Range (-20, 20);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -160 + Random.Range (-20, 20);
				new_position.z = -50 + Random.Range (-20, 20);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 95 + Random.Range (-20, 20);
				new_position.z = 280 + Random.Range (-20, 20);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 95 + Random.Range (-20, 20);
				new_position.z = -145 + Random.Range (-20, 20);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				flag_w1=false;
			}
			if (taim >15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					// 1 or 2 passes every 2 s, each a First_Zomb at areas 1 and 6, until 60.
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (1);
						time_count_w2=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (6);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			// One-shot FarmZombSlow pair at 30 s, placed directly near (-125, 300) and (350, -50).
			if (taim > 30&& flag_w3 == true) {
				new_position.x = -125 + Random.Range (-50, 50);
				new_position.z = 300 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = -50 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				flag_w3=false;
			}
			// One-shot FarmZomb pair at 45 s. It also clears flags 5 to 7, so after this only wave
			// 2 can still spawn, until its cap.
			if (taim >45 && flag_w4 == true) {
				new_position.x = -125 + Random.Range (-50, 50);
				new_position.z = -170 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = 300 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w4 = false;
				flag_w5 = false;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
		//____________________________lev24
		else if (next_level == 22) {	
			start_zomb_flag = false;
			// Every 15 s, 2 or 3 passes that each spawn six SecondZombSlow: two on the right, two
			// on the left and two at the bottom. A burst is 12 or 18, so the cap of 36 is met
			// after two or three bursts.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>15){
					rand_zomb = Random.Range (2, 4);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (5);
						time_count_w1=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (5);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (16);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (16);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (2);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (2);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim >10 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>4){
					// From 10 s, 3 or 4 BigZomb every 4 s at area 4 until 40.
					rand_zomb = Random.Range (3, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (4);
						time_count_w2=0;
						Instantiate (BigZomb, new_position, transform.rotation);
						time_count_w2=0;
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 25&& flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>15){
					// From 25 s, 1 or 2 Sphere every 15 s at area 7 until 4.
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (7);
						time_count_w3=0;
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			// One-shot FarmZomb pair at 45 s; it clears flags 4 to 7.
			if (taim >45 && flag_w4 == true) {
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = -170 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -160 + Random.Range (-50, 50);
				new_position.z = -170 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w4=false;
				flag_w5 = false;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
		//--------------------------------------LEV25
		else if (next_level == 23) {	
			start_zomb_flag = false;
			// Three paired waves from 0, 15 and 30 s, each pass spawning at two opposite sides:
			// SecondZombSlow at areas 5 and 16, SecondZombSlow at areas 4 and 7, then First_Zomb
			// at 5 and 16.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (5);
						time_count_w1=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (16);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim >15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (4);
						time_count_w2=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (7);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (5);
						time_count_w3=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (16);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			
			// There is no wave 4 block. Wave 5, from 70 s, sends 1 or 2 First_Zomb every 2 s at
			// area 7, and reaching its cap of 50 clears flags 4 to 7.
			if (taim >70 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (7);
						time_count_w5=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5){
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//--------------------------------lev26
		else if (next_level == 24) {	
			// Line for line the same as next_level 23, with the same caps from Start.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (5);
						time_count_w1=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (16);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim >15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (4);
						time_count_w2=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (7);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (5);
						time_count_w3=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (16);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			
			if (taim >70 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (7);
						time_count_w5=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5){
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//----------------------------------lev27
		else if (next_level == 25) {	
			start_zomb_flag = false;
			// A Sphere every time_w1 = 10 s during the first minute, starting on the first frame.
			// time_w1 is not shortened here, so about six Spheres come, at roughly 0, 10, 20, 30,
			// 40 and 50 s.
			if (taim > 0 && taim<60 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>time_w1) {
					zomb_count++;
					count_w1++;
					time_count_w1=0;
					Get_zomb_position (17);
					Instantiate (Sphere, new_position, transform.rotation);
				}
			}
			else if (taim >60)flag_w1=false;
			if (taim > 8 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					// Each pass spawns four SecondZombSlow at areas 4, 7, 1 and 6, so a burst of 1
					// or 2 passes is 4 or 8. The cap of 120 ends the wave.
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (4);
						time_count_w2=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (7);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (1);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (6);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >20 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>4){
					// From 20 s, BigZomb pairs at the right and left sides every 4 s, until 30.
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (5);
						time_count_w3=0;
						Instantiate (BigZomb, new_position, transform.rotation);
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (16);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			// Three one-shot FarmZomb pairs at 45, 50 and 55 s; the last one clears flags 6 and 7.
			// The caps of 2 set for these waves in Start are not compared.
			if (taim >45 && flag_w4 == true) {
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = 250 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -130 + Random.Range (-50, 50);
				new_position.z = 250 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w4=false;
			}
			if (taim >50 && flag_w5 == true) {
				new_position.x = 0 + Random.Range (-50, 50);
				new_position.z = 50 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 170 + Random.Range (-50, 50);
				new_position.z = 50 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w5=false;
			}
			if (taim >55 && flag_w6 == true) {
				new_position.x = 270 + Random.Range (-50, 50);
				new_position.z = -170 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 350 + Random.Range (-50, 50);
				new_position.z = -170 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w6 = false;
				flag_w7 = false;
			}
		}
		//-------------------------------lev28
		else if (next_level == 26) {	
			start_zomb_flag = false;
			// On the first frame: four BurnZomb around (100, 290), (100, -170), (-120, 90) and
			// (300, 90), then wave 1 ends.
			if (taim > 0 && flag_w1 == true) {
				new_position.x = 100 + Random.Range (-50, 50);
				new_position.z = 290 + Random.Range (-50, 50);
				Instantiate (BurnZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 100 + Random.Range (-50, 50);
				new_position.z = -170 + Random.Range (-50, 50);
				Instantiate (BurnZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = -120 + Random.Range (-50, 50);
				new_position.z = 90 + Random.Range (-50, 50);
				Instantiate (BurnZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 300 + Random.Range (-50, 50);
				new_position.z = 90 + Random.Range (-50, 50);
				Instantiate (BurnZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w1=false;
			}
			if (taim >5 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (6);
						time_count_w2=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (5);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >10 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>4){
					// From 10 s, one BurnZomb every 4 s at area 7 until 12.
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (7);
						time_count_w3=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			
			if (taim >25 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>4){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (6);
						time_count_w4=0;
						Instantiate (BigZomb, new_position, transform.rotation);
						zomb_count++;
						count_w4++;
						time_count_w4=0;
						Get_zomb_position (1);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			
			// From 45 s, Sphere pairs every 5 s. With a cap of 3 the count goes 2 then 4, so the
			// wave ends after its second burst and clears flags 5 to 7.
			if (taim >45 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (6);
						time_count_w5=0;
						Instantiate (Sphere, new_position, transform.rotation);
						zomb_count++;
						count_w5++;
						time_count_w5=0;
						Get_zomb_position (1);
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5) {
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//_- lev29
		else if (next_level == 27) {	
			start_zomb_flag = false;
			// From 1 s: four FarmZombSlow, one near each of the four sides, then wave 1 ends.
			if (taim >1 && flag_w1 == true) {
				new_position.x = -200 + Random.Range (-50, 50);
				new_position.z = 60 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 400 + Random.Range (-50, 50);
				new_position.z = 60 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 92 + Random.Range (-50, 50);
				new_position.z = 250 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 92 + Random.Range (-50, 50);
				new_position.z = -200 + Random.Range (-50, 50);
				Instantiate (FarmZombSlow, new_position, transform.rotation);
				zomb_count++;
				flag_w1=false;
			}
			if (taim >10 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (6);
						time_count_w2=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (5);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			// From 25 s, 1 or 2 BigZomb every 3 s at area 7 until 15.
			if (taim >25 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>3){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (7);
						time_count_w3=0;
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}			
			// From 35 s, one BurnZomb every 4 s at area 4 until 5.
			if (taim >35 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (4);
						time_count_w4=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			
			// One-shot FarmZomb pair at 45 s, within -20 to 19 of (-70, 250) and (250, 250).
			if (taim >45 && flag_w5 == true) {
				new_position.x = -70 + Random.Range (-20, 20);
				new_position.z = 250 + Random.Range (-20, 20);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				new_position.x = 250 + Random.Range (-20, 20);
				new_position.z = 250 + Random.Range (-20, 20);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				flag_w5=false;
			}
			// From 55 s, two Spheres every 5 s at area 2 until 4, which takes two bursts.
			if (taim >55 && flag_w6 == true) {
				time_count_w6 += Time.deltaTime;
				if (time_count_w6>5){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w6++;
						Get_zomb_position (2);
						time_count_w6=0;
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w6>=max_count_w6) flag_w6=false;
			}
			
			// From 60 s, two BurnZomb per burst, meeting the cap of 2 in one burst. In this level
			// each wave clears only its own flag.
			if (taim >60 && flag_w7 == true) {
				time_count_w7 += Time.deltaTime;
				if (time_count_w7>2){
					rand_zomb = Random.Range (2, 2);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w7++;
						Get_zomb_position (7);
						time_count_w7=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
					}
				}
				if (count_w7>=max_count_w7) flag_w7=false;
			}
		}
		//---------------------------lev 33
		else if (next_level == 28) {	
			start_zomb_flag = false;
			// Wave 1 holds six sub-waves that share time_count_w1. Each one zeroes that timer when
			// it fires, so in any frame only the first eligible sub-wave in this order spawns. A
			// later sub-wave gets turns only once every earlier one is past its count_w*_add
			// limit.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				// Sub-wave 1: 2 to 4 passes per burst, each a SecondZombSlow pair at areas 1 and
				// 6. The limit is tested before the burst, so count_w1_add can pass 90 by up to 8,
				// for example 90 + 8 = 98.
				if (time_count_w1>2&&count_w1_add<=90){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						count_w1_add=count_w1_add+1;
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						time_count_w1=0;
						count_w1_add=count_w1_add+1;	
					}
				}
				// Sub-wave 2: BigZomb pairs from 35 s while count_w2_add is at most 60. Because of
				// the shared timer, it takes turns only after sub-wave 1 has passed its limit.
				if (taim>35&&time_count_w1>2&&count_w2_add<=60){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (BigZomb, new_position, transform.rotation);
						count_w2_add=count_w2_add+1;					
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (BigZomb, new_position, transform.rotation);
						time_count_w1=0;
						count_w2_add=count_w2_add+1;					
					}
				}
				// Sub-wave 3: First_Zomb pairs from 70 s, limited by count_w3_add to about 180.
				if (taim>70&&time_count_w1>2&&count_w3_add<=180){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						count_w3_add=count_w3_add+1;	
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (First_Zomb, new_position, transform.rotation);
						time_count_w1=0;
						count_w3_add=count_w3_add+1;						
					}
				}
				// Sub-wave 4: a FarmZomb pair placed directly near (92, 290) and (92, -150).
				// count_w4_add rises by 2 per firing, so the '< 2' test lets it fire only once.
				if (taim>105&&time_count_w1>2&&count_w4_add<2){
					new_position.x = 92 + Random.Range (-50, 50);
					new_position.z = 290 + Random.Range (-50, 50);
					Instantiate (FarmZomb, new_position, transform.rotation);
					new_position.x = 92 + Random.Range (-50, 50);
					new_position.z = -150 + Random.Range (-50, 50);
					Instantiate (FarmZomb, new_position, transform.rotation);
					count_w4_add=count_w4_add+1;
					zomb_count++;
					count_w1++;
					time_count_w1=0;
					count_w4_add=count_w4_add+1;
					zomb_count++;
					count_w1++;
					time_count_w1=0;
				}
				// Sub-waves 5 and 6 need a 4 s gap instead of 2 s. While any earlier sub-wave can
				// still fire, it takes the timer at 2 s, so these two spawn only once the earlier
				// limits are used up.
				if (taim>140&&time_count_w1>4&&count_w5_add<25){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (Sphere, new_position, transform.rotation);
						count_w5_add=count_w5_add+1;
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (Sphere, new_position, transform.rotation);
						time_count_w1=0;
						count_w5_add=count_w5_add+1;
						
					}
				}
				// Sub-wave 6: BurnZomb pairs from 175 s, limited by count_w6_add to about 25.
				if (taim>175&&time_count_w1>4&&count_w6_add<25){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (1);
						time_count_w1=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
						count_w6_add=count_w6_add+1;	
						zomb_count++;
						count_w1++;
						Get_zomb_position (6);
						Instantiate (BurnZomb, new_position, transform.rotation);
						time_count_w1=0;
						count_w6_add=count_w6_add+1;
					}
				}
				// Every sub-wave adds to count_w1, so this single cap of 382 from Start bounds
				// their combined total.
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			// Waves 2 to 7 start from 205 s on their own timers, each alternating between two side
			// areas, and each clears only its own flag. This one sends SecondZombSlow pairs at
			// areas 7 and 4 until 120.
			if (taim > 205 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (7);
						time_count_w2=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (4);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			
			// From 225 s, one BigZomb pair every 5 s until 24.
			if (taim >225 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (1);
						time_count_w3=0;
						Instantiate (BigZomb, new_position, transform.rotation);
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (6);
						Instantiate (BigZomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}
			// From 240 s, SecondZombSlow pairs, 2 to 4 passes per burst, until 70.
			if (taim >240 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>2){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (7);
						time_count_w4=0;
						Instantiate (SecondZombSlow, new_position, transform.rotation);
						zomb_count++;
						count_w4++;
						time_count_w4=0;
						Get_zomb_position (4);
						Instantiate (SecondZombSlow, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			
			// From 255 s, a Sphere pair; with the cap of 2 the wave ends after one burst.
			if (taim >255 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (1);
						time_count_w5=0;
						Instantiate (Sphere, new_position, transform.rotation);
						zomb_count++;
						count_w5++;
						time_count_w5=0;
						Get_zomb_position (6);
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5) flag_w5=false;
			}
			// From 265 s, BurnZomb pairs, 2 to 4 passes every 5 s, until 16.
			if (taim >265 && flag_w6 == true) {
				time_count_w6 += Time.deltaTime;
				if (time_count_w6>5){
					rand_zomb = Random.Range (2, 5);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w6++;
						Get_zomb_position (7);
						time_count_w6=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
						zomb_count++;
						count_w6++;
						time_count_w6=0;
						Get_zomb_position (4);
						Instantiate (BurnZomb, new_position, transform.rotation);
					}
				}
				if (count_w6>=max_count_w6) flag_w6=false;
			}
			
			// One-shot at 275 s: a FarmZomb pair placed directly; the counters are bumped only
			// after both spawns.
			if (taim >275 && flag_w7 == true) {
				new_position.x = 92 + Random.Range (-50, 50);
				new_position.z = 290 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				new_position.x = 92 + Random.Range (-50, 50);
				new_position.z = -150 + Random.Range (-50, 50);
				Instantiate (FarmZomb, new_position, transform.rotation);
				zomb_count++;
				count_w7++;
				time_count_w7=0;
				zomb_count++;
				count_w7++;
				time_count_w7=0;
				flag_w7=false;
			}
		}
		//---------------------------lev 34
		else if (next_level == 31) {	
			start_zomb_flag = false;
			// Five waves from 0, 10, 15, 30 and 50 s. The first is single First_Zomb at area 7
			// until 30; the later three each spawn one pair every 5 s.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (7);
						time_count_w1=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim > 10 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>2){
					rand_zomb = Random.Range (1, 3);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (1);
						time_count_w2=0;
						Instantiate (First_Zomb, new_position, transform.rotation);
						zomb_count++;
						count_w2++;
						time_count_w2=0;
						Get_zomb_position (6);
						Instantiate (First_Zomb, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >15 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				// From 15 s, BurnZomb pairs at areas 7 and 4 until 24, which takes twelve bursts.
				if (time_count_w3>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (7);
						time_count_w3=0;
						Instantiate (BurnZomb, new_position, transform.rotation);
						zomb_count++;
						count_w3++;
						time_count_w3=0;
						Get_zomb_position (4);
						Instantiate (BurnZomb, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}			
			if (taim >30 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (1);
						time_count_w4=0;
						// Sphere_blast pairs at areas 1 and 6 until 18, which takes nine bursts.
						Instantiate (Sphere_blast, new_position, transform.rotation);
						zomb_count++;
						count_w4++;
						time_count_w4=0;
						Get_zomb_position (6);
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}			
			if (taim >50 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (1);
						time_count_w5=0;
						Instantiate (Sphere, new_position, transform.rotation);
						zomb_count++;
						count_w5++;
						time_count_w5=0;
						Get_zomb_position (6);
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				// Wave 5's cap of 10, reached after five Sphere pairs, clears flags 5 to 7.
				if (count_w5>=max_count_w5){
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//-------------------------------lev 35
		else if (next_level == 32) {	
			start_zomb_flag = false;
			// One Sphere_blast per second from area 18 until 50. From 30 s a second stream adds
			// another per second until 20; that cap clears flags 2 to 7, while wave 1 ends on its
			// own cap at about the same time.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>1){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (18);
						time_count_w1=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim > 30 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>1){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (18);
						time_count_w2=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) {
					flag_w2 = false;
					flag_w3 = false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//----------------------------------36
		else if (next_level == 33) {	
			start_zomb_flag = false;
			// The same two streams as next_level 32, plus a Sphere every 4 s from 30 s until 4.
			// Here wave 3's cap clears flags 3 to 7, and wave 2 clears only itself.
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>1){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (18);
						time_count_w1=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim > 30 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>1){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (18);
						time_count_w2=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (18);
						time_count_w3=0;
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) {
					flag_w3=false;
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}		
		//-------------------------------------lev 37---4
		else if (next_level == 34 || next_level == 38) {	
			// Shared by next_level 34 and 38, whose caps match. Ufo_blast every 3 s until 30;
			// Sphere every 8 s from 20 s until 8; Ufo_blast every 5 s from 40 s until 10;
			// Sphere_blast every 2 s from 60 s until 5, whose cap clears flags 4 to 7.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>3){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (18);
						time_count_w1=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim>20 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>8){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (18);
						time_count_w2=0;
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >40 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (18);
						time_count_w3=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}			
			if (taim >60 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (18);
						time_count_w4=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4){
					flag_w4 = false;
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//--------------------------------lev38--5
		else if (next_level == 35) {	
			// Wave 1 spawns two Sphere_blast every 2 s, each with its own area 18 pick, until 30.
			// Waves 2 to 5 start at 15, 30, 45 and 75 s and spawn one instance per burst.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (18);
						time_count_w1=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (18);
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim>15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (18);
						time_count_w2=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim >30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (18);
						time_count_w3=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}			
			if (taim >45 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (18);
						time_count_w4=0;
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			if (taim >75 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (18);
						time_count_w5=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				// Wave 5's cap clears flags 5 to 7; waves 1 to 4 stop on their own caps.
				if (count_w5>=max_count_w5){
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//--------------------------------lev 39-5
		else if (next_level == 36 || next_level == 39) {	
			// Shared by next_level 36 and 39. Every wave spawns one instance per burst at area 18:
			// a Sphere every 4 s from the start, then Ufo_blast and Sphere_blast waves from 15,
			// 30, 45 and 75 s.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (18);
						time_count_w1=0;
						Instantiate (Sphere, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim> 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (18);
						time_count_w2=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (18);
						time_count_w3=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}			
			if (taim >45 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (18);
						time_count_w4=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			if (taim >75 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (18);
						time_count_w5=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5){
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//--------------------------------lev 40-5
		else if (next_level == 37) {	
			// Same as next_level 35, except that wave 4 spawns Sphere_blast instead of Sphere.
			start_zomb_flag = false;
			if (taim > 0 && flag_w1 == true) {
				time_count_w1 += Time.deltaTime;
				if (time_count_w1>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w1++;
						Get_zomb_position (18);
						time_count_w1=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
						zomb_count++;
						count_w1++;
						time_count_w1=0;
						Get_zomb_position (18);
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w1>=max_count_w1) flag_w1=false;
			}
			if (taim> 15 && flag_w2 == true) {
				time_count_w2 += Time.deltaTime;
				if (time_count_w2>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w2++;
						Get_zomb_position (18);
						time_count_w2=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w2>=max_count_w2) flag_w2=false;
			}
			if (taim > 30 && flag_w3 == true) {
				time_count_w3 += Time.deltaTime;
				if (time_count_w3>4){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w3++;
						Get_zomb_position (18);
						time_count_w3=0;
						Instantiate (Ufo_blast, new_position, transform.rotation);
					}
				}
				if (count_w3>=max_count_w3) flag_w3=false;
			}			
			if (taim >45 && flag_w4 == true) {
				time_count_w4 += Time.deltaTime;
				if (time_count_w4>5){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w4++;
						Get_zomb_position (18);
						time_count_w4=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w4>=max_count_w4) flag_w4=false;
			}
			if (taim >75 && flag_w5 == true) {
				time_count_w5 += Time.deltaTime;
				if (time_count_w5>2){
					rand_zomb = Random.Range (1, 1);
					for (i = 1; i <= rand_zomb; i++) {
						zomb_count++;
						count_w5++;
						Get_zomb_position (18);
						time_count_w5=0;
						Instantiate (Sphere_blast, new_position, transform.rotation);
					}
				}
				if (count_w5>=max_count_w5){
					flag_w5 = false;
					flag_w6 = false;
					flag_w7 = false;
				}
			}
		}
		//---------------------------boss
		else if (next_level == 40) {	
			// Boss level. On the first frame a single UfoBoss spawns at z 52 and x 400 or -250.
			// Random.Range(1, 3) gives only 1 or 2, so one of the two branches always sets the
			// position.
			if (start_zomb_flag == true) {
				int rand=Random.Range(1,3);
				if (rand==1){
					new_position.z = 52;
					new_position.x = 400;
				}
				else if (rand ==2){
					new_position.z = 52;
					new_position.x = -250;
				}
				// The boss spawns 5 units higher, and y is put back to 85 afterwards so the later
				// bursts keep the usual height.
				new_position.y = 90;
				Instantiate (UfoBoss, new_position, transform.rotation);
				zomb_count++;
				start_zomb_flag = false;				
				new_position.y = 85;
			}			
			// No flag or start time gates this timer; it runs on every frame of the level. With
			// rand_time at 0 and the timer at 100, the first burst comes on the first frame.
			time_count_w1 += Time.deltaTime;				
			if (time_count_w1>rand_time){
				// 2 to 4 per burst, each from area 18 and each independently one of Sphere,
				// Ufo_blast or Sphere_blast, since Random.Range(1, 4) gives 1, 2 or 3.
				rand_zomb = Random.Range (2, 5);
				for (i = 1; i <= rand_zomb; i++) {
					Get_zomb_position (18);
					zomb_count++;
					count_w1++;
					time_count_w1=0;
					int rand = Random.Range (1, 4);
					if (rand == 1) Instantiate (Sphere, new_position, transform.rotation);
					else if (rand == 2) Instantiate (Ufo_blast, new_position, transform.rotation);
					else if (rand == 3) Instantiate (Sphere_blast, new_position, transform.rotation);
				
				}
				// The next gap is redrawn after every burst as a whole 4 to 8 s. There is no cap,
				// so bursts continue for as long as the level runs.
				rand_time = Random.Range (4, 9);
			}
		}
	}
	
	
	/// <summary>
	/// Writes x and z of new_position for a numbered spawn area and leaves y unchanged; callers
	/// read new_position right after. Every code from 1 to 18 sets both coordinates, and any other
	/// code leaves the previous position in place. Codes 2, 3, 5, 16 and 18 first pick one of
	/// several boxes at random.
	/// </summary>
	public void  Get_zomb_position ( int direction_new_zomb  ){
		switch (direction_new_zomb) {
		case 1:
			// Area 1: right side, x 600 to 699 and z -200 to 299.
			new_position.z = 50 + Random.Range (-250, 250);
			new_position.x = 650 + Random.Range (-50, 50);
			break;
		case 2:
			// Area 2: one of two bands at the bottom. Random.Range(1, 3) picks 1 or 2, so a
			// position is always set. The two x ranges leave the middle, between about x -4 and
			// 105, uncovered.
			int rand = Random.Range (1, 3);
			if (rand == 1) {
				new_position.z = Random.Range (-440, -530);
				new_position.x = Random.Range (-4, -500);
			}
			else if (rand == 2) {
				new_position.z = Random.Range (-440, -530);
				new_position.x = Random.Range (105, 600);
			}
			break;
		case 3:
			// Area 3: the two bottom bands of area 2 plus two matching bands at the top, z 570 to
			// 630, chosen from 1 to 4.
			int rand1 = Random.Range (1, 5);
			if (rand1 == 1) {
				new_position.z = Random.Range (-440, -530);
				new_position.x = Random.Range (-4, -500);
			}
			else if (rand1 == 2) {
				new_position.z = Random.Range (-440, -530);
				new_position.x = Random.Range (105, 600);
			}
			else if (rand1 == 3) {
				new_position.z = Random.Range (570, 630);
				new_position.x = Random.Range (-4, -500);
			}
			else if (rand1 == 4) {
				new_position.z = Random.Range (570, 630);
				new_position.x = Random.Range (105, 600);
			}
			break;
		case 4:
			// Area 4: bottom middle, x -60 to 219.
			new_position.z = Random.Range (-440, -530);
			new_position.x = Random.Range (-60, 220);
			break;
		case 5:
			// Area 5: right side, x 600 to 719, in one of three z bands: top, middle or bottom.
			int rand2 = Random.Range (1, 4);
			if (rand2 == 1) {
				new_position.x = Random.Range (600, 720);
				new_position.z = Random.Range (360, 570);
			}
			else if (rand2 == 2) {
				new_position.x = Random.Range (600, 720);
				new_position.z = 50 + Random.Range (171, -20);
			}
			else if (rand2 == 3) {
				new_position.x = Random.Range (600, 720);
				new_position.z = Random.Range (-250, -450);
			}
			break;
		case 16:
			// Area 16: the left-side counterpart of area 5, with x around -450, from -500 to -401.
			int rand3 = Random.Range (1, 4);
			if (rand3 == 1) {
				new_position.x = -450 + Random.Range (-50, 50);
				new_position.z = Random.Range (360, 570);
			}
			else if (rand3 == 2) {
				new_position.x = -450 + Random.Range (-50, 50);
				new_position.z = 50 + Random.Range (171, -20);
			}
			else if (rand3 == 3) {
				new_position.x = -450 + Random.Range (-50, 50);
				new_position.z = Random.Range (-250, -450);
			}
			break;
		case 6:
			// Area 6: left side near the middle, z 0 to 99.
			new_position.x = Random.Range (-400, -450);
			new_position.z = Random.Range (0, 100);
			break;
		case 7:
			// Area 7: top, x 0 to 149 and z 550 to 599.
			new_position.x = Random.Range (0, 150);
			new_position.z = Random.Range (550, 600);
			break;
		case 8:
			// Areas 8 to 11 are boxes from -50 to +49 around the inner points (350, 250), (350,
			// -120), (-140, -120) and (-140, 250).
			new_position.x = 350 + Random.Range (-50, 50);
			new_position.z = 250 + Random.Range (-50, 50);
			break;
		case 9:
			new_position.x = 350 + Random.Range (-50, 50);
			new_position.z = -120 + Random.Range (-50, 50);
			break;
		case 10:
			new_position.x = -140 + Random.Range (-50, 50);
			new_position.z = -120 + Random.Range (-50, 50);
			break;
		case 11:
			new_position.x = -140 + Random.Range (-50, 50);
			new_position.z = 250 + Random.Range (-50, 50);
			break;
		case 12:
			// Areas 12 to 15 are boxes at the outer corners, with x around 650 or -450 and z
			// around 250 or -170.
			new_position.x = 650 + Random.Range (-50, 50);
			new_position.z = 250 + Random.Range (-50, 50);
			break;
		case 13:
			new_position.x = 650 + Random.Range (-50, 50);
			new_position.z = -170 + Random.Range (-50, 50);
			break;
		case 14:
			new_position.x = -450 + Random.Range (-50, 50);
			new_position.z = 250 + Random.Range (-50, 50);
			break;
		case 15:
			new_position.x = -450 + Random.Range (-50, 50);
			new_position.z = -170 + Random.Range (-50, 50);
			break;
		case 17:
			// Area 17: anywhere in the central rectangle, x -200 to 429 and z -220 to 349.
			new_position.x = Random.Range (-200, 430);
			new_position.z = Random.Range (-220, 350);
			break;
		case 18:
			// Area 18: one of the boxes used by areas 1, 6, 4 and 7, that is the right, left,
			// bottom or top, chosen from 1 to 4.
			int rand4 = Random.Range (1, 5);
			if (rand4 == 1) {
				new_position.z = 50 + Random.Range (-250, 250);
				new_position.x = 650 + Random.Range (-50, 50);
			}
			else if (rand4 == 2) {
				new_position.x = Random.Range (-400, -450);
				new_position.z = Random.Range (0, 100);
			}
			else if (rand4 == 3) {
				new_position.z = Random.Range (-440, -530);
				new_position.x = Random.Range (-60, 220);
			}
			else if (rand4 == 4) {
				new_position.x = Random.Range (0, 150);
				new_position.z = Random.Range (550, 600);
			}
			break;
		}
	}
	public void  Main (){
		
	}
}
