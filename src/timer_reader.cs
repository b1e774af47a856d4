/*
 * Each frame shows the Timer object's time_remaining as ":  " plus the value plus "s", and blanks
 * the label once that value drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class timer_reader : MonoBehaviour {
	public timer timer_ref;
	public UILabel label;
	
	public virtual void Start () {
		timer_ref = ((timer)GameObject.Find("Timer").GetComponent(typeof(timer)) as timer);
		label = ((UILabel)gameObject.GetComponent(typeof(UILabel)) as UILabel);
	}

	public virtual void Update () {
		if (timer_ref.time_remaining >= 0){
			label.text = ":  "+timer_ref.time_remaining+"s";
		}
		else {
			label.text = "";
		}
	}
}
