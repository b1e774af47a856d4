/*
 * Drives one zombie enemy in a Unity scene. It picks a locomotion animator controller with a
 * matching NavMeshAgent speed, and it chooses a target: a player flank, the player, a defend area,
 * a rescue soldier or a spawner position, depending on the mission type held by the shared
 * Zombie_Count. It then steers toward that target every frame. Awake caches scene objects and a
 * starting target. Start loads stats by ID, rolls controller, death and get-up variants, then
 * schedules SetTarget, UpdatePlayerHealth, FreqInvoke and SecInvoke with InvokeRepeating. Update
 * handles slow motion, death routing to Despawn or GetUp, retargeting, stopping the agent during
 * locked animation states, puker behaviour, sounds and puke firing, while LateUpdate reacts to
 * half health and headshots. Kill, xp and money tallies, the alive count, mission flags and the
 * per-ID stat tables all live on the shared Zombie_Count.
 */
using UnityEngine;

[System.Serializable]
public class Zombie_Brain : MonoBehaviour
{
    /// <summary>
    /// Spawner component found in Awake. It supplies the mission and speed types, the angry ratio
    /// and the stat arrays indexed by zombie_ID, and it receives the kill, xp and money tallies and
    /// the count decrement.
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
    /// Index chosen in Start (0 to 3). InitSpeed maps it to the walk, creep, skip or jog
    /// controllers (or their rescue variants) with agent speeds 2, 3, 4 and 6.
    /// </summary>
    public int select_controller;
    public int walkaway_controller;
    public Transform target;
    public Transform player;
    public Transform flank_left;
    public Transform flank_right;
    public int target_select;
    /// <summary>
    /// Exclusive upper bound of the roll in SetTarget's default branch. With 3, roll 0 picks the
    /// left flank, 1 the right flank and 2 the player, so each is about one third. A larger value
    /// gives the player every extra roll.
    /// </summary>
    public int target_select_ratio = 3;
    /// <summary>
    /// Set by SetTarget while the player is alive. SetTarget only rolls a fresh target while this
    /// is false, so clearing it (ResetTarget, ResetSpeed, switching to the player) forces a new
    /// pick.
    /// </summary>
    public bool target_has_bean_set;
    public Animator meca_animator;
    public NavMeshAgent agent;
    public float agent_speed;
    public float dist_to_target = 100F;
    public float dist_to_player = 100F;
    public int select_attack;
    public int select_angryrun_attack;
    public int select_death;
    /// <summary>
    /// Full-path state hashes compared against GetCurrentAnimatorStateInfo(0).nameHash. The strings
    /// must match Base Layer state names in every controller used, or those checks never fire.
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
    /// <summary>
    /// 0 means the zombie dies for good. Start sets 0 to 3 at random (5 for burnt zombies) only for
    /// skirtless, non-boss zombies with death roll above 1 outside SNIPER missions. Any non-zero
    /// value lets Update run GetUp instead of Despawn on the first death.
    /// </summary>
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
    public bool explosion;
    public Transform explosion_position;
    public GameObject pukePrefab;
    public bool emit_puke;
    /// <summary>
    /// Seconds between puke projectiles. PukeFire counts time_wait_count down by deltaTime and uses
    /// five times this wait during slow motion.
    /// </summary>
    public float time_wait = 0.1f;
    public float time_wait_count;
    public float bullet_speed = 300F;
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
    /// <summary>
    /// Agent speed and angular speed saved when slow motion begins, and written back when it ends.
    /// </summary>
    public float speed_memory;
    public float angularspeed_memory;
    public GameObject bomber_explode;
    public int random_choice;
    public bool die_from_melee;
    public string ______;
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
    /// <summary>
    /// Overwritten in Awake to a value between 4 and 5. PlaySounds waits this long between ambient
    /// sound checks.
    /// </summary>
    public float sound_wait = 2F;
    public float sound_wait_count;
    public float sound_play_distance = 10F;
    public string _______________;
    /// <summary>
    /// Parsed from the object name in ZombieStats and used as the index into the Zombie_Count stat
    /// arrays.
    /// </summary>
    public int zombie_ID;
    public string zombie_ID_string;
    public Transform head_bone;
    public float hitpoints = 100F;
    public float half_hitpoints;
    public float attack_damage = 5F;
    public int xp_earn;
    public int money_earn;
    public float earn_factor = 1F;
    /// <summary>
    /// Kept at its inspector value unless the spawner's weight table holds a non-zero entry for
    /// this ID.
    /// </summary>
    public int weight = 1;
    public bool has_skirt;
    public bool is_angry;
    public int angry_select;
    public bool is_boss;
    public bool is_puker;
    public bool is_burnt;
    public bool is_red;
    public bool is_firetoss;
    public bool is_prespawn;
    public bool is_bomber;
    /// <summary>
    /// Resolves the variant flags first: a puker is never burnt or red, a burnt zombie is not red,
    /// and red forces angry. It then caches the spawner, agent, animator, player and the player's
    /// two flank children found by path. The starting target is a random spawner position, so
    /// Update has a target before Start's SetTarget runs. The integer Random.Range excludes its
    /// maximum, so the skin roll is 0 to 4.
    /// </summary>
    public virtual void Awake()
    {
        if (is_puker) {
            is_burnt = false;
            is_red = false;
        }
        if (is_burnt && !is_puker) is_red = false;
        if (is_red) is_angry = true;
        random_skincolor_select = Random.Range(0, 5);
        if (GameObject.Find("_SuperSpawner")) zombiecount = GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count)) as Zombie_Count;
        agent = (NavMeshAgent) GetComponent("NavMeshAgent");
        meca_animator = GetComponent(typeof(Animator)) as Animator;
        player = GameObject.Find("Player").transform;
        flank_left = GameObject.Find("Player/left_target").transform;
        flank_right = GameObject.Find("Player/right_target").transform;
        playerhealth = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
        sound_wait = 4 + Random.value;
        // Integer overload, so the audible distance is a whole number from 15 to 19.
        sound_play_distance = Random.Range(15, 20);
        target_select = Random.Range(0, zombiecount.random_position_totalsize);
        target = zombiecount.random_position[target_select].transform;
    }
    public virtual void Start()
    {
        // Must run before half_hitpoints is derived below, because it sets hitpoints from the stat
        // tables.
        ZombieStats();
        if (Application.loadedLevelName == "level_airport_back") zombiecount.speed_type = 2;
        // Prespawned non-red zombies get only 0 or 1 (walk or creep) unless the speed type is 2.
        // Otherwise the speed type bounds the roll: type 0 gives 0 to 2, type 1 gives 1 to 2, type
        // 2 gives 2 to 3 (skip or jog), and 3 or anything else gives 0 to 3.
        if (is_prespawn && !is_red && zombiecount.speed_type != 2) select_controller = Random.Range(0, 2);
        else {
            switch (zombiecount.speed_type) {
                case 0:
                    select_controller = Random.Range(0, 3);
                    break;
                case 1:
                    select_controller = Random.Range(1, 3);
                    break;
                case 2:
                    select_controller = Random.Range(2, 4);
                    break;
                case 3:
                    select_controller = Random.Range(0, 4);
                    break;
                default:
                    select_controller = Random.Range(0, 4);
                    break;
            }
        }

        // Reads select_controller, so it has to come after the roll above.
        InitSpeed();
        is_dead = false;
        half_hitpoints = hitpoints * 0.5f;
        // With angry_ratio 4 the roll is 0 to 3, giving a one in four chance of starting angry.
        // Burnt, firetoss and prespawned zombies never start angry from this roll.
        angry_select = Random.Range(0, zombiecount.angry_ratio);
        if (angry_select == 0 && !is_burnt && !is_firetoss && !is_prespawn) is_angry = true;
        SetTarget();
        // Rolls 0 to 4. Rolls 0 and 1 choose death variants 0 and 1 directly, and rolls 2 to 4
        // (three chances in five) choose variant 2, or 0 for bosses. Skirted zombies always use
        // variant 0.
        select_death = Random.Range(0, 5);
        if (has_skirt) meca_animator.SetInteger("Death_Select", 0);
        else {
            if (select_death == 0) meca_animator.SetInteger("Death_Select", 0);
            else if (select_death == 1) meca_animator.SetInteger("Death_Select", 1);
            else if (select_death > 1 && !is_boss) meca_animator.SetInteger("Death_Select", 2);
            else if (select_death > 1 && is_boss) meca_animator.SetInteger("Death_Select", 0);
        }

        meca_animator.SetBool("Get_Up_Once", false);
        // Only zombies that rolled death variant 2 can revive. Burnt ones always do, and for the
        // others a roll of 0 out of 0 to 3 means no revival.
        if (!has_skirt && select_death > 1 && zombiecount.mission_type != "SNIPER" && !is_boss) {
            if (is_burnt) does_getup = 5;
            else does_getup = Random.Range(0, 4);
        } else does_getup = 0;

        // Restores normal head scale, because Headshot_Bonus shrinks and flips the head bone.
        head_bone.localScale = new Vector3(1, 1, 1);
        select_angryrun_attack = 0;
        // SetTarget repeats each second after 3 seconds, UpdatePlayerHealth each second from the
        // start, and FreqInvoke every 0.1 seconds after 1 second. SecInvoke repeats each second
        // after a random offset of up to 1 second.
        InvokeRepeating("SetTarget", 3, 1);
        InvokeRepeating("UpdatePlayerHealth", 0, 1);
        InvokeRepeating("FreqInvoke", 1, 0.1f);
        InvokeRepeating("SecInvoke", Random.value, 1);
    }
    public virtual void Update()
    {
        // Entering slow motion scales the animator to 0.2 and the agent speeds by 0.2 once, after
        // saving them; for example speed 6 becomes 1.2 and is restored to 6 afterwards. Any speed
        // set by other methods during slow motion is replaced by the saved value on exit.
        if (zombiecount.slowmo_grenade_on && !slowmo_activated) {
            slowmo_activated = true;
            meca_animator.speed = 0.2f;
            speed_memory = agent.speed;
            angularspeed_memory = agent.angularSpeed;
            agent.speed = agent.speed * 0.2f;
            agent.angularSpeed = agent.angularSpeed * 0.2f;
        }
        if (!zombiecount.slowmo_grenade_on && slowmo_activated) {
            slowmo_activated = false;
            meca_animator.speed = 1;
            agent.speed = speed_memory;
            agent.angularSpeed = angularspeed_memory;
        }
        // An explosion death forces death variant 2 unless the zombie is skirted, plays it faster
        // and turns the agent quickly toward explosion_position. The target update below skips
        // this case, so the destination is not overwritten.
        if (explosion && hitpoints <= 0 && !is_bomber) {
            if (!has_skirt) meca_animator.SetInteger("Death_Select", 2);
            meca_animator.speed = 1.8f;
            agent.angularSpeed = 3600;
            if (explosion_position) agent.destination = explosion_position.position;
        }
        // Latched once. LateUpdate reacts to it on the same frame.
        if (hitpoints <= half_hitpoints && !is_half_health) is_half_health = true;
        // When the mission completes, DieOff zeroes hitpoints after 0 or 1 seconds, so the normal
        // death path below takes over.
        if (zombiecount.mission_complete && !set_to_die) {
            set_to_die = true;
            StartCoroutine_Auto(DieOff());
        }
        // Runs every frame while hitpoints are non-positive. Despawn guards itself with
        // start_dying_process, and GetUp is guarded by got_up_once. Angry zombies, pukers,
        // firetoss zombies and explosion deaths never revive, and neither does any zombie once the
        // mission is complete.
        if (hitpoints <= 0 && !is_bomber) {
            if (!explosion) meca_animator.speed = 1.2f;
            if (does_getup == 0 || is_angry || is_puker || is_firetoss || zombiecount.mission_complete || explosion) StartCoroutine_Auto(Despawn());
            else if (!got_up_once) StartCoroutine_Auto(GetUp());
        }
        // Clearing is_bomber makes the blast spawn only once. From the next frame the branch above
        // also applies, because is_bomber is now false.
        if (hitpoints <= 0 && is_bomber) {
            is_bomber = false;
            Object.Instantiate(bomber_explode, transform.position, Quaternion.identity);
            StartCoroutine_Auto(Despawn());
        }
        meca_animator.SetFloat("Health", hitpoints);
        agent_speed = agent.velocity.magnitude;
        meca_animator.SetFloat("Speed", agent_speed);
        // The destination is refreshed every frame so the agent follows a moving target.
        if (target && !(explosion && hitpoints <= 0)) agent.destination = target.position;
        dist_to_target = Vector3.Distance(transform.position, target.position);
        dist_to_player = Vector3.Distance(transform.position, player.position);
        meca_animator.SetFloat("Distance", dist_to_target);
        // Retargeting happens only while the player lives. Outside DEFEND, RESCUE and SNIPER, a
        // zombie switches to the player when it is within 4 of its assigned target or within 3 of
        // the player. In the second case a roll of 0 out of 0 to 2 raises zombie_surround on the
        // spawner. A cleared target that is 4 or more away triggers SetTarget at once instead of
        // waiting for the repeating call.
        if (!playerhealth.dead) {
            if (zombiecount.mission_type != "DEFEND" && zombiecount.mission_type != "RESCUE" && zombiecount.mission_type != "SNIPER") {
                if (target != player && dist_to_target < 4 && target_has_bean_set) {
                    target = player;
                    target_has_bean_set = false;
                } else if (target != player && dist_to_player < 3 && target_has_bean_set) {
                    target = player;
                    target_has_bean_set = false;
                    random_choice = Random.Range(0, 3);
                    if (random_choice == 0) zombiecount.zombie_surround = true;
                } else if (dist_to_target >= 4 && !target_has_bean_set) SetTarget();
            } else if (target != player && dist_to_player < 2 && target_has_bean_set) {
                target = player;
                target_has_bean_set = false;
            }
        }
        // While in any attack, death, hurt, puke or get-up state, the agent is stopped if the
        // zombie is dead or still moving at 0.2 or more. Explosion deaths instead keep running
        // with zero speed and rotation on. Outside these states, an agent slower than 0.2 is
        // resumed with rotation re-enabled.
        if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_2 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == deadState_0 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == deadState_1 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == deadState_2 || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == hurt || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == puke || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up) {
            if ((hitpoints <= 0 || agent_speed >= 0.2f) && !explosion) agent.Stop();
            else if (explosion && hitpoints <= 0 && !is_bomber) {
                agent.speed = 0;
                agent.updateRotation = true;
            }

            if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == hurt) meca_animator.SetBool("Played_Hurt_Anim", true);
            // && binds tighter than ||, so rotation is frozen either when a non-bomber is dead or
            // while the get-up state plays.
            if (hitpoints <= 0 && !is_bomber || meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up) agent.updateRotation = false;
            if (hitpoints > 0) {
                // Entering the get-up state alive clears does_getup, so a second death goes
                // straight to Despawn.
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up && does_getup != 0) does_getup = 0;
            }
        } else if (agent_speed < 0.2f) {
            agent.Resume();
            agent.updateRotation = true;
        }

        // Idle with a set target and a living player re-applies InitSpeed, restoring the
        // controller and speed.
        if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == idle && target_has_bean_set && !playerhealth.dead) InitSpeed();
        if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == angry_run && !agent.updateRotation) agent.updateRotation = true;
        // A velocity above 10 triggers ResetSpeed, which halts the agent for 0.2 seconds and
        // re-initialises it. reset stops the coroutine from stacking until SetTarget clears it.
        if (agent_speed > 10 && !reset) {
            reset = true;
            StartCoroutine_Auto(ResetSpeed());
        }
        // Puking is blocked, and anger cleared, when the target is 3 to 15 away and
        // pointer_rotation_y lies between 10 and 350, or when the target is within 3 and it lies
        // between 45 and 315. For example, 20 at distance 8 blocks puking, while 30 at distance 2
        // allows it. Beyond 15 units puking is always allowed, and a calm puker then holds at a
        // stopping distance of 6.7.
        if (is_puker) {
            if (pointer_rotation_y > 10 && pointer_rotation_y < 350 && dist_to_target < 15 && dist_to_target > 3 && meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != puke) {
                meca_animator.SetBool("Can_Puke", false);
                meca_animator.SetBool("Angry", false);
                is_angry = false;
                agent.speed = 3;
                agent.stoppingDistance = 1;
            } else if (pointer_rotation_y > 45 && pointer_rotation_y < 315 && dist_to_target <= 3 && meca_animator.GetCurrentAnimatorStateInfo(0).nameHash != puke) {
                meca_animator.SetBool("Can_Puke", false);
                meca_animator.SetBool("Angry", false);
                is_angry = false;
                agent.speed = 3;
                agent.stoppingDistance = 1;
            } else {
                meca_animator.SetBool("Can_Puke", true);
                if (!is_angry) {
                    agent.speed = 3;
                    agent.stoppingDistance = 6.7f;
                }
            }
        }

        PlaySounds();
        // emit_puke is set through PukeEmit. The puke sound restarts once per emission, and the
        // flag resets when emission stops so the next emission plays it again.
        if (emit_puke) {
            PukeFire();
            if (!play_pukesound_once) {
                audio.Stop();
                audio.clip = sound_puke;
                audio.Play();
                play_pukesound_once = true;
            }
        } else if (play_pukesound_once) play_pukesound_once = false;
        // Mirrors boss health onto the spawner every frame.
        if (is_boss) zombiecount.boss_current_health = hitpoints;
    }
    /// <summary>
    /// On the first frame at half health, Hurt is set once. A calm, non-burnt, non-firetoss zombie
    /// outside SNIPER, with the player alive, then rolls 0 to angry_ratio/3 (integer division) to
    /// turn angry. With angry_ratio 9 the roll is 0 to 3, a one in four chance.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (is_half_health && !is_hurt) {
            is_hurt = true;
            meca_animator.SetBool("Hurt", true);
            if (!is_angry && zombiecount.mission_type != "SNIPER" && !is_burnt && !is_firetoss && !playerhealth.dead) {
                does_get_angry_select = Random.Range(0, zombiecount.angry_ratio / 3 + 1);
                if (does_get_angry_select == 0) AngryMode();
                else meca_animator.SetBool("Angry", false);
            } else meca_animator.SetBool("Angry", false);
        }
        // Started every frame while dead, but Headshot_Bonus acts only once thanks to
        // headshot_activated.
        if (hitpoints <= 0 && is_headshot) StartCoroutine_Auto(Headshot_Bonus());
    }
    /// <summary>
    /// Clearing target_has_bean_set before SetTarget makes the zombie roll a fresh target rather
    /// than keep the old one.
    /// </summary>
    public virtual System.Collections.IEnumerator ResetSpeed()
    {
        agent.Stop();
        agent.speed = 0;
        yield return new WaitForSeconds(0.2f);
        agent.Resume();
        target_has_bean_set = false;
        InitSpeed();
        SetTarget();
    }
    /// <summary>
    /// Scoring and the count decrement happen once, because the start_dying_process guard stops the
    /// repeated starts from Update. The earn factor is 1 for angry zombies, 0.4 on the walk
    /// controller, 0.6 on creep or skip and 0.8 otherwise, then halved after more than 25 level
    /// kills. For example, xp_earn 20 on walk after 30 kills gives 20 × 0.2 × 1.25 = 5 xp.
    /// </summary>
    public virtual System.Collections.IEnumerator Despawn()
    {
        meca_animator.SetBool("Get_Up_Once", false);
        if (!start_dying_process) {
            start_dying_process = true;
            is_down = true;
            if (!zombiecount.mission_complete && !zombiecount.mission_failed) {
                if (is_angry) earn_factor = 1;
                else if (meca_animator.runtimeAnimatorController == walk_controller) earn_factor = 0.4f;
                else if (meca_animator.runtimeAnimatorController == creep_controller || meca_animator.runtimeAnimatorController == skip_controller) earn_factor = 0.6f;
                else earn_factor = 0.8f;
                if (earn_factor > 1) earn_factor = 1;
                if (zombiecount.level_kills > 25) earn_factor = earn_factor / 2;
                zombiecount.level_xp = (int) (zombiecount.level_xp + Mathf.Round(xp_earn * earn_factor * 1.25f));
                zombiecount.level_money_earned = (int) (zombiecount.level_money_earned + Mathf.Round(money_earn * earn_factor));
                zombiecount.level_kills = zombiecount.level_kills + 1;
                if (die_from_melee) zombiecount.level_meleekills = zombiecount.level_meleekills + 1;
            }

            // The alive count drops even when the mission has already ended, unlike the tallies
            // above.
            zombiecount.count = zombiecount.count - 1;
            StartCoroutine_Auto(Boss_Die());
            // BroadcastMessage reaches this object and its children, and DontRequireReceiver lets
            // objects without ColliderOff ignore it.
            BroadcastMessage("ColliderOff", SendMessageOptions.DontRequireReceiver);
            // The body stays for 5 seconds before it is marked dead and its smoke stops, then 3
            // more seconds before destruction: 8 seconds in all.
            yield return new WaitForSeconds(5);
            is_dead = true;
            if (is_burnt) burntSmoke.emit = false;
            yield return new WaitForSeconds(3);
            Object.Destroy(gameObject);
        }
    }
    /// <summary>
    /// Started by every Despawn, but after a 0.5 second delay it completes the mission only for a
    /// boss in a BOSS mission, resetting the boss mission count and adding a boss kill.
    /// </summary>
    public virtual System.Collections.IEnumerator Boss_Die()
    {
        yield return new WaitForSeconds(0.5f);
        if (zombiecount.mission_type == "BOSS" && is_boss) {
            zombiecount.mission_complete = true;
            zombiecount.boss_mission_count = 0;
            zombiecount.level_boss_kills = zombiecount.level_boss_kills + 1;
        }
    }
    /// <summary>
    /// Waits 0.4 seconds before disabling colliders, then 4.5 seconds more. It revives at half
    /// hitpoints unless a headshot landed during the wait or the mission completed, in which case
    /// the object is destroyed after 3 seconds. A revived zombie rolls 0 to angry_ratio/5 for anger
    /// (with angry_ratio 10, one in three), otherwise retargets, and turns its colliders back on.
    /// </summary>
    public virtual System.Collections.IEnumerator GetUp()
    {
        got_up_once = true;
        is_down = true;
        agent.speed = 0;
        yield return new WaitForSeconds(0.4f);
        BroadcastMessage("ColliderOff", SendMessageOptions.DontRequireReceiver);
        yield return new WaitForSeconds(4.5f);
        if (!headshot_activated) hitpoints = half_hitpoints;
        does_getup = 0;
        meca_animator.speed = 1;
        if (hitpoints > 0 && !headshot_activated && !zombiecount.mission_complete) {
            meca_animator.SetBool("Get_Up_Once", true);
            is_down = false;
            if (zombiecount.mission_type != "SNIPER" && !is_burnt && !playerhealth.dead) {
                does_get_angry_select = Random.Range(0, zombiecount.angry_ratio / 5 + 1);
                if (does_get_angry_select == 0) AngryMode();
                else SetTarget();
            } else SetTarget();
            BroadcastMessage("ColliderOn", SendMessageOptions.DontRequireReceiver);
        } else {
            is_dead = true;
            yield return new WaitForSeconds(3);
            Object.Destroy(gameObject);
        }
    }
    /// <summary>
    /// Runs once. It spawns the effect at the head, flips and shrinks the head bone except on
    /// bosses, and sets hitpoints to -10 with does_getup 0 so Update takes the Despawn path. The
    /// 30% bonus is truncated together with the total: xp_earn 25 on level_xp 100 gives (int)107.5
    /// = 107. The headshot count respects the mission flags, but the bonus does not.
    /// </summary>
    public virtual System.Collections.IEnumerator Headshot_Bonus()
    {
        if (!headshot_activated) {
            headshot_activated = true;
            if (!zombiecount.mission_complete && !zombiecount.mission_failed) zombiecount.level_headshots = zombiecount.level_headshots + 1;
            Object.Instantiate(headshot_effect, head_bone.position, head_bone.rotation);
            if (!is_boss) head_bone.localScale = new Vector3(-0.02f, 0.02f, 0.02f);
            hitpoints = -10;
            meca_animator.SetFloat("Health", hitpoints);
            does_getup = 0;
            audio.Stop();
            audio.clip = sound_head_splat;
            audio.pitch = Random.Range(0.85f, 1);
            audio.Play();
            zombiecount.level_xp = (int) (zombiecount.level_xp + xp_earn * 0.3f);
            zombiecount.level_money_earned = (int) (zombiecount.level_money_earned + money_earn * 0.3f);
            yield return new WaitForSeconds(0.4f);
            BroadcastMessage("ColliderOffHeadshot", SendMessageOptions.DontRequireReceiver);
        }
    }
    /// <summary>
    /// Precedence runs distraction first, then prespawn, then anger, and only then a fresh pick
    /// while no target is set. A distracted zombie starts its countdown once and follows
    /// distracted_target when one exists. A prespawned zombie chases the player only when more than
    /// 10 away, otherwise it keeps its target.
    /// </summary>
    public virtual void SetTarget()
    {
        if (is_distracted) {
            if (!distracted_start_countdown) {
                distracted_start_countdown = true;
                StartCoroutine_Auto(DistractedCountDown());
            }
            if (distracted_target) target = distracted_target;
        } else if (is_prespawn && !playerhealth.dead) {
            if (dist_to_player > 10) target = player;
        } else if (is_angry && zombiecount.mission_type != "SNIPER" && !is_burnt && !playerhealth.dead) AngryMode();
        else if (!target_has_bean_set) {
            // In DEFEND a roll of 0 out of 0 to 4 picks the player, and pukers and firetoss
            // zombies always pick the player. Otherwise one of target_area_0 to target_area_7
            // under the selected defend object is looked up by name.
            if (zombiecount.mission_type == "DEFEND" && target != player && !playerhealth.dead) {
                select_defend_or_player = Random.Range(0, 5);
                if (select_defend_or_player == 0 || is_puker || is_firetoss) {
                    if (!playerhealth.dead) target = player;
                } else {
                    defend_targetarea_select = Random.Range(0, 8);
                    target = GameObject.Find(zombiecount.selected_defend_target + "/target_area_" + defend_targetarea_select).transform;
                }
            } else if (zombiecount.mission_type == "RESCUE" && target != player && !playerhealth.dead) {
                select_defend_or_player = Random.Range(0, 3);
                if (select_defend_or_player == 0 || is_puker || is_firetoss) {
                    if (!playerhealth.dead) target = player;
                } else {
                    // Index runs from 0 to rescue_soldier_amount minus 1. An index above 2 matches
                    // no case and leaves the target unchanged.
                    defend_targetarea_select = Random.Range(0, zombiecount.rescue_soldier_amount);
                    switch (defend_targetarea_select) {
                        case 0:
                            target = zombiecount.rescue_soldier_1;
                            break;
                        case 1:
                            target = zombiecount.rescue_soldier_2;
                            break;
                        case 2:
                            target = zombiecount.rescue_soldier_3;
                            break;
                    }
                }
            } else if (zombiecount.mission_type == "SNIPER" && !playerhealth.dead) {
                defend_targetarea_select = Random.Range(0, 8);
                target = GameObject.Find(zombiecount.selected_defend_target + "/target_area_" + defend_targetarea_select).transform;
            } else if (!playerhealth.dead) {
                if (is_boss || is_puker || is_firetoss) target = player;
                else {
                    target_select = Random.Range(0, target_select_ratio);
                    switch (target_select) {
                        case 0:
                            target = flank_left;
                            break;
                        case 1:
                            target = flank_right;
                            break;
                        default:
                            target = player;
                            break;
                    }
                }
            } else {
                target_select = Random.Range(0, zombiecount.random_position_totalsize);
                target = zombiecount.random_position[target_select].transform;
            }
        }
        // Stays false while the player is dead, so each repeating call re-rolls a random position.
        // Clearing reset allows ResetSpeed to trigger again.
        if (!playerhealth.dead) target_has_bean_set = true;
        reset = false;
    }
    /// <summary>
    /// Ignored during slow motion. Outside SNIPER it sets the Angry animation, speed 8 and stopping
    /// distance 1 (8 for pukers), and chases the living player. In SNIPER it rushes at speed 8 to a
    /// random defend area without setting is_angry.
    /// </summary>
    public virtual void AngryMode()
    {
        if (!slowmo_activated) {
            if (zombiecount.mission_type != "SNIPER") {
                meca_animator.SetBool("Angry", true);
                is_angry = true;
                if (is_boss) agent.speed = 8;
                else agent.speed = 8;
                if (is_puker) {
                    agent.stoppingDistance = 8;
                    agent.speed = 8;
                } else agent.stoppingDistance = 1;
                if (!playerhealth.dead) target = player;
            }
            if (zombiecount.mission_type == "SNIPER") {
                agent.speed = 8;
                agent.stoppingDistance = 1;
                defend_targetarea_select = Random.Range(0, 8);
                target = GameObject.Find(zombiecount.selected_defend_target + "/target_area_" + defend_targetarea_select).transform;
            }
        }
    }
    /// <summary>
    /// Applies the controller, agent speed and stopping distance for the zombie's variant; a dead
    /// player sends it to WalkAway. Bosses with ID 23 or above stop at 1, other bosses at 0.5. An
    /// angry puker matches no branch and keeps its current settings.
    /// </summary>
    public virtual void InitSpeed()
    {
        if (!playerhealth.dead) {
            if (is_boss && !is_angry) {
                meca_animator.runtimeAnimatorController = boss_controller;
                agent.speed = 3;
                if (zombie_ID >= 23) agent.stoppingDistance = 1;
                else agent.stoppingDistance = 0.5f;
            } else if (is_boss && is_angry) {
                meca_animator.runtimeAnimatorController = boss_controller;
                agent.speed = 8;
                agent.stoppingDistance = 1;
            } else if (is_puker && !is_angry) {
                if (zombiecount.mission_type != "SNIPER") {
                    meca_animator.runtimeAnimatorController = puke_controller;
                    agent.speed = 3;
                    agent.stoppingDistance = 6.7f;
                } else {
                    meca_animator.runtimeAnimatorController = puke_controller;
                    agent.speed = 3;
                    agent.stoppingDistance = 5;
                }
            } else if (is_firetoss) {
                meca_animator.runtimeAnimatorController = firetoss_controller;
                agent.speed = 6;
                agent.stoppingDistance = 10;
            } else if (!is_puker && !is_firetoss) {
                if (zombiecount.mission_type != "RESCUE") {
                    switch (select_controller) {
                        case 0:
                            // In GATHER and SURVIVE, roll 0 gives non-prespawned zombies the creep
                            // controller. The break inside the if leaves the whole switch,
                            // skipping the walk fallback.
                            if (zombiecount.mission_type == "GATHER" || zombiecount.mission_type == "SURVIVE") {
                                if (!is_prespawn) {
                                    meca_animator.runtimeAnimatorController = creep_controller;
                                    agent.speed = 3;
                                    agent.stoppingDistance = 0.5f;
                                    break;
                                }
                            }
                            meca_animator.runtimeAnimatorController = walk_controller;
                            agent.speed = 2;
                            agent.stoppingDistance = 0.5f;
                            break;
                        case 1:
                            meca_animator.runtimeAnimatorController = creep_controller;
                            agent.speed = 3;
                            agent.stoppingDistance = 0.5f;
                            break;
                        case 2:
                            meca_animator.runtimeAnimatorController = skip_controller;
                            agent.speed = 4;
                            agent.stoppingDistance = 0.5f;
                            break;
                        case 3:
                            meca_animator.runtimeAnimatorController = jog_controller;
                            agent.speed = 6;
                            agent.stoppingDistance = 0.5f;
                            break;
                    }
                } else {
                    // RESCUE missions use the rescue controllers with the same speeds as the
                    // normal ones.
                    switch (select_controller) {
                        case 0:
                            meca_animator.runtimeAnimatorController = walk_controller_rescue;
                            agent.speed = 2;
                            agent.stoppingDistance = 0.5f;
                            break;
                        case 1:
                            meca_animator.runtimeAnimatorController = creep_controller_rescue;
                            agent.speed = 3;
                            agent.stoppingDistance = 0.5f;
                            break;
                        case 2:
                            meca_animator.runtimeAnimatorController = skip_controller_rescue;
                            agent.speed = 4;
                            agent.stoppingDistance = 0.5f;
                            break;
                        case 3:
                            meca_animator.runtimeAnimatorController = jog_controller_rescue;
                            agent.speed = 6;
                            agent.stoppingDistance = 0.5f;
                            break;
                    }
                }
            }
        } else WalkAway();
    }
    public virtual void WalkAway()
    {
        // Picks walk at speed 2 or creep at speed 3 at random.
        walkaway_controller = Random.Range(0, 2);
        switch (walkaway_controller) {
            case 0:
                meca_animator.runtimeAnimatorController = walk_controller;
                agent.speed = 2;
                agent.stoppingDistance = 0.5f;
                break;
            case 1:
                meca_animator.runtimeAnimatorController = creep_controller;
                agent.speed = 3;
                agent.stoppingDistance = 0.5f;
                break;
        }
    }
    /// <summary>
    /// Ambient clips are checked only when the timer reaches zero and the zombie is alive, and the
    /// timer resets whether or not anything played. Each ambient clip needs the source to be idle,
    /// so the first to start blocks the rest. The run-far clip carries 10 units beyond
    /// sound_play_distance.
    /// </summary>
    public virtual void PlaySounds()
    {
        if (sound_wait_count <= 0 && hitpoints > 0) {
            if (sound_default && dist_to_player < sound_play_distance && !audio.isPlaying) {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == walk) {
                    audio.clip = sound_default;
                    audio.pitch = Random.Range(0.95f, 1.1f);
                    audio.Play();
                }
            }
            if (sound_run_far && !audio.isPlaying && dist_to_player < sound_play_distance + 10) {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_2) {
                    audio.clip = sound_run_far;
                    audio.Play();
                }
            }
            if (sound_attack_0 && !audio.isPlaying) {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_0) {
                    audio.clip = sound_attack_0;
                    audio.Play();
                }
            }
            if (sound_attack_1 && !audio.isPlaying) {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == attackState_1) {
                    audio.clip = sound_attack_1;
                    audio.Play();
                }
            }
            sound_wait_count = sound_wait;
        } else sound_wait_count = Mathf.Max(0, sound_wait_count - Time.deltaTime);
        // Get-up and hurt clips cut off current audio, but only when a different clip is assigned,
        // so each plays once per entry rather than restarting every frame.
        if (sound_getup)
        {
            if (audio.clip != sound_getup) {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == get_up) {
                    audio.Stop();
                    audio.clip = sound_getup;
                    audio.Play();
                }
            }
        }
        if (sound_hurt)
        {
            if (audio.clip != sound_hurt) {
                if (meca_animator.GetCurrentAnimatorStateInfo(0).nameHash == hurt) {
                    audio.Stop();
                    audio.clip = sound_hurt;
                    audio.Play();
                }
            }
        }
        // The death clip plays once per zombie, guarded by play_diesound_once.
        if (sound_die && !play_diesound_once && hitpoints <= 0) {
            play_diesound_once = true;
            audio.Stop();
            audio.clip = sound_die;
            audio.Play();
        }
    }
    /// <summary>
    /// After distracted_time seconds it ends the distraction and clears the target flag, so
    /// SetTarget makes a fresh pick.
    /// </summary>
    public virtual System.Collections.IEnumerator DistractedCountDown()
    {
        yield return new WaitForSeconds(distracted_time);
        is_distracted = false;
        distracted_start_countdown = false;
        target_has_bean_set = false;
        SetTarget();
    }
    /// <summary>
    /// Only sets the flag. Update calls PukeFire every frame while it is true.
    /// </summary>
    public virtual void PukeEmit(bool PukeOn)
    {
        emit_puke = PukeOn;
    }
    /// <summary>
    /// Fires one projectile each time the timer runs out while alive, and otherwise counts the
    /// timer down. Layers 12 and 14, and layer 12 with itself, are set to ignore each other
    /// globally on every shot. The direction is the forward vector plus a world-space random x in
    /// -0.5 to 0.5 and y in 0 to 1. The force scale is bullet_speed plus 30 to 100.1, for example
    /// 300 + 50 = 350, halved in slow motion with a five times longer wait (0.5 s by default).
    /// </summary>
    public virtual void PukeFire()
    {
        if (time_wait_count <= 0 && hitpoints > 0) {
            GameObject projectile_Instance = (GameObject) Object.Instantiate(pukePrefab, shootfrom.position, rotatefrom.rotation);
            Physics.IgnoreLayerCollision(12, 14, true);
            Physics.IgnoreLayerCollision(12, 12, true);
            adjusted_vector = transform.forward + new Vector3((1 - 2 * Random.value) / 2, Random.value, 0);
            if (!zombiecount.slowmo_grenade_on) {
                projectile_Instance.rigidbody.AddForce(adjusted_vector * (bullet_speed + Random.Range(30f, 100.1f)));
                time_wait_count = time_wait;
            } else {
                projectile_Instance.rigidbody.AddForce(adjusted_vector * (bullet_speed + Random.Range(30f, 100.1f)) * 0.5f);
                time_wait_count = time_wait * 5;
            }
        } else time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
    }
    /// <summary>
    /// Detects the player's death and revival as edges. On death it sets the animator flag,
    /// switches to WalkAway through InitSpeed and clears the target flag, so the next SetTarget
    /// chooses a random spawner position. On revival it restores normal speed.
    /// </summary>
    public virtual void UpdatePlayerHealth()
    {
        if (playerhealth.dead && !player_is_dead) {
            meca_animator.SetBool("Player_Dead", true);
            player_is_dead = true;
            InitSpeed();
            target_has_bean_set = false;
        } else if (!playerhealth.dead && player_is_dead) {
            meca_animator.SetBool("Player_Dead", false);
            player_is_dead = false;
            InitSpeed();
        }
    }
    /// <summary>
    /// Every 0.1 seconds, non-pukers within 4 of their target re-roll attack 0 or 1. Angry zombies
    /// use low-quality obstacle avoidance within 3 units and none farther out.
    /// </summary>
    public virtual void FreqInvoke()
    {
        if (!is_puker && dist_to_target < 4) {
            select_attack = Random.Range(0, 2);
            if (select_attack == 0) meca_animator.SetInteger("Attack_Select", 0);
            else meca_animator.SetInteger("Attack_Select", 1);
        }
        if (is_angry) {
            if (dist_to_target < 3) agent.obstacleAvoidanceType = ObstacleAvoidanceType.LowQualityObstacleAvoidance;
            else agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        }
    }
    /// <summary>
    /// The first zombie found within 30 of its target raises the spawner's alert flag, which stays
    /// set.
    /// </summary>
    public virtual void SecInvoke()
    {   
        if (dist_to_target < 30 && !zombiecount.first_zombie_alert) zombiecount.first_zombie_alert = true;
    }
    /// <summary>
    /// The repeating SetTarget call then rolls a new target within a second.
    /// </summary>
    public virtual void ResetTarget()
    {
        target_has_bean_set = false;
    }
    /// <summary>
    /// Reads characters 7 and 8 of the object name as a two-digit ID, stripping a leading zero, so
    /// "05" gives 5. Burnt zombies get 7× hitpoints and red ones 4×, and both get 2× damage, 3× xp
    /// and 2× money. Bosses override hitpoints with boss_health, floored at 1000 after xp and money
    /// are set to half of boss_health. So boss_health 600 gives 1000 hitpoints but 300 xp.
    /// </summary>
    public virtual void ZombieStats()
    {
        zombie_ID_string = transform.name.Substring(7, 2);
        if (zombie_ID_string.Substring(0, 1) == "0") zombie_ID = UnityScript.Lang.UnityBuiltins.parseInt(zombie_ID_string.Substring(1));
        else zombie_ID = UnityScript.Lang.UnityBuiltins.parseInt(zombie_ID_string.Substring(0));
        if (is_burnt) {
            burntSmoke.emit = true;
            hitpoints = zombiecount.hitpoints[zombie_ID] * 7;
            attack_damage = zombiecount.damage[zombie_ID] * 2;
            xp_earn = zombiecount.xp_earn[zombie_ID] * 3;
            money_earn = zombiecount.money_earn[zombie_ID] * 2;
        } else if (is_red) {
            hitpoints = zombiecount.hitpoints[zombie_ID] * 4;
            attack_damage = zombiecount.damage[zombie_ID] * 2;
            xp_earn = zombiecount.xp_earn[zombie_ID] * 3;
            money_earn = zombiecount.money_earn[zombie_ID] * 2;
        } else {
            hitpoints = zombiecount.hitpoints[zombie_ID];
            attack_damage = zombiecount.damage[zombie_ID];
            xp_earn = zombiecount.xp_earn[zombie_ID];
            money_earn = zombiecount.money_earn[zombie_ID];
        }
        if (zombiecount.weight[zombie_ID] != 0) weight = zombiecount.weight[zombie_ID];
        if (is_boss) {
            hitpoints = zombiecount.boss_health;
            xp_earn = (int) (zombiecount.boss_health / 2);
            money_earn = (int) (zombiecount.boss_health / 2);
            if (hitpoints < 1000) hitpoints = 1000;
        }
    }
    /// <summary>
    /// The integer Random.Range waits 0 or 1 seconds, then zeroes hitpoints so Update's death
    /// handling takes over.
    /// </summary>
    public virtual System.Collections.IEnumerator DieOff()
    {
        yield return new WaitForSeconds(Random.Range(0, 2));
        hitpoints = 0;
    }
    public virtual void Main()
    {
    }
}
