using UnityEngine;

/// <summary>
/// The mission panel's mission helper: a power-up the player can take into the chosen mission
/// (player_setup applies it through Stuff.mission_helper and Stuff.mission_helper_active).
/// </summary>
[System.Serializable]
public class mission_helper_video : MonoBehaviour
{
	public virtual void SetMissionHelper()
	{
	}
}
