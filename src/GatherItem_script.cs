/*
 * Handles one pickup in a gather mission. Start chooses the carried-item model on the player
 * camera that matches Stuff.gather_type and finds the pickup's Gather_icon waypoint. A pickup is
 * taken only when the player is not already carrying and touches an item whose object name equals
 * the gather type. The pickup then sets the carry flag, shows the carried model and destroys
 * itself. Update hides the waypoint while the player carries something and shows it again only for
 * matching items.
 */
using UnityEngine;

[System.Serializable]
public class GatherItem_script : MonoBehaviour
{
	public GameObject gatherItem_HUD;
	public GameObject gatherItem_object;
	public GameObject item_renderer;
	public Waypoint waypoint;
	
	public virtual void  Start (){
		switch(Stuff.gather_type){
			case "GAS":
				item_renderer = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/gas");
				break;
			case "FOOD":
				item_renderer = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/food");
				break;
			case "MEDS":
				item_renderer = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/meds");
				break;
		}
		waypoint = (Waypoint) transform.Find("Gather_icon").GetComponent(typeof(Waypoint));
	}
	
	public virtual void  OnTriggerEnter ( Collider collisionInfo   ){ //this script is used for all gather type missions
		// gatherItem_object.name must equal the gather type string exactly, such as "GAS", "FOOD"
		// or "MEDS", for the pickup to count.
		if(collisionInfo.transform.tag == "Player" && !Stuff.gather_is_carrying_pickup && Stuff.gather_type == gatherItem_object.name){ //Stuff.gather_type is the particular type of gather mission, can be MEDS, GAS or FOOD
			// Destroy takes effect at the end of the frame, so the collider is disabled first to
			// stop another trigger from firing in the meantime.
			collider.enabled = false;
			Stuff.gather_is_carrying_pickup = true;
			item_renderer.renderer.enabled = true;
			audio.Play();
			Destroy(gameObject);
		}
	}
	
	public virtual void  Update (){
		// The waypoint logic runs only when a HUD object is assigned.
		if(gatherItem_HUD){
			if(Stuff.gather_is_carrying_pickup && waypoint.DisplayStyle == Waypoint.Display.Visible)
				waypoint.DisplayStyle = Waypoint.Display.InvisibleFacing;
			else if(!Stuff.gather_is_carrying_pickup && waypoint.DisplayStyle == Waypoint.Display.InvisibleFacing && Stuff.gather_type == gatherItem_object.name)
				waypoint.DisplayStyle = Waypoint.Display.Visible;
		}
	}
}
