/*
 * Drives one sniper bullet. When it spawns it finds the shared Hit_control and the player's
 * Touch_click, then it flies forward each physics step until it is destroyed a second later. On
 * each trigger contact it hands the target to Hit_control for damage and drops a blood or spark
 * effect; at gun level 3 it sometimes drops debris as well.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Assets.Scripts
{
    [Serializable]
    public class Sniper_control : MonoBehaviour
    {
        private Touch_click touch_control;
        private Hit_control hit_control;
        private GameObject GO_Touch_control;
        public Transform blood_prefab;
        public Transform sparks_prefab;
        private Vector3 blood_pos;
        private int count_dead = 0;
        public Transform debris_prefab;
        public Sniper_control()
        {
        }
        
        public virtual void Start()
        {
            // Start needs objects named Ball_position and ScriptControl to exist in the scene; if
            // either is missing, GameObject.Find returns null and the GetComponent call throws.
            this.GO_Touch_control = GameObject.Find("Ball_position");
            this.touch_control =
                (Touch_click) this.GO_Touch_control.GetComponent("Touch_click");
            this.hit_control = (Hit_control) GameObject.Find("ScriptControl").GetComponent("Hit_control");
            // Lifts the bullet one unit above its spawn height.
            Vector3 position = this.transform.position;
            position.y += 1f;
            this.transform.position = position;
            // The bullet lives for one second, so at the speed set in FixedUpdate it covers about
            // 2000 units before it disappears.
            Destroy(this.gameObject, 1f);
        }
        
        public virtual void FixedUpdate()
        {
            // Moves along the bullet's own forward axis at 2000 units per second of physics time.
            this.transform.Translate(0f, 0f, Time.fixedDeltaTime * 2000f);
        }
        
        public virtual void OnTriggerEnter(Collider other)
        {
            // The player's ball, its limit collider and the EMP attack are skipped, so they take
            // no damage and get no effect.
            if ((other.gameObject.name == "UFO_blast_emp_atack(Clone)" ||
                 other.gameObject.name == "Ball_position") || other.gameObject.name == "Ball_Limit")
                return;
            this.hit_control.HitControl(other, 5, 10);
            this.blood_pos = this.transform.position;
            // The effect uses the bullet's x and z but a fixed height of 50.
            this.blood_pos.y = 50f;
            // Spheres and UFOs get sparks and every other hit object gets blood, each turned to a
            // random yaw from -180 to 179 degrees.
            if ((other.gameObject.name == "Sphere(Clone)" || other.gameObject.name == "Sphere_blast(Clone)") ||
                (other.gameObject.name == "UFO_blast(Clone)" || other.gameObject.name == "UFO_blast_emp_atack(Clone)") ||
                other.gameObject.name == "UFO_boss(Clone)")
                Instantiate(this.sparks_prefab, this.blood_pos,
                    Quaternion.Euler(0f, Random.Range(-180, 180), 0f));
            else
                Instantiate(this.blood_prefab, this.blood_pos,
                    Quaternion.Euler(0f, Random.Range(-180, 180), 0f));
            // Counts every contact that got past the filter above, whatever was hit.
            this.count_dead++;
            // Random.Range(0, 3) returns 0, 1 or 2, so debris spawns on about one hit in three.
            if (this.touch_control.level_gun == 3 && Random.Range(0, 3) == 1)
                Instantiate(this.debris_prefab, this.transform.position,
                    Quaternion.Euler(0f, Random.Range(-180, 180), 0f));
        }


        public virtual void Main()
        {
        }

    }
}
