/*
 * Flies a shot straight along its facing and destroys it after three seconds.
 */
using UnityEngine;

public class UFO_blast_fugas_control : MonoBehaviour {

	
	// Use this for initialization
	public virtual void Start () {
		Destroy(gameObject,3);
		}
	
	public virtual void Update(){
		transform.Translate(0,0,Time.deltaTime *200);
		}
}
