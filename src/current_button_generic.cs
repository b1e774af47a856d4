using System;
using UnityEngine;

/// <summary>
/// Uses this object's own name as the current button, so renaming it in the scene changes the key
/// stored.
/// </summary>
[Serializable]
public class current_button_generic : MonoBehaviour
{
	public void OnClick()
	{
		    // touch any button and switch back to the current button

            Stuff.current_button = gameObject.name;
            Stuff.switched_button = true;
	}
}
