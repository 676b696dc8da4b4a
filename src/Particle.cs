/*
 * Finds the scene objects named Fire_1 and Fire_visual at start and stores them; it does no
 * per-frame work.
 */
using UnityEngine;

public class Particle : MonoBehaviour
{ 
	public GameObject Fire_Particle;
	public GameObject Fire_Particle2;
	
	public ParticleSystem pEmitter;
	public ParticleSystem pEmitter2;
	
	// Use this for initialization
	void Start()
	{
		Fire_Particle = GameObject.Find("Fire_1");
		Fire_Particle2 = GameObject.Find("Fire_visual");
		
	}
	// Update is called once per frame
	void Update()
	{

	}
}
