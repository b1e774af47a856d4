/*
 * On click, moves the panel to (3300, -1700, -20), the same position facebook_button_open uses.
 */
using UnityEngine;

[System.Serializable]
public class facebook_closepanel : MonoBehaviour
{
	public Transform facebook_panel;

	public virtual void  OnClick()
	{
		facebook_panel.localPosition = new Vector3(3300, -1700, -20);
	}

	public virtual void  Main()
	{
	}
}
