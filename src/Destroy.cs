/*
 * Removes its object taim_destroy seconds after start; the delay is read only once, in Start.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{	
	public float taim_destroy;

	void Start()
	{
		Destroy(gameObject, taim_destroy);
	}
}
