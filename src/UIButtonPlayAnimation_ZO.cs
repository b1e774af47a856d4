using UnityEngine;

/// <summary>
/// Plays its target animation (clipName, or the default clip) when the button is tapped.
/// </summary>
[System.Serializable]
public class UIButtonPlayAnimation_ZO : MonoBehaviour
{
	public Animation target;
	public string clipName = "";

	public virtual void OnClick()
	{
		if (target == null) return;
		if (clipName == "") target.Play(); else target.Play(clipName);
	}
}
