using UnityEngine;

/// <summary>
/// The mission clock: counts down from Stuff.time, in whole seconds, from startTime. It holds while
/// Stuff.paused; resuming a pause resets startTime after the pause saved the remaining time in
/// Stuff.time.
/// </summary>
[System.Serializable]
public class timer : MonoBehaviour
{
	public float startTime;
	public int time_remaining;

	public virtual void Awake()
	{
		startTime = Time.time;
		time_remaining = Stuff.time;
	}

	public virtual void Update()
	{
		if (Stuff.paused) return;
		time_remaining = Stuff.time - (int)(Time.time - startTime);
	}
}
