/*
 * Lifts the object to height 200, then hides its renderer 0.1 seconds after something enables it,
 * resetting the timer for the next flash.
 */
using UnityEngine;

public class Fire_visual : MonoBehaviour
{ 	
	public float time = 0.1f;
	// Use this for initialization
	void Start()
	{
		Vector3 position = transform.position;
		position.y = 200;
		transform.position = position;
		time = 0.1f;
	}
	// Update is called once per frame
	void Update()
	{
		if(renderer.enabled == true)
		{
		time -= Time.deltaTime;
			if(time <= 0)
				{
					renderer.enabled = false;
					time = 0.1f;
				}
		}
	}
}
