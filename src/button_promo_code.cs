/*
 * Holds a label reference, but the click handler does nothing.
 */
using UnityEngine;

[System.Serializable]
public class button_promo_code : MonoBehaviour {
	public UILabel code_label;

	public virtual void OnClick (){
	}
}
