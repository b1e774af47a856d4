/*
 * Runs the drop-off point of a gather mission. Start shows as many empty slot markers of the
 * mission's item type as gather_pickups_goal, hides the other type's markers and finds the
 * carried-item model on the player camera. When the player enters while carrying a pickup,
 * OnTriggerEnter clears the carry flag and awards 300 xp and 300 money. It also turns the current
 * slot from empty to full and completes the mission once the last goal slot is full. Update
 * toggles the drop-off waypoint with the carry flag and moves the HUD marker above the next empty
 * slot.
 */
using UnityEngine;

[System.Serializable]
public class GatherDump_script : MonoBehaviour
{
	public Zombie_Count zombiecount;
	
	/// <summary>
	/// Each type has four slots, so gather_pickups_goal above 4 would index past these arrays.
	/// </summary>
	public GameObject[] gas_empty = new GameObject[4];
	public GameObject[] gas_full = new GameObject[4];
	public GameObject[] food_empty = new GameObject[4];
	public GameObject[] food_full = new GameObject[4];
	/// <summary>
	/// Index of the next slot to fill; it starts at 0 and advances after each delivery except the
	/// last.
	/// </summary>
	public int current_slot_count;
	public GameObject item_on_player;
	
	public GameObject gatherItem_HUD;
	public GameObject HUD_scalenode;
	public Waypoint waypoint;
	
	public virtual void  Start (){
		if(GameObject.Find("_SuperSpawner"))
			zombiecount = (Zombie_Count) GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		
		if(Stuff.gather_type == "GAS"){
			item_on_player = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/gas");

			// Only the first goal slots are made visible; for example, goal 3 shows slots 0 to 2.
			for(int i = 0; i < Stuff.gather_pickups_goal; i++)
				gas_empty[i].renderer.enabled = true;
			for(int j = 0; j < 4; j++){
				food_empty[j].SetActive(false);
				food_full[j].SetActive(false);
			}
		}
		else if(Stuff.gather_type == "FOOD"){
			item_on_player = GameObject.Find("Player/Weapon Camera/cam_animnode/mainCam/Gather_Cam/food");
			
			for(int i = 0; i < Stuff.gather_pickups_goal; i++)
				food_empty[i].renderer.enabled = true;
			for(int j = 0; j < 4; j++){
				gas_empty[j].SetActive(false);
				gas_full[j].SetActive(false);
			}
		}
		waypoint = (Waypoint) transform.Find("DropOff_icon").GetComponent(typeof(Waypoint));
		
	}
	
	public virtual void  OnTriggerEnter ( Collider collisionInfo   ){ //collision with player to load items to dump
		if(collisionInfo.transform.tag == "Player" && Stuff.gather_is_carrying_pickup){
			Stuff.gather_is_carrying_pickup = false;
			// The received count is raised here so that the remaining count computed at the end
			// includes this delivery.
			Stuff.gather_pickups_received++;
			zombiecount.level_xp = zombiecount.level_xp + 300;
			zombiecount.level_money_earned = zombiecount.level_money_earned + 300;
			audio.Play();
			item_on_player.renderer.enabled = false;

			if(Stuff.gather_type == "GAS"){
				// Slots fill in order from 0, so slot goal-1 becomes full on the goal-th delivery;
				// with goal 2, the first delivery fills slot 0 and the second fills slot 1 and
				// completes the mission.
				gas_empty[current_slot_count].renderer.enabled = false;
				gas_full[current_slot_count].renderer.enabled = true;
				//finished here, end mission
				if(gas_full[Stuff.gather_pickups_goal - 1].renderer.enabled)
					Stuff.mission_complete = true;
				else
					current_slot_count++;
			}
			else if(Stuff.gather_type == "FOOD"){
				food_empty[current_slot_count].renderer.enabled = false;
				food_full[current_slot_count].renderer.enabled = true;
				//finished here, end mission
				if(food_full[Stuff.gather_pickups_goal - 1].renderer.enabled)
					Stuff.mission_complete = true;
				else
					current_slot_count++;
			}
			
			zombiecount.gather_pickup_received_RADIO = true;
			// For example, goal 3 after two deliveries leaves 1.
			zombiecount.gather_pickups_left = Stuff.gather_pickups_goal - Stuff.gather_pickups_received;
		}
	}
	
	public virtual void  Update (){
		//begin waypoint management
		if(!Stuff.gather_is_carrying_pickup && waypoint.DisplayStyle == Waypoint.Display.Visible)
			waypoint.DisplayStyle = Waypoint.Display.InvisibleFacing;
			
		else if(Stuff.gather_is_carrying_pickup && waypoint.DisplayStyle == Waypoint.Display.InvisibleFacing){
			// The waypoint switches from invisible to visible once per pickup, and at that moment
			// the HUD marker is placed 1.5 units above the slot current_slot_count will fill.
			waypoint.DisplayStyle = Waypoint.Display.Visible;
			switch(Stuff.gather_type){
				case "GAS":
					HUD_scalenode.transform.position = gas_empty[current_slot_count].transform.position + new Vector3(0f,1.5f,0f);
					break;
				case "FOOD":
					HUD_scalenode.transform.position = food_empty[current_slot_count].transform.position + new Vector3(0f,1.5f,0f);
					break;
			}
		}
	}
}
