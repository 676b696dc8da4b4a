/*
 * Handles damage for every weapon. Each hit either uses up one stored super-hit worth 1000 damage
 * or rolls a normal amount in the weapon's range. The amount goes to the Hit method of the
 * component that matches the struck object's clone name, and the hit is also counted for the
 * current gun type on the player's Touch_click. The super-hit stock is filled once at start from
 * three saved bonus flags.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts
{
    [Serializable]
    public class Hit_control : MonoBehaviour
    {
        private Touch_click touch_control;
        private int hit_hp;
        /// <summary>
        /// Remaining super-hits; each one makes a single HitControl call deal 1000 damage.
        /// </summary>
        public int total_hit;

        public Hit_control()
        {
        }

        public virtual void Start()
        {
            this.touch_control = (Touch_click) GameObject.Find("Ball_position").GetComponent("Touch_click");
            // Each bonus stored as 5 adds five super-hits, so all three give 15; a missing key
            // reads as 0 and adds none.
            if (PlayerPrefs.GetInt("Bonus1") == 5)
                this.total_hit += 5;
            if (PlayerPrefs.GetInt("Bonus2") == 5)
                this.total_hit += 5;
            if (PlayerPrefs.GetInt("Bonus3") == 5)
                this.total_hit += 5;
        }

        public virtual void HitControl(Collider other, int min, int max)
        {
            // A super-hit is spent before the target is checked, so contact with an object not
            // named below still uses one up.
            if (this.total_hit > 0)
            {
                total_hit--;
                this.hit_hp = 1000;
            }
            else
                this.hit_hp = UnityEngine.Random.Range(min, max);
            // Targets are matched by their instantiated name, so an object whose name is not
            // listed falls through every branch and takes no damage.
            if (other.gameObject.name == "First_Zomb(Clone)" ||
                other.gameObject.name == "First_Zomb_NoScore(Clone)")
                ((Zomb_control) other.gameObject.GetComponent(typeof (Zomb_control))).Hit(hit_hp);
            else if (other.gameObject.name == "Zombie_Farm(Clone)")
                ((Farm_control) other.gameObject.GetComponent(typeof (Farm_control))).Hit(hit_hp);
            else if (other.gameObject.name == "Zombie_FarmSlow(Clone)")
                ((Farm_control) other.gameObject.GetComponent(typeof (Farm_control))).Hit(hit_hp);
            else if (other.gameObject.name == "Sphere(Clone)")
                ((Sphere_control) other.gameObject.GetComponent(typeof (Sphere_control))).Hit(hit_hp);
            else if (other.gameObject.name == "Sphere_blast(Clone)")
                ((Sphere_blast_control) other.gameObject.GetComponent(typeof (Sphere_blast_control))).Hit(hit_hp);
            else if (other.gameObject.name == "UFO_blast(Clone)")
                ((UFO_blast_control) other.gameObject.GetComponent(typeof (UFO_blast_control))).Hit(hit_hp);
            else if (other.gameObject.name == "UFO_boss(Clone)")
                ((UFO_boss_control) other.gameObject.GetComponent(typeof (UFO_boss_control))).Hit(hit_hp);
            else if (other.gameObject.name == "Burn_Zomb(Clone)")
                ((Burn_control) other.gameObject.GetComponent(typeof (Burn_control))).Hit(hit_hp);
            else if (other.gameObject.name == "SecondZomb(Clone)")
                ((Second_Zomb_control) other.gameObject.GetComponent(typeof (Second_Zomb_control))).Hit(hit_hp);
            else if (other.gameObject.name == "SecondZomb_NoScore(Clone)")
                ((Second_Zomb_control) other.gameObject.GetComponent(typeof (Second_Zomb_control))).Hit(hit_hp);
            else if (other.gameObject.name == "Big_Zomb(Clone)")
                ((Big_Zomb_control) other.gameObject.GetComponent(typeof (Big_Zomb_control))).Hit(hit_hp);
            // Runs on every call, including unmatched objects, and adds one to the fire_count_ok
            // slot indexed by the current type_gun.
            this.touch_control.fire_count_ok[this.touch_control.type_gun]++;
        }

        public virtual void Main()
        {
        }
    }
}
