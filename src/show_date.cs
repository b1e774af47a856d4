/*
 * Shows the local date as two-digit month, two-digit day and four-digit year, separated by
 * slashes; Awake finds the label before Start fills it.
 */
using UnityEngine;

[System.Serializable]
public class show_date : MonoBehaviour {
	public string current_date;
	public UILabel date_label;
	
	public virtual void Awake () {
		date_label = ((UILabel)gameObject.GetComponent(typeof(UILabel)) as UILabel);
	}
	
	public virtual void Start () {
		current_date = System.DateTime.Now.ToString("MM/dd/yyyy");
		date_label.text = ""+current_date;
	}
}
