/*
 * On click, moves the panel off to (3300, -1700) and saves watchreplays = 1 in PlayerPrefs, which
 * persists across sessions.
 */
using UnityEngine;

[System.Serializable]
public class everyplay_closepanel : MonoBehaviour
{
	public Transform facebook_panel;

	public virtual void  OnClick()
	{
		facebook_panel.localPosition = new Vector3(3300, -1700, -20);
		PlayerPrefs.SetInt("watchreplays", 1);
	}

	public virtual void  Main()
	{
	}
}
