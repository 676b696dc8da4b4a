/// <summary>
/// Decides whether a drop appears at a given position and which one, spawning at most one prefab
/// per NewBonus call. Start works out the drop odds once from the saved perk slots Bonus1 to Bonus3
/// and the saved weapon unlock flags. NewBonus then rolls a bonus type, applies the perk overrides
/// and makes a success roll for that type. Update counts the seconds since the last weapon drop.
/// Weapon types 2 to 5 share state: a spawn sets weapon_bonus, clears the opening boost
/// start_chance and restarts the taim_weapon clock, and every spawn of any type raises
/// bonus_number, which caps further drops.
/// </summary>
[System.Serializable()]
public class New_bonus : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Looked up by object name in Start; NewBonus reads its flag_freeze before anything else, so
    /// Start must have run before the first call.
    /// </summary>
    private Game_control script_control;
    public UnityEngine.Transform freeze_prefab;
    public UnityEngine.Transform XPx2;
    public UnityEngine.Transform speed_ball_prefab;
    public UnityEngine.Transform speed_down_prefab;
    public UnityEngine.Transform turbo_add_prefab;
    public UnityEngine.Transform TNT_prefab;
    public UnityEngine.Transform pistol_prefab;
    public UnityEngine.Transform drob_prefab;
    public UnityEngine.Transform rifle_prefab;
    public UnityEngine.Transform sniper_prefab;
    public UnityEngine.Transform fugas_prefab;
    public UnityEngine.Transform minomet_prefab;
    /// <summary>
    /// Set when a weapon drop spawns and never cleared in this class, so after one weapon drop
    /// types 2 to 5 spawn nothing unless it is reset from outside.
    /// </summary>
    public bool weapon_bonus = false;
    /// <summary>
    /// Seconds since the last weapon drop, advanced in Update; a weapon needs more than 20.
    /// Starting at 100 lets the first weapon drop pass that check at once.
    /// </summary>
    public float taim_weapon = 100;
    /// <summary>
    /// Count of spawned drops; NewBonus stops once it exceeds 4, so from 0 five drops can appear
    /// while only this class writes it.
    /// </summary>
    public int bonus_number = 0;
    /// <summary>
    /// While 1, the type roll stays within 1 to 5 (weapons plus the empty type 1) until a weapon
    /// drops.
    /// </summary>
    private int start_game = 1;
    private int rand_number;
    /// <summary>
    /// Threshold for the 1 to 10 roll of non-weapon drops: 3 plus 2 per perk slot holding 3, so 3,
    /// 5, 7 or 9, passing on 20, 40, 60 or 80 percent of rolls.
    /// </summary>
    private int chance;
    private int chance_weapon;
    /// <summary>
    /// Extra weapon odds added until the first weapon drop, then set to 0.
    /// </summary>
    private int start_chance = 5;
    /// <summary>
    /// Number of perk slots holding 8, from 0 to 3.
    /// </summary>
    private int chance_TNT;
    /// <summary>
    /// Unlock flags copied from PlayerPrefs in Start; a weapon type spawns only when its flag is 1.
    /// </summary>
    private int drob_use;
    private int sniper_use;
    private int fugas_use;
    private int minomet_use;
    public virtual void Start()
    {
        this.script_control = (Game_control)UnityEngine.GameObject.Find("ScriptControl").GetComponent("Game_control");
        this.chance = 3;
        if (UnityEngine.PlayerPrefs.GetInt("Bonus1") == 3)
        {
            this.chance = this.chance + 2;
        }
        if (UnityEngine.PlayerPrefs.GetInt("Bonus2") == 3)
        {
            this.chance = this.chance + 2;
        }
        if (UnityEngine.PlayerPrefs.GetInt("Bonus3") == 3)
        {
            this.chance = this.chance + 2;
        }
        // Two below chance, so 1 to 7. Example: with no slot holding 3 this is 1, so the first
        // weapon roll needs 1..10 < 6, a 50 percent chance; once start_chance is 0 the test 1..10
        // < 1 can never pass.
        this.chance_weapon = this.chance - 2;
        this.chance_TNT = 0;
        if (UnityEngine.PlayerPrefs.GetInt("Bonus1") == 8)
        {
            this.chance_TNT++;
        }
        if (UnityEngine.PlayerPrefs.GetInt("Bonus2") == 8)
        {
            this.chance_TNT++;
        }
        if (UnityEngine.PlayerPrefs.GetInt("Bonus3") == 8)
        {
            this.chance_TNT++;
        }
        this.drob_use = UnityEngine.PlayerPrefs.GetInt("DrobUse");
        this.sniper_use = UnityEngine.PlayerPrefs.GetInt("SniperUse");
        this.fugas_use = UnityEngine.PlayerPrefs.GetInt("FugasUse");
        this.minomet_use = UnityEngine.PlayerPrefs.GetInt("MinometUse");
        // With DrobUse unset or 0 the weapon-only opening phase is skipped and the full type range
        // is rolled from the first call.
        if (this.drob_use == 0)
        {
            this.start_game = 0;
        }
    }

    public virtual void NewBonus(UnityEngine.Vector3 position)
    {
        // No drop is rolled or spawned while the freeze flag is 1.
        if (this.script_control.flag_freeze == 1)
        {
            return;
        }
        if (this.bonus_number > 4)
        {
            return;
        }
        // Random.Range with ints excludes its upper bound: 1 to 5 here, otherwise 1 to 11. Type 1
        // matches no branch below and ends in the final else without a spawn.
        if (this.start_game == 1)
        {
            this.rand_number = UnityEngine.Random.Range(1, 6);
        }
        else
        {
            this.rand_number = UnityEngine.Random.Range(1, 12);
        }
        // Any perk slot holding 2 turns every roll above 5 into type 6, the freeze drop.
        if (this.rand_number > 5)
        {
            if (UnityEngine.PlayerPrefs.GetInt("Bonus1") == 2 || UnityEngine.PlayerPrefs.GetInt("Bonus2") == 2 || UnityEngine.PlayerPrefs.GetInt("Bonus3") == 2)
            {
                this.rand_number = 6;
            }
        }
        // Runs after the freeze override, so TNT can replace it: a 1..4 roll at most chance_TNT
        // wins, e.g. one slot holding 8 gives 1 in 4 and three give 3 in 4. Even with chance_TNT
        // 0, type 11 still comes from the plain 1 to 11 roll.
        if (this.rand_number > 5 && this.chance_TNT > 0)
        {
            if (UnityEngine.Random.Range(1, 5) <= this.chance_TNT)
            {
                this.rand_number = 11;
            }
        }
        int bonus_type = this.rand_number;

        // Weapon types 2 to 5 share this shape: a failed odds roll, a locked weapon, an existing
        // weapon drop or a clock at 20 seconds or less each return without spawning.
        if (bonus_type == 2)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance_weapon + this.start_chance)
            {
                if ((!this.weapon_bonus && (this.drob_use == 1)) && (this.taim_weapon > 20))
                {
                    this.bonus_number++;
                    UnityEngine.Object.Instantiate(this.drob_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
                    this.weapon_bonus = true;
                    // A weapon spawn ends the opening phase and the start boost, and restarts the
                    // clock that Update advances.
                    this.start_game = 0;
                    this.start_chance = 0;
                    this.taim_weapon = 0;
                }
                return;
            }
            return;

        }
        if (bonus_type == 3)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance_weapon + this.start_chance)
            {
                if ((!this.weapon_bonus && (this.sniper_use == 1)) && (this.taim_weapon > 20))
                {
                    this.bonus_number++;
                    UnityEngine.Object.Instantiate(this.sniper_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
                    this.weapon_bonus = true;
                    this.start_game = 0;
                    this.start_chance = 0;
                    this.taim_weapon = 0;
                }
                return;
            }
            return;

        }
        if (bonus_type == 4)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance_weapon + this.start_chance)
            {
                if ((!this.weapon_bonus && (this.fugas_use == 1)) && (this.taim_weapon > 20))
                {
                    this.bonus_number++;
                    UnityEngine.Object.Instantiate(this.fugas_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
                    this.weapon_bonus = true;
                    this.start_game = 0;
                    this.start_chance = 0;
                    this.taim_weapon = 0;
                }
                return;
            }
            return;

        }
        if (bonus_type == 5)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance_weapon + this.start_chance)
            {
                if ((!this.weapon_bonus && (this.minomet_use == 1)) && (this.taim_weapon > 20))
                {
                    this.bonus_number++;
                    UnityEngine.Object.Instantiate(this.minomet_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
                    this.weapon_bonus = true;
                    this.start_game = 0;
                    this.start_chance = 0;
                    this.taim_weapon = 0;
                }
                return;
            }
            return;

        }
        // Types 6 to 10 each need a 1..10 roll below chance and spawn one fixed prefab.
        if (bonus_type == 6)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance)
            {
                this.bonus_number++;
                UnityEngine.Object.Instantiate(this.freeze_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
            }
            return;

        }
        if (bonus_type == 7)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance)
            {
                this.bonus_number++;
                UnityEngine.Object.Instantiate(this.speed_ball_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
            }
            return;
        }
        else if (bonus_type == 8)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance)
            {
                this.bonus_number++;
                UnityEngine.Object.Instantiate(this.XPx2, position, UnityEngine.Quaternion.Euler(0, 180, 0));
            }
            return;
        }
        else if (bonus_type == 9)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance)
            {
                this.bonus_number++;
                UnityEngine.Object.Instantiate(this.speed_down_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
            }
            return;
        }
        else if (bonus_type == 10)
        {
            if (UnityEngine.Random.Range(1, 11) < this.chance)
            {
                this.bonus_number++;
                UnityEngine.Object.Instantiate(this.turbo_add_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
            }
            return;
        }
        else
        {
            // Reached by types 1 and 11; only type 11 with a roll below chance goes on to spawn
            // TNT.
            if ((bonus_type != 11) || (UnityEngine.Random.Range(1, 11) >= this.chance))
            {
                return;
            }
            this.bonus_number++;
            UnityEngine.Object.Instantiate(this.TNT_prefab, position, UnityEngine.Quaternion.Euler(0, 180, 0));
        }
    }

    public virtual void Update()
    {
        // Adds frame time, so the more-than-20-second weapon gap follows time while this component
        // updates.
        this.taim_weapon += UnityEngine.Time.deltaTime;
    }

    public virtual void Main()
    {
    }
}
