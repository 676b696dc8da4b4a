/*
 * Removes its object four seconds after it starts.
 */
using UnityEngine;

public class Destroy_4s : MonoBehaviour
{	
	void Start()
	{
		Destroy(gameObject, 4);
	}
}
