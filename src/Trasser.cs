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
		float num = this.time * (float)this.speed_bullet;
		Vector3 localScale = base.transform.localScale;
		localScale.z = num;
		base.transform.localScale = localScale;
		if (base.transform.localScale.z > 3f)
		{
			Vector3 localScale2 = base.transform.localScale;
			localScale2.z = 3f;
			base.transform.localScale = localScale2;
		}
		float z2 = base.transform.localScale.z * -5.3f;
		Vector3 localPosition = base.transform.localPosition;
		localPosition.z = z2;
		base.transform.localPosition = localPosition;
	}

	public void Main()
	{
	}
}
