/*
 * An empty behaviour with no start-up or per-frame work.
 */
using UnityEngine;

public class RayCast : MonoBehaviour
{ 	
	// Use this for initialization
	void Start()
	{

		
	}
	// Update is called once per frame
	void Update()
	{

	}
}
