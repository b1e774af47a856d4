/*
 * Declares a component whose Start and Update are empty, so it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class Mission_Control : MonoBehaviour
{
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
}
