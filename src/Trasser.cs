/*
 * Stretches a tracer along its local z axis for 0.2 seconds, then lets the scheduled Destroy
 * remove it.
 */
using System;
using UnityEngine;

[Serializable]
public class Trasser : MonoBehaviour
{
	private float time;

	public int speed_bullet;

	public void Start()
	{
		UnityEngine.Object.Destroy(this.gameObject, 0.2f);
	}

	public void Update()
	{
		this.time += Time.deltaTime;
		Vector3 localScale = base.transform.localScale;
		// Length grows linearly with lifetime: with speed_bullet 20, the z scale is 2 at 0.1
		// seconds and reaches the cap of 3 at 0.15 seconds.
		localScale.z = this.time * this.speed_bullet;
		base.transform.localScale = localScale;
		if (base.transform.localScale.z > 3f)
		{
			Vector3 localScale2 = base.transform.localScale;
			localScale2.z = 3f;
			base.transform.localScale = localScale2;
		}
		Vector3 localPosition = base.transform.localPosition;
		// Moving the object back by 5.3 times its scale keeps it extending behind its parent as it
		// stretches. A scale of 3 places it at z = -15.9.
		localPosition.z = base.transform.localScale.z * -5.3f;
		base.transform.localPosition = localPosition;
	}

	public void Main()
	{
	}
}
