/*
 * When mg_bin_array[2] equals one of the four listed values, a click opens the page link and moves
 * the panel off to (3300, -1700). Otherwise the click moves the panel to the origin.
 */
using UnityEngine;

[System.Serializable]
public class facebook_button_open : MonoBehaviour
{
	public Transform facebook_panel;

	public virtual void  OnClick()
	{
		if (Stuff.mg_bin_array[2] == 6527314 || Stuff.mg_bin_array[2] == 4362631 || Stuff.mg_bin_array[2] == 8645354 || Stuff.mg_bin_array[2] == 4362622)
		{
			facebook_panel.localPosition = new Vector3(3300, -1700, -20);
			Application.OpenURL("http://www.facebook.com/ExampleGamePage");
		}
		else
		{
			facebook_panel.localPosition = new Vector3(0, 0, -20);
		}
	}

	public virtual void  Main()
	{
	}
}
