using UnityEngine;

/// <summary>
/// The mission panel's mission helper: a power-up suited to the chosen mission that the player
/// can take into it (player_setup applies it through Stuff.mission_helper once
/// Stuff.mission_helper_active is raised, by the helper's reward video).
/// </summary>
[System.Serializable]
public class mission_helper_video : MonoBehaviour
{
	public UISprite helper_sprite;
	public UILabel helper_label;

	/// <summary>Picks the power-up for Stuff.mission_type and shows it; a new mission starts without it.</summary>
	public virtual void SetMissionHelper()
	{
		switch (Stuff.mission_type)
		{
			case "SURVIVE":
			case "RESCUE":
				Stuff.mission_helper = "pow1";
				helper_label.text = Language.Get("TECH_MAXHEALTH");
				break;
			case "GATHER":
				Stuff.mission_helper = "pow3";
				helper_label.text = Language.Get("TECH_SPEEDBOOST");
				break;
			case "DEFEND":
				Stuff.mission_helper = "pow4";
				helper_label.text = Language.Get("TECH_FIRERATE");
				break;
			default:
				Stuff.mission_helper = "pow2";
				helper_label.text = Language.Get("TECH_DAMAGEBOOST");
				break;
		}
		helper_sprite.spriteName = Stuff.mission_helper;
		Stuff.mission_helper_active = false;
	}
}
