/*
 * Removes its object ten seconds after it starts.
 */
using UnityEngine;

public class Destroy_10s : MonoBehaviour
{	
	void Start()
	{
		Destroy(gameObject, 10);
	}
}
