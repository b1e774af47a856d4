/*
 * On click sets Stuff.ad_shown and opens the app's store page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class button_rate : MonoBehaviour {

	public virtual void OnClick (){
		Stuff.ad_shown = true;
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.deadinthebox" );
	}
}
