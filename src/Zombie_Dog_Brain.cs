/*
 * Drives one dog enemy: it chases a target chosen from the player, the player's flank points or
 * mission objects, plays run, jump and bite animations by distance, and dies out over several
 * seconds. Awake finds the shared Zombie_Count on _SuperSpawner plus the player and its two flank
 * children; Start then loads this dog's stats from the shared tables and schedules SetTarget every
 * 0.4 seconds and SecInvoke every second. Update reads the shared slow-motion and mission flags
 * each frame, steers the NavMeshAgent and, once hitpoints reach zero, starts Despawn, which
 * updates the shared kill counters once and destroys the object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityScript.Lang;

[Serializable]
public class Zombie_Dog_Brain : MonoBehaviour
{
    public Zombie_Count zombiecount;
    public Transform target;
    public Transform player;
    public Transform flank_left;
    public Transform flank_right;
    public int target_select;
    /// <summary>
    /// Exclusive upper bound for the flank roll in SetTarget: with 3, rolls 0, 1 and 2 give left
    /// flank, right flank and player, one chance in three each.
    /// </summary>
    public int target_select_ratio = 3;
    /// <summary>
    /// While true, SetTarget keeps the current target; DistractedCountDown clears it, and the
    /// default far-range branch leaves it false so the flank roll repeats.
    /// </summary>
    public bool target_has_bean_set;
    public NavMeshAgent agent;
    public float agent_speed;
    public float dist_to_target = 100f;
    public float dist_to_player = 100f;
    /// <summary>
    /// Only 0 allows a jump, so each roll from Random.Range(0, 3) gives a one-in-three chance.
    /// </summary>
    public int select_attack;
    public bool is_down;
    public bool is_dead;
    public bool start_dying_process;
    public int defend_targetarea_select;
    public int select_defend_or_player;
    public GUIText debug_text;
    public bool can_jump = true;
    /// <summary>
    /// Cooldown in seconds, counted down in Update while can_jump is false and reset to
    /// can_jump_repeat_time_max when it reaches zero.
    /// </summary>
    public float can_jump_repeat_time = 3f;
    public float can_jump_repeat_time_max = 3f;
    public float random_run_animation_time;
    /// <summary>
    /// Speed units lost per second while dying; from the normal speed of 8 the dog needs about 1.6
    /// seconds to stop.
    /// </summary>
    public float slowdown_speed = 5f;
    public int random_skincolor_select;
    public bool slowmo_activated;
    /// <summary>
    /// Agent speeds saved when slow motion starts and put back when it ends.
    /// </summary>
    public float speed_memory;
    public float angularspeed_memory;
    public bool explosion;
    public Transform explosion_position;
    public bool is_distracted;
    public bool distracted_start_countdown;
    public float distracted_time;
    public Transform distracted_target;
    public bool die_from_melee;
    public string ______ = "";
    public AudioClip sound_bark_A;
    public AudioClip sound_bark_B;
    public AudioClip sound_snarl;
    public AudioClip sound_die;
    /// <summary>
    /// Overwritten in Awake by a whole number from 30 to 39.
    /// </summary>
    public float sound_play_distance = 30f;
    public int sound_select;
    public int bark_select;
    public bool intro_bark_played;
    public bool play_diesound_once;
    public string _______________ = "";
    /// <summary>
    /// Index into the shared stat tables, parsed from the object name in ZombieStats.
    /// </summary>
    public int zombie_ID;
    public string zombie_ID_string;
    public float hitpoints = 100f;
    public float attack_damage = 5f;
    public int xp_earn;
    public int money_earn;

    public void Awake ()
    {
        // The integer Random.Range excludes its maximum, so this yields 0 to 4.
        random_skincolor_select = UnityEngine.Random.Range(0, 5);
        // Update, SetTarget and ZombieStats all read zombiecount, so a _SuperSpawner carrying
        // Zombie_Count must be in the scene.
        if (GameObject.Find("_SuperSpawner"))
        {
            zombiecount = (Zombie_Count) GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
        }

        agent = (NavMeshAgent) (GetComponent("NavMeshAgent"));
        // The player and its children left_target and right_target must exist, since their
        // transforms are read without a null check.
        player = GameObject.Find("Player").transform;
        flank_left = GameObject.Find("Player/left_target").transform;
        flank_right = GameObject.Find("Player/right_target").transform;
        sound_play_distance = UnityEngine.Random.Range(30, 40);
    }

    public void Start ()
    {
        // Stats are loaded first so hitpoints hold the table value before Update first tests them.
        ZombieStats();
        // The integer roll gives an offset of 0 or 1 second into the run clip.
        random_run_animation_time = UnityEngine.Random.Range(0, 2);
        animation["run"].time = random_run_animation_time;
        agent.speed = 8;
        is_dead = false;
        // The immediate call gives Update a target on the first frame, because the repeating call
        // only starts after one second.
        SetTarget();
        InvokeRepeating("SetTarget", 1f, 0.4f);
        // The random first delay between 0 and 1 second spreads the once-a-second checks of
        // different dogs apart.
        InvokeRepeating("SecInvoke", UnityEngine.Random.value, 1f);
        select_attack = UnityEngine.Random.Range(0, 3);
    }

    public void Update ()
    {
        // Guarded by slowmo_activated, so the current speeds are saved and scaled to a fifth only
        // once per slow-motion period; for example speed 8 becomes 1.6.
        if (zombiecount.slowmo_grenade_on && !slowmo_activated)
        {
            slowmo_activated = true;
            animation["run"].speed = 0.2f;
            animation["jump"].speed = 0.2f;
            animation["bite"].speed = 0.2f;
            speed_memory = agent.speed;
            angularspeed_memory = agent.angularSpeed;
            agent.speed = agent.speed * 0.2f;
            agent.angularSpeed = agent.angularSpeed * 0.2f;
        }

        // Puts back the saved agent speeds and sets every clip, death clips included, to normal
        // rate.
        if (!zombiecount.slowmo_grenade_on && slowmo_activated)
        {
            slowmo_activated = false;
            animation["run"].speed = 1f;
            animation["jump"].speed = 1f;
            animation["bite"].speed = 1f;
            animation["death_idle"].speed = 1f;
            animation["death_run"].speed = 1f;
            animation["death_jump"].speed = 1f;
            agent.speed = speed_memory;
            agent.angularSpeed = angularspeed_memory;
        }

        // A dead dog caught by an explosion turns very fast and heads for explosion_position, and
        // the usual destination update below is skipped for this case.
        if (explosion)
        {
            if (!(hitpoints > 0))
            {
                agent.angularSpeed = 3600;
                if (explosion_position)
                {
                    agent.destination = explosion_position.position;
                }
            }
        }

        // A completed mission kills this dog through the normal death path below.
        if (zombiecount.mission_complete)
        {
            hitpoints = 0;
        }

        // Runs every frame while dead: speed falls by slowdown_speed per second, and the death
        // clip matching the current run, bite or jump clip is played.
        if (hitpoints <= 0)
        {
            if (agent.speed > 0)
            {
                agent.speed = agent.speed - (slowdown_speed * Time.deltaTime);
            }
            else
            {
                // Only a speed that overshot below zero is clamped and stopped; a speed of exactly
                // zero is left as is.
                if (agent.speed < 0)
                {
                    agent.speed = 0;
                    agent.Stop();
                }
            }

            agent.updateRotation = false;
            if (animation.IsPlaying("run"))
            {
                animation.Play("death_run");
            }
            else
            {
                if (animation.IsPlaying("bite"))
                {
                    animation.Play("death_idle");
                }
                else
                {
                    if (animation.IsPlaying("jump"))
                    {
                        animation.Play("death_jump");
                    }
                }
            }

            // Started every frame while dead, but the start_dying_process guard in Despawn lets
            // only the first call do anything.
            StartCoroutine_Auto(Despawn());
        }

        agent_speed = agent.velocity.magnitude;
        // The destination follows the target each frame except for a dead dog drawn to an
        // explosion.
        if (!(explosion && hitpoints <= 0)) agent.destination = this.target.position;
        dist_to_target = Vector3.Distance(transform.position, target.position);
        dist_to_player = Vector3.Distance(transform.position, player.position);
        // Distance bands: from 2 up to 5 units the dog may jump, under 2 it bites, and from 5 on
        // it runs at speed 8 unless slowed.
        if (hitpoints > 0)
        {
            if (dist_to_target < 5 && dist_to_target >= 2)
            {
                if (!slowmo_activated)
                {
                    agent.speed = 8;
                }

                // A jump needs the run clip playing, the cooldown ready and select_attack at 0; a
                // bite in progress is turned back into a run and also spends the cooldown.
                if (animation.IsPlaying("run") && can_jump && select_attack == 0)
                {
                    animation.CrossFade("jump", 0.2f);
                    can_jump = false;
                }
                else
                {
                    if (animation.IsPlaying("bite"))
                    {
                        animation.CrossFade("run", 0.3f);
                        can_jump = false;
                    }
                    else
                    {
                        if (!animation.IsPlaying("jump") && !animation.IsPlaying("bite"))
                        {
                            animation.CrossFade("run", 0.3f);
                        }
                    }
                }
            }
            else
            {
                if (dist_to_target < 2)
                {
                    if (!animation.IsPlaying("jump"))
                    {
                        animation.CrossFade("bite", 0.2f);
                        // Speed is set to 0.1 even during slow motion; the saved speed is put back
                        // when slow motion ends.
                        agent.speed = 0.1f;
                        can_jump = false;
                    }
                }
                else
                {
                    if (!slowmo_activated)
                    {
                        agent.speed = 8;
                    }

                    animation.CrossFade("run", 0.3f);
                }
            }
        }

        // With the default 3 seconds, a dog that jumps or bites may jump again 3 seconds later,
        // with a fresh one-in-three roll for select_attack.
        if (!can_jump)
        {
            can_jump_repeat_time = can_jump_repeat_time - Time.deltaTime;
        }

        if (can_jump_repeat_time <= 0)
        {
            can_jump = true;
            select_attack = UnityEngine.Random.Range(0, 3);
            can_jump_repeat_time = can_jump_repeat_time_max;
        }

        // Any measured velocity above 20 snaps the agent speed back to 8.
        if (agent_speed > 20)
        {
            ResetSpeed();
        }

        PlaySounds();
    }

    public void PlaySounds ()
    {
        // Only within sound_play_distance of the player and while no clip plays: the first sound
        // is bark A or B at even odds, later ones are bark A or B at one in six each and the snarl
        // at four in six.
        if (dist_to_player < sound_play_distance)
        {
            if (!audio.isPlaying)
            {
                if (hitpoints > 0)
                {
                    if (!intro_bark_played)
                    {
                        intro_bark_played = true;
                        bark_select = UnityEngine.Random.Range(0, 2);
                        if (bark_select == 0)
                        {
                            audio.clip = sound_bark_A;
                        }
                        else
                        {
                            audio.clip = sound_bark_B;
                        }

                        audio.Play();
                    }
                    else
                    {
                        sound_select = UnityEngine.Random.Range(0, 6);
                        if (sound_select == 0)
                        {
                            audio.clip = sound_bark_A;
                        }
                        else
                        {
                            if (sound_select == 1)
                            {
                                audio.clip = sound_bark_B;
                            }
                            else
                            {
                                audio.clip = sound_snarl;
                            }
                        }

                        audio.Play();
                    }
                }
            }
        }

        // The death sound plays once, cutting off any bark, and does not depend on distance to the
        // player.
        if (sound_die)
        {
            if (!play_diesound_once)
            {
                if (hitpoints <= 0)
                {
                    play_diesound_once = true;
                    audio.Stop();
                    audio.clip = sound_die;
                    audio.Play();
                }
            }
        }
    }

    public void ResetSpeed ()
    {
        agent.speed = 8;
    }

    /// <summary>
    /// The body runs once per dog: it updates the shared counters at once, sends
    /// ColliderOffHeadshot after 0.4 seconds, marks is_dead after 4.9 seconds and destroys the
    /// object after 7.9 seconds.
    /// </summary>
    public IEnumerator Despawn ()
    {
        if (!start_dying_process)
        {
            start_dying_process = true;
            is_down = true;
            // count is lowered and level_kills raised exactly once, here, because later calls find
            // start_dying_process already set.
            zombiecount.count = zombiecount.count - 1;
            zombiecount.level_kills = zombiecount.level_kills + 1;
            if (die_from_melee)
            {
                zombiecount.level_meleekills = zombiecount.level_meleekills + 1;
            }

            yield return new WaitForSeconds(0.4f);
            // DontRequireReceiver means no error is raised when no component handles the message.
            BroadcastMessage("ColliderOffHeadshot", SendMessageOptions.DontRequireReceiver);
            yield return new WaitForSeconds(4.5f);
            is_dead = true;
            yield return new WaitForSeconds(3f);
            GameObject.Destroy(gameObject);
        }
    }

    /// <summary>
    /// While distracted the dog follows distracted_target and starts one countdown; otherwise a new
    /// target is picked only while target_has_bean_set is false.
    /// </summary>
    public void SetTarget ()
    {
        if (is_distracted)
        {
            if (!distracted_start_countdown)
            {
                distracted_start_countdown = true;
                StartCoroutine_Auto(DistractedCountDown());
            }

            if (distracted_target)
            {
                this.target = distracted_target;
            }
        }
        else
        {
            if (!target_has_bean_set)
            {
                // DEFEND: one roll in five sends the dog at the player, the rest at a random
                // target_area child from 0 to 7 of the defended object. For DEFEND and RESCUE, a
                // dog whose target already is the player falls through to the default chase below.
                if (zombiecount.mission_type == "DEFEND" && this.target != player)
                {
                    select_defend_or_player = UnityEngine.Random.Range(0, 5);
                    if (select_defend_or_player == 0)
                    {
                        this.target = player;
                    }
                    else
                    {
                        defend_targetarea_select = UnityEngine.Random.Range(0, 8);
                        // GameObject.Find must return the area, for a roll of 3 the child
                        // target_area_3 under selected_defend_target, or reading transform fails.
                        this.target = GameObject.Find(zombiecount.selected_defend_target + ("/target_area_" + defend_targetarea_select)).transform;
                    }

                    target_has_bean_set = true;
                }
                else
                {
                    if (zombiecount.mission_type == "RESCUE" && this.target != player)
                    {
                        // RESCUE: one roll in three sends the dog at the player, the rest at a
                        // soldier chosen below rescue_soldier_amount; a roll above 2 leaves the
                        // target unchanged.
                        select_defend_or_player = UnityEngine.Random.Range(0, 3);
                        if (select_defend_or_player == 0)
                        {
                            this.target = player;
                        }
                        else
                        {
                            defend_targetarea_select = UnityEngine.Random.Range(0, zombiecount.rescue_soldier_amount);
                            object checkSwitchExpression = defend_targetarea_select;
                            if (object.Equals(checkSwitchExpression, 0))
                            {
                                this.target = zombiecount.rescue_soldier_1;
                            }
                            else
                            {
                                if (object.Equals(checkSwitchExpression, 1))
                                {
                                    this.target = zombiecount.rescue_soldier_2;
                                }
                                else
                                {
                                    if (object.Equals(checkSwitchExpression, 2))
                                    {
                                        this.target = zombiecount.rescue_soldier_3;
                                    }
                                }
                            }
                        }

                        target_has_bean_set = true;
                    }
                    else
                    {
                        if (zombiecount.mission_type == "SNIPER")
                        {
                            // SNIPER never targets the player directly.
                            defend_targetarea_select = UnityEngine.Random.Range(0, 8);
                            this.target = GameObject.Find(zombiecount.selected_defend_target + ("/target_area_" + defend_targetarea_select)).transform;
                            target_has_bean_set = true;
                        }
                        else
                        {
                            // Within 12 units of the player the player becomes the fixed target;
                            // farther away the flank roll repeats on every call. dist_to_player
                            // comes from the last Update.
                            if (dist_to_player < 12)
                            {
                                this.target = player;
                                target_has_bean_set = true;
                            }
                            else
                            {
                                target_select = UnityEngine.Random.Range(0, target_select_ratio);
                                object checkSwitchExpression = target_select;
                                if (object.Equals(checkSwitchExpression, 0))
                                {
                                    this.target = flank_left;
                                }
                                else
                                {
                                    if (object.Equals(checkSwitchExpression, 1))
                                    {
                                        this.target = flank_right;
                                    }
                                    else
                                    {
                                        this.target = player;
                                    }
                                }

                                target_has_bean_set = false;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// After distracted_time seconds it ends the distraction and calls SetTarget at once, so the
    /// dog picks a fresh target without waiting for the next scheduled call.
    /// </summary>
    public IEnumerator DistractedCountDown ()
    {
        yield return new WaitForSeconds(distracted_time);
        is_distracted = false;
        distracted_start_countdown = false;
        target_has_bean_set = false;
        SetTarget();
    }

    /// <summary>
    /// Called once a second; raises the shared first_zombie_alert when this dog is within 40 units
    /// of its target.
    /// </summary>
    public void SecInvoke ()
    {
        if (dist_to_target < 40)
        {
            if (!zombiecount.first_zombie_alert)
            {
                zombiecount.first_zombie_alert = true;
            }
        }
    }

    public void ZombieStats ()
    {
        // Characters 7 and 8 of the object name give the type index, so names need at least nine
        // characters; for 07 the leading zero is dropped and 7 selects entry 7 of each shared
        // table, which must lie from 0 to 29.
        zombie_ID_string = transform.name.Substring(7, 2);
        if (zombie_ID_string.Substring(0, 1) == "0")
        {
            zombie_ID = UnityBuiltins.parseInt(zombie_ID_string.Substring(1));
        }
        else
        {
            zombie_ID = UnityBuiltins.parseInt(zombie_ID_string.Substring(0));
        }

        hitpoints = zombiecount.hitpoints[zombie_ID];
        attack_damage = zombiecount.damage[zombie_ID];
        xp_earn = zombiecount.xp_earn[zombie_ID];
        money_earn = zombiecount.money_earn[zombie_ID];
    }

    public void Main ()
    {
    }
}
