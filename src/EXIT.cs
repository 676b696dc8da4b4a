/*
 * Quits once time_to_exit, accumulated from frame time, passes 10; a nonzero starting value
 * shortens the wait.
 */
using UnityEngine;

public class EXIT : MonoBehaviour
{
	public float time_to_exit; 
	
	void Update()
	{
		time_to_exit += Time.deltaTime;
		if(time_to_exit > 10)
			{
				Application.Quit();
			}
	}
}
