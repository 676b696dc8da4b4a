/*
 * Keeps the device screen awake and records the screen size and its width-to-height ratio at
 * start.
 */
using UnityEngine;
public class Camera_control : MonoBehaviour
{
	public float height_camera; 
	public float screen_x;
	public float screen_y;
	public float width;
	public float ratio;
	void Start ()
    {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		screen_x = Screen.width; screen_y = Screen.height;
		ratio = screen_x/screen_y;
	}
}
