/*
 * Drives one tutorial zombie. It picks an animator controller and NavMeshAgent speed, chases the
 * player, feeds health, speed and distance into Animator parameters, and stops or resumes the
 * agent depending on which animator state is playing. Repeating invokes started in Start poll the
 * shared Zombie_Count object for tutorial triggers, switch the melee objects and track player
 * death. When hitpoints reach zero, Despawn updates the shared counters and tutorial flags and
 * destroys the object after a delay. Headshot_Bonus and DieOff lead into that same path by forcing
 * hitpoints down.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Zombie_Brain_Tutorial : MonoBehaviour
{
	/// <summary>
	/// Shared spawner state: tutorial triggers, mission flags, kill and reward totals, and the live
	/// zombie count.
	/// </summary>
	public Zombie_Count zombiecount;
	
	public RuntimeAnimatorController walk_controller;
	public RuntimeAnimatorController creep_controller;
	public RuntimeAnimatorController skip_controller;
	public RuntimeAnimatorController jog_controller;
	public RuntimeAnimatorController puke_controller;
	
	public RuntimeAnimatorController boss_controller;
	public RuntimeAnimatorController firetoss_controller;
	
	public RuntimeAnimatorController walk_controller_rescue;
	public RuntimeAnimatorController creep_controller_rescue;
	public RuntimeAnimatorController skip_controller_rescue;
	public RuntimeAnimatorController jog_controller_rescue;
	
	/// <summary>
	/// Chooses the InitSpeed case from 0 to 3. Any other value leaves the current controller and
	/// agent speed unchanged.
	/// </summary>
	public int select_controller;
	public int walkaway_controller;

	//==========================================
	public Transform target;
	
	public Transform player;
	public Transform flank_left;
	public Transform flank_right;
	
	public int target_select;
	public int target_select_ratio = 3;
	public bool target_has_bean_set;
	

	//==========================================
	public Animator meca_animator;
	public NavMeshAgent agent;
	
	public float agent_speed;
	public float dist_to_target = 100;
	public float dist_to_player = 100;
	
	public int select_attack;
	public int select_angryrun_attack;
	public int select_death;

	/// <summary>
	/// These hashes are compared against the layer 0 nameHash, so they must match the state paths
	/// in the assigned controllers exactly.
	/// </summary>
	private int attackState_0 = Animator.StringToHash("Base Layer.Attack_A_0");
	private int attackState_1 = Animator.StringToHash("Base Layer.Attack_A_1");
	private int attackState_2 = Animator.StringToHash("Base Layer.mutant_swipe_running");
	private int deadState_0 = Animator.StringToHash("Base Layer.Die_0");
	private int deadState_1 = Animator.StringToHash("Base Layer.Die_1");
	private int deadState_2 = Animator.StringToHash("Base Layer.Die_3_noskirt");
	private int hurt = Animator.StringToHash("Base Layer.Hurt");
	private int get_up = Animator.StringToHash("Base Layer.Get_Up");
	private int angry_run = Animator.StringToHash("Base Layer.two_cycle_run");
	private int puke = Animator.StringToHash("Base Layer.Puke");
	private int idle = Animator.StringToHash("Base Layer.Idle");
	private int walk = Animator.StringToHash("Base Layer.walk");
	
	public int does_getup;
	private bool got_up_once;
	
	public bool is_headshot;
	public bool headshot_activated;
	public GameObject headshot_effect;
	
	public bool is_half_health;
	public bool is_hurt;
	
	public int does_get_angry_select;
	public bool is_down;
	public bool is_dead;
	public bool start_dying_process;
	
	public int defend_targetarea_select;
	
	
	public int select_defend_or_player;

	public float pointer_rotation_y;
	
	public GUIText debug_text;
	public int random_skincolor_select;
	
	public bool is_distracted;
	public bool distracted_start_countdown;
	public float distracted_time;
	public Transform distracted_target;
	
	
	
	//===================================
	public bool explosion;
	public Transform explosion_position;
	
	public GameObject pukePrefab;
	public bool emit_puke;
	
	public float time_wait = 0.1f;
	public float time_wait_count;
	
	public float bullet_speed = 300f;
	
	public Transform shootfrom;
	public Transform rotatefrom;
	
	private Vector3 adjusted_vector;
	
	public float normalSpread = 0.02f;
	public ParticleEmitter burntSmoke;
	
	public bool reset;
	public PlayerHealth playerhealth;
	public bool player_is_dead;
	public bool set_to_die;
	
	public bool slowmo_activated;
	public float speed_memory;
	public float angularspeed_memory;

	public GameObject bomber_explode;
	public GameObject melee_left;
	public GameObject melee_right;

	public int random_choice;

	public  string ______;
	//===================================
	//SOUND
	//===================================
	public AudioClip sound_default;
	public AudioClip sound_run_far;
	public AudioClip sound_attack_0;
	public AudioClip sound_attack_1;
	public AudioClip sound_getup;
	public AudioClip sound_hurt;
	public AudioClip sound_die;
	public AudioClip sound_puke;
	public AudioClip sound_head_splat;
	public bool play_diesound_once;
	public bool play_pukesound_once;
	public float sound_wait = 2;
	public float sound_wait_count;
	public float sound_play_distance = 10;
	public string _______________;
	//===================================
	//DEFINE STATS
	//===================================
	public int zombie_ID;
	public string zombie_ID_string;
	public Transform head_bone;
	
	/// <summary>
	/// At or below zero the dying path starts. Start derives half_hitpoints from the value set
	/// here.
	/// </summary>
	public float hitpoints = 100;
	public float half_hitpoints;
	public float attack_damage = 5;
	
	public int xp_earn;
	public int money_earn;
	
	public int weight = 1;
	
	public bool has_skirt;
	
	public bool is_angry;

	public int angry_select;
	
	public bool is_prespawn;
	
	public bool start_lying_down;
	
	
	/// <summary>
	/// While true, InitSpeed sets the walk controller with zero speed. The tutorial start methods
	/// and the zombie_4 logic clear it.
	/// </summary>
	public bool dont_move;
	
	public bool make_noise;
	
	public bool start_moving;

	public bool make_noise_4th;
	
	public void Awake () 
	{
		// The integer Random.Range excludes its upper bound, so this gives 0 to 4.
		random_skincolor_select = Random.Range(0, 5);
		
		if(GameObject.Find("_SuperSpawner"))
		zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
		
		//============================
		agent = GetComponent("NavMeshAgent") as NavMeshAgent;
		meca_animator = GetComponent(typeof(Animator)) as Animator;
		
		// Player and its left_target and right_target children are found by name. These lookups
		// throw if the objects are absent.
		player = GameObject.Find("Player").transform;
		
		flank_left = GameObject.Find("Player/left_target").transform;
		flank_right = GameObject.Find("Player/right_target").transform;
		playerhealth = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
		
		//===================================
		//SOUND
		//===================================
		sound_wait = 4 + Random.value;
		sound_play_distance = Random.Range(15, 20);
	}
	
	public void Start ()
	{
		weight = 1;
		
		target = player;

		InitSpeed ();
		
		is_dead = false;
		
		// For example, 100 hitpoints gives 50, the threshold for the hurt reaction and for
		// zombie_4's release.
		half_hitpoints = hitpoints * 0.5f;
		
		SetTarget();
		
		// Without a skirt, rolls 0 and 1 map to death variants 0 and 1, and rolls 2 to 4 map to
		// variant 2. Skirted zombies always use variant 0.
		select_death = Random.Range(0, 5);

		if(has_skirt)
		meca_animator.SetInteger("Death_Select", 0);
		else if(select_death == 0)
		meca_animator.SetInteger("Death_Select", 0);
		else if(select_death == 1)
		meca_animator.SetInteger("Death_Select", 1);
		else if(select_death > 1)
		meca_animator.SetInteger("Death_Select", 2);
		
		meca_animator.SetBool("Get_Up_Once", false);		
		does_getup = 0;
			
		head_bone.localScale = new Vector3(1 , 1 , 1);
	
		select_angryrun_attack = 0;
		
		// Re-aims at the player every 2 seconds after 3, and clears the reset flag that guards
		// ResetSpeed.
		InvokeRepeating("SetTarget", 3f, 2f);
		
		
		//============================
		InvokeRepeating("UpdatePlayerHealth", 0, 1);
		// FreqInvoke polls every 0.1 s. SecInvoke starts at a random offset under one second,
		// which staggers zombies against each other.
		InvokeRepeating("FreqInvoke", 1, 0.1f);
		InvokeRepeating("SecInvoke", Random.value, 1);
		
	}
	
	public void Update () 
	{

		// Explosion death uses variant 2 unless the zombie is skirted, plays faster, and steers
		// the body toward the blast point.
		if(explosion && hitpoints <= 0)
		{
			if(!has_skirt)
			meca_animator.SetInteger("Death_Select", 2);
			
			meca_animator.speed = 1.8f;
			agent.angularSpeed = 3600;
			
			if(explosion_position)
			agent.destination = explosion_position.position;
		}
		
		if(hitpoints <= half_hitpoints && !is_half_health)
		{
			is_half_health = true;
		}
		
		if(zombiecount.mission_complete && !set_to_die)
		{
			set_to_die = true;
			StartCoroutine(DieOff());
		}
		
		// Runs on every frame while dead. Despawn's start_dying_process guard keeps its rewards
		// and destruction to a single pass.
		if(hitpoints <= 0)
		{
			if(!explosion)
			meca_animator.speed = 1.2f;

			StartCoroutine(Despawn());
		}

		meca_animator.SetFloat("Health", hitpoints);
		
		//===========================================
		agent_speed = agent.velocity.magnitude;
		
		meca_animator.SetFloat("Speed", agent_speed);
		
		// Skipped during an explosion death so the destination set above is kept.
		if(this.target && !(explosion && hitpoints <= 0))
		agent.destination = this.target.position;
		
		dist_to_target = Vector3.Distance(transform.position, this.target.position);
		dist_to_player = Vector3.Distance(transform.position, player.position);
	
		meca_animator.SetFloat("Distance", dist_to_target);

		// States in which the zombie should stand still: attacks, deaths, hurt, puke and get-up.
		if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_2
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == deadState_0
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == deadState_1
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == deadState_2
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == hurt
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == puke
		|| meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up)
		{
			// The else below belongs to the inner if. So an explosion-killed zombie gets zero
			// speed, while other zombies get Stop, and both happen only when moving at 0.2 or
			// faster or when dead.
			if(agent_speed >= 0.2 || hitpoints <= 0)
			if(!explosion)
			{
			agent.Stop();
			}
			else if(explosion && hitpoints <= 0)
			{
			agent.speed = 0;
			
			agent.updateRotation = true;
			}
			
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == hurt)
			meca_animator.SetBool("Played_Hurt_Anim", true);
			
			// Rotation is frozen while dead or getting up, so the body keeps its facing during
			// those animations.
			if(hitpoints <= 0 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up)
			agent.updateRotation = false;
			
			dont_move = false;
		}
		else if(agent_speed < 0.2)
		{
			agent.Resume();				
			agent.updateRotation = true;
		}
		
		
		// While idle with a target set and the player alive, speed and controller are reapplied on
		// every frame.
		if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == idle && target_has_bean_set && !playerhealth.dead)
		InitSpeed();

		if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == angry_run && agent.updateRotation == false)
		agent.updateRotation = true;
		
		// A speed above 10 triggers ResetSpeed once. SetTarget clears reset afterward, so the
		// check can fire again.
		if(agent_speed > 10 && !reset)
		{
			reset = true;
			StartCoroutine(ResetSpeed());
		}
		
		PlaySounds();
	}
	
	public void LateUpdate ()
	{
		// is_hurt is never cleared here, so the half-health hurt reaction happens at most once per
		// zombie.
		if(is_half_health && !is_hurt)
		{
			is_hurt = true;
			
			meca_animator.SetBool("Hurt", true);
			
			if(dont_move)
			{
				dont_move = false;
				InitSpeed();
			}
		}
		
		if(hitpoints <= 0 && is_headshot)
		StartCoroutine(Headshot_Bonus());
	}
	
	
	//==============================================================	
	public IEnumerator ResetSpeed ()
	{
		// Halts the agent for 0.2 s, then restores speed from select_controller and re-aims at the
		// player.
		agent.Stop();
		agent.speed = 0;
		
		yield return new WaitForSeconds(0.2f);
			
		target_has_bean_set = false;
		
		InitSpeed();
		SetTarget();
	}
	
	public IEnumerator Despawn ()
	{
		// The object name selects which tutorial death flag on Zombie_Count to raise. Names other
		// than zombie_1 to zombie_4 raise none.
		string cur_ID = gameObject.name;
		
		if(cur_ID == "zombie_1")
		zombiecount.Tutorial_1stzombie_dead = true;
		else if(cur_ID == "zombie_2")
		zombiecount.Tutorial_3rdZombieA_dead = true;
		else if(cur_ID == "zombie_3")
		zombiecount.Tutorial_3rdZombieB_dead = true;
		else if(cur_ID == "zombie_4")
		zombiecount.Tutorial_4thzombie_dead = true;
		
		
		meca_animator.SetBool("Get_Up_Once", false);
				
		if(!start_dying_process)
		{
			start_dying_process = true;
			is_down = true;

			// Rewards count only while the mission is still undecided. The live count drops
			// regardless.
			if(!zombiecount.mission_complete && !zombiecount.mission_failed)
			{
				zombiecount.level_xp += xp_earn;
				zombiecount.level_money_earned += money_earn;
				zombiecount.level_kills += 1;
			}
			
			zombiecount.count --;
			
			BroadcastMessage("ColliderOff", SendMessageOptions.DontRequireReceiver);  
			
			// The zombie lies for 5 s before is_dead is set, and the object is destroyed 3 s
			// later, 8 s in total.
			yield return new WaitForSeconds(5);
			
			is_dead = true;
			
			yield return new WaitForSeconds(3);
			
			Destroy(gameObject);	
		}
		
	}
	
	public IEnumerator GetUp ()
	{
		got_up_once = true;
		is_down = true;
		
		agent.speed = 0;
		
		yield return new WaitForSeconds(0.4f);
		
		BroadcastMessage("ColliderOff", SendMessageOptions.DontRequireReceiver);  
		
		yield return new WaitForSeconds(4.5f);
		
		// Revives at half hitpoints unless the head was destroyed.
		if(!headshot_activated)
		hitpoints = half_hitpoints;
		
		does_getup = 0;
		
		meca_animator.speed = 1f;
		
		// Stands up only if alive, without a headshot, and the mission is not complete. Otherwise
		// it is marked dead and destroyed after 3 s.
		if(hitpoints > 0 && !headshot_activated && !zombiecount.mission_complete)
		{
			meca_animator.SetBool("Get_Up_Once", true);
			is_down = false;
			SetTarget();
			
			BroadcastMessage("ColliderOn", SendMessageOptions.DontRequireReceiver); 
			
		}
		else
		{
			is_dead = true;
            
			yield return new WaitForSeconds(3);
			
            Destroy(gameObject);
		
		}
	}
	
	public IEnumerator Headshot_Bonus ()
	{
		// LateUpdate starts this coroutine on every frame while dead with is_headshot set.
		// headshot_activated limits the effect, the stat increment and the sound to one run.
		if(!headshot_activated)
		{
			headshot_activated = true;
			
			if(!zombiecount.mission_complete && !zombiecount.mission_failed)
			zombiecount.level_headshots += 1;
			
			Instantiate(headshot_effect, head_bone.position, head_bone.rotation);
			
			// The negative x scale mirrors the head while shrinking it.
			head_bone.localScale = new Vector3(-0.5f , 0.2f ,0.5f);
			
			// A value below zero keeps the zombie on the dying path in Update and LateUpdate.
			hitpoints = -10;
			meca_animator.SetFloat("Health", hitpoints);			
			
			does_getup = 0;
			
			audio.Stop();
			audio.clip = sound_head_splat;
			audio.pitch = Random.Range(0.85f, 1f);
			audio.Play();
			
			yield return new WaitForSeconds(0.4f);
			
			BroadcastMessage("ColliderOffHeadshot", SendMessageOptions.DontRequireReceiver); 
		}	
		
	}
	
	public void SetTarget () 
	{
		
		// The target is always the player. Setting target_has_bean_set lets the idle check in
		// Update reapply InitSpeed.
		target = player;
		target_has_bean_set = true;
		
		reset = false;

	}

	//==========================================================
	public void InitSpeed ()
	{
		//--------------------
		if(!dont_move)
		{
			// Speeds: walk 1.2, creep 1.87, skip 1.85, jog 3.5. All four cases use a stopping
			// distance of 0.5.
			switch(select_controller)
			{
				case 0:
				meca_animator.runtimeAnimatorController = walk_controller;
				
				agent.speed = 1.2f;
				agent.stoppingDistance = 0.5f;
				
				break;
				
				case 1:
				meca_animator.runtimeAnimatorController = creep_controller;
				
				agent.speed = 1.87f;
				agent.stoppingDistance = 0.5f;
					
				break;
				
				case 2:
				meca_animator.runtimeAnimatorController = skip_controller;
					
				agent.speed = 1.85f;
				agent.stoppingDistance = 0.5f;
				
				break;
				
				case 3:
				meca_animator.runtimeAnimatorController = jog_controller;	
				
				agent.speed = 3.5f;
				agent.stoppingDistance = 0.5f;
				
				break;
			}
		}
		else
		{
			meca_animator.runtimeAnimatorController = walk_controller;
				
			agent.speed = 0f;
		}
			
		// Angry is only ever set to true here, never cleared.
		if(is_angry)
		meca_animator.SetBool("Angry", true);	
		

	}
	
	
	//==================================================================
	//==================================================================
	public void PlaySounds ()
	{
		// Ambient clips are tried only when the countdown has reached zero. Each try resets it to
		// sound_wait, even if nothing played. For example, with sound_wait 4.3 the next try comes
		// about 4.3 s of frames later.
		if(sound_wait_count <= 0 && hitpoints > 0)
		{	
			if(sound_default && dist_to_player < sound_play_distance && !audio.isPlaying)
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == walk)
			{
				audio.clip = sound_default;
				audio.pitch = Random.Range(0.95f, 1.1f);
				audio.Play();
			}
			
			// The run sound carries 10 units farther than the walk sound.
			if(sound_run_far && !audio.isPlaying && dist_to_player < sound_play_distance + 10)
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_2)
			{
				audio.clip = sound_run_far;
				audio.Play();
			}
			
			if(sound_attack_0 && !audio.isPlaying)
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0)
			{
				audio.clip = sound_attack_0;
				audio.Play();
			}
			
			if(sound_attack_1 && !audio.isPlaying)
			if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1)
			{
				audio.clip = sound_attack_1;
				audio.Play();
			}
			
			sound_wait_count = sound_wait;
		}
		else
		sound_wait_count = Mathf.Max(0, sound_wait_count - Time.deltaTime);
		
		
		
		// Get-up and hurt clips bypass the countdown and interrupt whatever is playing. Comparing
		// audio.clip stops them from restarting on every frame of the state.
		if(sound_getup && audio.clip != sound_getup)
		if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up)
		{
			audio.Stop();
			audio.clip = sound_getup;
			audio.Play();
		}
		
		if(sound_hurt && audio.clip != sound_hurt)
		if(meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == hurt)
		{
			audio.Stop();
			audio.clip = sound_hurt;
			audio.Play();
		}
		
		// The death clip plays once and interrupts any other sound.
		if(sound_die && !play_diesound_once && hitpoints <= 0)
		{
			play_diesound_once = true;
		
			audio.Stop();
			audio.clip = sound_die;
			audio.Play();
		}
	}
	
	
	//===============================================
	public void UpdatePlayerHealth ()
	{
		
		// Acts only on a change in the player's dead flag, checked once per second, and refreshes
		// speed and the Player_Dead parameter.
		if(playerhealth.dead && !player_is_dead)
		{
			meca_animator.SetBool("Player_Dead", true);
			player_is_dead = true;
			
			InitSpeed();
			
			// Clearing this flag stops Update's idle branch from reapplying InitSpeed on every
			// frame.
			target_has_bean_set = false;
		}
		else if(!playerhealth.dead && player_is_dead)
		{
			meca_animator.SetBool("Player_Dead", false);
			player_is_dead = false;
			
			InitSpeed();
		}
		
	}
	
	public void FreqInvoke ()
	{	
		// Each zombie runs this once. Tutorial_StartMoving_Z1 itself acts only for the object
		// named zombie_1.
		if(zombiecount.Tutorial_trigger_1stzombie && !make_noise)
		{
			make_noise = true;
			Tutorial_StartMoving_Z1();
		}
		
		if(zombiecount.Tutorial_trigger_3rdzombies && !start_moving)
		{
			start_moving = true;
				
			StartCoroutine(Tutorial_StartMoving_Z2());
					
		}
		
		// Every zombie receiving this trigger plays the get-up clip once, whatever its name.
		if(zombiecount.Tutorial_trigger_4thzombie && !make_noise_4th)
		{
			make_noise_4th = true;
			
			audio.clip = sound_getup;
			audio.Play();
		}
		
		// zombie_4 is held at zero speed until its hitpoints drop below half, then released at its
		// controller speed.
		if(zombiecount.Tutorial_trigger_4thzombie && this.name == "zombie_4")
		{
			if(hitpoints >= half_hitpoints)
			{
				agent.speed = 0;
			}
			else
			{
				dont_move = false;
				InitSpeed();
				
			}
			
			
			// half_hitpoints times two is the starting hitpoints. So any damage that leaves it
			// alive raises the hurt flag, for example any value under 100 and above 0.
			if(hitpoints < half_hitpoints * 2 && hitpoints > 0)
			zombiecount.Tutorial_4thzombie_hurt = true;
			
				
				
			
		}
		
		
		// Within 4 units the melee objects are active, and the attack variant is rerolled between
		// 0 and 1 every 0.1 s.
		if(dist_to_target < 4)
		{
			melee_left.SetActive(true);
			melee_right.SetActive(true);
			
			select_attack = Random.Range(0, 2);

			if(select_attack == 0)
			meca_animator.SetInteger("Attack_Select", 0);
			else
			meca_animator.SetInteger("Attack_Select", 1);
		}
		else
		{
			melee_left.SetActive(false);
			melee_right.SetActive(false);
		}
		
	}
	
	public void SecInvoke ()
	{
		// The flag is shared, so the first zombie in any script sharing this Zombie_Count to come
		// within 30 units of its target raises it.
		if(dist_to_target < 30 && !zombiecount.first_zombie_alert)
		zombiecount.first_zombie_alert = true;
	
	}
	
	//========================================
	public void ResetTarget ()
	{
		// Stops the idle-state speed refresh in Update until SetTarget runs again.
		target_has_bean_set = false;
	}
	

	
	//======================
	public IEnumerator DieOff()
	{
		// The integer Random.Range gives a delay of 0 or 1 second. Zero hitpoints then lets Update
		// start Despawn.
		yield return new WaitForSeconds(Random.Range(0, 2));
		hitpoints = 0;
	}
	
	//===========================================
	// TUTORIAL
	public void Tutorial_StartMoving_Z1 ()
	{
		if(this.name == "zombie_1")
		{
			audio.clip = sound_getup;
			audio.Play();
			
			dont_move = false;
			
			InitSpeed();
		}
	}
	
	public IEnumerator Tutorial_StartMoving_Z2 ()
	{
		// zombie_2 starts at once with the get-up clip. zombie_3 starts 4 seconds later without a
		// sound.
		if(this.name == "zombie_2")
		{
			audio.clip = sound_getup;
			audio.Play();
			
			dont_move = false;
			
			InitSpeed();
		}
		
		if(this.name == "zombie_3")
		{
			yield return new WaitForSeconds(4);
			
			dont_move = false;
			
			InitSpeed();
			
		}
		
		
	}
}
