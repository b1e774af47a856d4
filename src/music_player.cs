using UnityEngine;

/// <summary>
/// The level's music source; at the end of a mission it switches to the mission-complete tune.
/// </summary>
[System.Serializable]
public class music_player : MonoBehaviour
{
	public AudioClip mission_complete;

	public virtual void PlayMissionComplete()
	{
		audio.Stop();
		audio.clip = mission_complete;
		audio.loop = false;
		audio.Play();
	}
}
