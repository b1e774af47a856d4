/*
 * On click, calls MasterSave.Save and does nothing else.
 */
using UnityEngine;

[System.Serializable]
public class store_save_transactions : MonoBehaviour {
	
	public virtual void OnClick () {
			MasterSave.Save();
	}
}
