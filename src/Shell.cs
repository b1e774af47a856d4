/*
 * Pushes an ejected shell sideways with a spin every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Shell : MonoBehaviour
{
	public float xVelocity;

	private float t;

	public virtual void Start()
	{
		t = Time.time;
	}

	public virtual void Update()
	{
        // Force is added each frame, so the total push grows with frame rate.
        rigidbody.AddRelativeForce(new Vector3(xVelocity * 1.1f, 0f, 0f));
        rigidbody.AddRelativeTorque(Vector3.forward * UnityEngine.Random.value * 20f);
	}

	public virtual void Main()
	{
	}
}
