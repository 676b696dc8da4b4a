/*
 * Steers the player's ball by device tilt and keeps the main camera level with it along z. Each
 * frame Update turns the accelerometer reading into a clamped direction and applies calibration,
 * reverse controls and speed modes from the shared Game_control. It then moves the ball in one of
 * three ways: a timed bump, turbo, or normal tilt speed. The object holding this script turns to
 * face the movement, while the separate Ball_position object is the one translated.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts
{
    [Serializable]
    public class Move_control : MonoBehaviour
    {
        private Game_control script_control;
        private GameObject GO_ScriptControl;
        public GameObject ball;
        public float speed;
        public float real_speed;
        public Vector3 dir;
        public Vector3 dir_turbo;
        private float kof_dir;
        public float calibration_X;
        private int bump_flag;
        public float bump_time;
        public Vector3 dir_bump;
        public bool fl_slow_area;
        private GameObject hand;
        public Move_control()
        {
            this.dir = Vector3.zero;
            this.dir_turbo = Vector3.zero;
            this.dir_bump = Vector3.zero;
        }

        public virtual void Start()
        {
            this.speed = 530f;
            this.ball = GameObject.Find("Ball_position");
            this.GO_ScriptControl = GameObject.Find("ScriptControl");
            this.script_control =
                (Game_control) this.GO_ScriptControl.GetComponent("Game_control");
            // Saved tilt offset, subtracted from the sideways axis each frame; it reads as 0 if
            // never saved.
            this.calibration_X = PlayerPrefs.GetFloat("CalibrationX");
        }

        public virtual void Update()
        {
            // Speed is capped at 360, so the 530 set in Start moves at 360 units per second.
            this.real_speed = this.speed;
            if (this.real_speed > 360f)
                this.real_speed = 360f;
            // While Game_control reports the player dead, normal movement stops; the bump and
            // turbo branches use their own fixed speed of 800 and keep moving.
            if (this.script_control.dead)
                this.real_speed = 0f;
            // Device tilt maps to world axes: the inverted y tilt drives x and the x tilt drives
            // z.
            this.dir.x = -Input.acceleration.y;
            this.dir.z = Input.acceleration.x;
            // Keeps dir non-zero so the rotation below and the turbo division never get a zero
            // vector.
            if (this.dir.x == 0f)
                this.dir.x = 0.0000001f;
            if (this.bump_time > 0f)
            {
                // When the bump timer runs out, bump mode is cleared.
                this.bump_time -= Time.deltaTime;
                if (this.bump_time <= 0f)
                    this.bump_flag = 0;
            }
            // Example: an x tilt of 0.5 with calibration 0.1 gives 0.4, which the clamp below cuts
            // to 0.3.
            this.dir.z -= this.calibration_X;
            if (this.dir.z < -0.3f)
                this.dir.z = -0.3f;
            if (this.dir.z > 0.3f)
                this.dir.z = 0.3f;
            if (this.dir.x < -0.3f)
                this.dir.x = -0.3f;
            if (this.dir.x > 0.3f)
                this.dir.x = 0.3f;
            if (this.dir.sqrMagnitude > 1f)
                this.dir.Normalize();
            // Reverse controls flip both axes after clamping, so the range stays -0.3 to 0.3.
            if (this.script_control.flag_reverse_acc == 1)
            {
                this.dir.z *= -1f;
                this.dir.x *= -1f;
            }
            if (this.bump_flag == 1)
            {
                // During a bump the ball is pushed along dir_bump at 800 units per second,
                // ignoring tilt.
                this.transform.rotation = Quaternion.FromToRotation(Vector3.forward, dir_bump);
                this.ball.transform.Translate(this.dir_bump * 800f * Time.deltaTime);
            }
            else
            {
                // Eases toward the tilt direction at a rate of 10 per second instead of snapping.
                this.transform.rotation =
                    Quaternion.Slerp(this.transform.rotation, Quaternion.FromToRotation(Vector3.forward, this.dir),
                        10f * Time.deltaTime);
                // Zeroing the quaternion's x and z components leaves only the y and w parts, so
                // the object keeps its yaw but loses pitch and roll.
                Quaternion rotation = this.transform.rotation;
                rotation.x = 0f;
                this.transform.rotation = rotation;
                rotation = this.transform.rotation;
                rotation.z = 0f;
                this.transform.rotation = rotation;
                if (this.script_control.flag_turbo == 0)
                {
                    // Translate works in the ball's local space; the speed mod multiplies normal
                    // movement by 1.5, giving 540 units per second at the cap.
                    if (this.script_control.flag_speed_ball_mod == 1)
                        this.ball.transform.Translate(dir * this.real_speed * 1.5f * Time.deltaTime);
                    else
                        this.ball.transform.Translate(
                            this.dir * this.real_speed * Time.deltaTime);
                }
                else
                {
                    // Turbo rescales dir so its larger absolute axis becomes 0.5, then moves at
                    // 800. Example: dir (0.1, 0, 0.2) gives kof_dir 2.5 and dir (0.25, 0, 0.5), so
                    // the ball moves 400 units per second along z.
                    this.dir_turbo = this.dir;
                    if (this.dir_turbo.x < 0f)
                        this.dir_turbo.x *= -1f;
                    if (this.dir_turbo.z < 0f)
                        this.dir_turbo.z *= -1f;
                    if (this.dir_turbo.x > this.dir_turbo.z)
                        this.kof_dir = 0.5f / this.dir_turbo.x;
                    else
                        this.kof_dir = 0.5f / this.dir_turbo.z;
                    this.dir *= this.kof_dir;
                    this.ball.transform.Translate(this.dir * 800f * Time.deltaTime);
                }
            }
            // Outside the z range from -130 to 245 the camera stops following and stays where it
            // was.
            if (this.ball.transform.position.z <= -130f)
                return;
            if (this.ball.transform.position.z >= 245f)
                return;
            Vector3 position = Camera.mainCamera.transform.position;
            // Only the camera's z follows the ball; its x and y stay fixed.
            position.z = this.ball.transform.position.z;
            Camera.mainCamera.transform.position = position;
        }
        public virtual void Main()
        {
        }

    }
}
