/*
 * Drives a melee hitbox on one hand of a tutorial enemy. Update switches the trigger collider on
 * only while the root Animator's base layer is in an attack state that belongs to this hand, and
 * off otherwise. OnTriggerEnter then damages a player, defend target or soldier by SendMessage
 * with a two-slot array of damage and a false flag. Hits on the player also set a knockback force
 * on the player's ImpactReceiver before sending AddImpact. Shared state lives in the Zombie_Count
 * on "_SuperSpawner", the Zombie_Brain_Tutorial on the root and static Stuff fields.
 */
using UnityEngine;

[System.Serializable]
public class EnemyAttack_melee_Tutorial : MonoBehaviour
{
	public AudioClip playerhit_sound;
	public bool is_right_hand;
	public Animator meca_animator;
	/// <summary>
	/// These hashes are compared against GetCurrentAnimatorStateInfo(0).nameHash, so they must
	/// match the full base-layer path names of the animator states.
	/// </summary>
	public int attackState_0 = Animator.StringToHash("Base Layer.Attack_A_0");
	public int attackState_1 = Animator.StringToHash("Base Layer.Attack_A_1");
	public int running_swipe = Animator.StringToHash("Base Layer.mutant_swipe_running");
	/// <summary>
	/// One array is reused for every hit, and both slots are overwritten before each send.
	/// </summary>
	public object[] sendArray = new object[2];
	public Transform player_location;
	public ImpactReceiver player_impact_receiver;
	public Vector3 dir;
	public Zombie_Count zombiecount;
	public GameObject defend_damage_prefab;
	public AudioClip defendtarget_hit_sound;
	public Zombie_Brain_Tutorial zombie_brain;
	public int random_choice;
	
	public virtual void  Awake (){
		zombiecount = (Zombie_Count) GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		audio.rolloffMode = AudioRolloffMode.Linear;
		audio.maxDistance = 50;
		// The brain on the root supplies hitpoints and attack_damage, which are read at the moment
		// of each hit.
		zombie_brain = (Zombie_Brain_Tutorial)transform.root.GetComponent(typeof(Zombie_Brain_Tutorial));
	}
	
	public virtual void  Start (){
		meca_animator = (Animator) transform.root.GetComponent(typeof(Animator));
		player_location = GameObject.Find("Player").transform;
		player_impact_receiver = (ImpactReceiver) GameObject.Find("Player").GetComponent(typeof(ImpactReceiver));
		// The defend prefab and sound are copied only in these two mission types; in any other
		// mission they keep their inspector values.
		if(Stuff.mission_type == "DEFEND" || Stuff.mission_type == "SNIPER"){
			defend_damage_prefab = zombiecount.defend_damage_prefab;
			defendtarget_hit_sound = zombiecount.defendtarget_hit_sound;
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider collisionInfo   ){
		// A dead enemy deals no damage even if its collider is still enabled this frame.
		if(zombie_brain.hitpoints <= 0) 
			return;
		if(collisionInfo.transform.tag == "Player" || collisionInfo.transform.tag == "DefendTarget" || collisionInfo.transform.tag == "SoldierHurt"){
			// Because && binds tighter than ||, this reads as (Attack_A_0 and right hand) or
			// (Attack_A_1 and left hand), so each hand hits only during its own swing.
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0 && is_right_hand || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1 && !is_right_hand){
				sendArray[0] = zombie_brain.attack_damage;
				sendArray[1] = false;
				collisionInfo.transform.SendMessage("ApplyDamagetoPlayer",sendArray,  SendMessageOptions.DontRequireReceiver);

				if(collisionInfo.transform.tag == "Player"){
					// dir points from the player to the enemy, and the negative force then pushes
					// the player away from the enemy.
					dir = transform.root.position - player_location.position;
					// The force is set before AddImpact is sent because AddImpact reads it,
					// clamping anything below -100 to -100; for example, attack_damage 20 gives
					// -20.
					player_impact_receiver.force = -1 * zombie_brain.attack_damage;
					collisionInfo.transform.SendMessage("AddImpact", dir, SendMessageOptions.DontRequireReceiver);
					// On a SoldierHurt hit no clip is assigned, so the clip left by the previous
					// hit plays.
					audio.clip = playerhit_sound;
				}
				
				if(collisionInfo.transform.tag == "DefendTarget"){
					Object.Instantiate(defend_damage_prefab, transform.position, Quaternion.identity);
					audio.clip = defendtarget_hit_sound;
				}
				
				audio.pitch = Random.Range(.9f, 1.05f);
				audio.Play();
			}
			// The running swipe counts only on the left hand and deals triple damage.
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == running_swipe && !is_right_hand){
				sendArray[0] = zombie_brain.attack_damage*3;
				sendArray[1] = false;
				collisionInfo.transform.SendMessage("ApplyDamagetoPlayer",sendArray,  SendMessageOptions.DontRequireReceiver);

				if(collisionInfo.transform.tag == "Player"){
					dir = transform.root.position - player_location.position;
					// With attack_damage 40 this gives -120, which AddImpact clamps to -100.
					player_impact_receiver.force = -3 * zombie_brain.attack_damage;
					collisionInfo.transform.SendMessage("AddImpact", dir, SendMessageOptions.DontRequireReceiver);
					audio.clip = playerhit_sound;
				}
				
				audio.pitch = Random.Range(.9f, 1.05f);
				audio.Play();
				// The integer Range excludes its upper bound, giving 0, 1 or 2, so
				// runningattack_onplayer is set on about one swipe hit in three.
				random_choice = Random.Range(0,3);
				if(random_choice == 0) // reduce runningswipe throwplayer rate
					zombiecount.runningattack_onplayer = true;
			}
		}
	}
	
	public virtual void  Update (){
		// Once the mission is complete, the hitbox stays off.
		if(collider.enabled && Stuff.mission_complete)
			collider.enabled = false;
		
		// Outside every attack state the collider is disabled, so touching a target while idle or
		// walking deals nothing.
		if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != attackState_0 && meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != attackState_1 && meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != running_swipe){
			if(collider.enabled)
				collider.enabled = false;
		}

		// This re-enables the collider only for this hand's own states, and not after mission
		// completion.
		if((meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0 && is_right_hand) || (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1 && !is_right_hand) || (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == running_swipe && !is_right_hand)){
			if(!collider.enabled && !Stuff.mission_complete)
				collider.enabled = true;
		}
	}
	
	public virtual void  Main (){}
}
