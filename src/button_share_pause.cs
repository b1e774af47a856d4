/*
 * On click only sets the shared flag Stuff.share_screenshot_pause.
 */
using UnityEngine;

[System.Serializable]
public class button_share_pause : MonoBehaviour {

	public virtual void OnClick (){
		Stuff.share_screenshot_pause = true;
	}
}
