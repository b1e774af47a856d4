using UnityEngine;

/// <summary>
/// Plays the coin sound when the player is paid.
/// </summary>
[System.Serializable]
public class ChaChing : MonoBehaviour
{
	public AudioClip chaching;

	public virtual void PlayChaChing()
	{
		audio.clip = chaching;
		audio.Play();
	}
}
