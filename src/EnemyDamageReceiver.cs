using System;
using UnityEngine;

[Serializable]
public class EnemyDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100f;

	public Transform deathEffect;

	public float effectDelay;

	private GameObject[] gos;

	[HideInInspector]
	public GameObject playerObject;

	public bool useHitEffect = true;

	public Zombie_Count zombie_count;

	public Zombie_Brain zombie_brain;

	public Zombie_Dog_Brain zombie_brain_dog;

	public bool is_head;

	public bool is_dog;

	public ImpactReceiver_zombie zombie_impactReceiver;

	public Vector3 dir;

	public Transform player_location;

	public bool from_melee_weapon;

	public BoxCollider capcollider;

	public virtual void Awake()
	{
		// Every hit zone of one enemy pushes the same body, because the impact receiver is taken
		// from the root.
		zombie_impactReceiver = ((Component)((Component)this).transform.root).GetComponent(typeof(ImpactReceiver_zombie)) as ImpactReceiver_zombie;
		// A scene object named Player must exist, or this line throws.
		player_location = GameObject.Find("Player").transform;
		if ((bool)((BoxCollider)((Component)this).GetComponent(typeof(BoxCollider)) as BoxCollider))
		{
			capcollider = ((Component)this).GetComponent(typeof(BoxCollider)) as BoxCollider;
		}
		if ((bool)GameObject.Find("_SuperSpawner"))
		{
			zombie_count = (Zombie_Count)GameObject.Find("_SuperSpawner").GetComponent(typeof(Zombie_Count));
		}
	}

	public virtual void Start()
	{
		// Characters 10 to 12 of the root name pick dog or zombie; a root name shorter than 13
		// characters makes Substring throw.
		if (((Component)((Component)this).transform.root).name.Substring(10, 3) == "dog")
		{
			is_dog = true;
			zombie_brain_dog = ((Component)((Component)this).transform.root).GetComponent(typeof(Zombie_Dog_Brain)) as Zombie_Dog_Brain;
		}
		else
		{
			zombie_brain = ((Component)((Component)this).transform.root).GetComponent(typeof(Zombie_Brain)) as Zombie_Brain;
		}
	}

	/// <summary>
	/// Arr[0] must be a boxed float. Arr[1] as boxed true marks a melee hit; any other value counts
	/// as ranged.
	/// </summary>
	public virtual void ApplyDamage(object[] Arr)
	{
        if (true.Equals(Arr[1]))
        {
            from_melee_weapon = true;
        }
        else
        {
            from_melee_weapon = false;
        }
        float num = default(float);
		num = (float)Arr[0];
		// Head zones are tested before the dog flag and always use zombie_brain; they take half
		// damage, so 40 becomes 20.
		if ((bool)is_head)
		{
			zombie_brain.hitpoints -= num * 0.5f;
			zombie_brain.is_headshot = true;
			// The melee kill flag is set only when this hit was melee and hitpoints end at zero or
			// below.
			if (!((zombie_brain.hitpoints > 0) | !(bool)from_melee_weapon))
			{
				zombie_brain.die_from_melee = true;
			}
		}
		else if ((bool)is_dog)
		{
			zombie_brain_dog.hitpoints -= num;
			if (!((zombie_brain_dog.hitpoints > 0) | !(bool)from_melee_weapon))
			{
				zombie_brain_dog.die_from_melee = true;
			}
		}
		else
		{
			zombie_brain.hitpoints -= num;
			zombie_brain.is_headshot = false;
			if (!((zombie_brain.hitpoints > 0) | !(bool)from_melee_weapon))
			{
				zombie_brain.die_from_melee = true;
			}
		}
		dir = ((Component)this).transform.root.position - player_location.position;
		if ((bool)is_dog)
		{
			if ((bool)from_melee_weapon)
			{
				zombie_impactReceiver.force = 0.03f * num;
			}
			else
            {
				zombie_impactReceiver.force = 0.1f * num;
			}
		}
		else if ((bool)from_melee_weapon)
		{
			// Knockback uses the unhalved damage divided by weight, so weight must be nonzero. At
			// weight 2, 50 damage pushes with 0.75 from melee and 2.5 from range.
			zombie_impactReceiver.force = 0.03f * (num / zombie_brain.weight);
		}
		else
		{
			zombie_impactReceiver.force = 0.1f * (num / zombie_brain.weight);
		}
		zombie_impactReceiver.AddImpactZombie(dir);
	}

	public virtual void ExplosionSource(object[] ExplodeArray)
	{
		float num = default(float);
		Transform explosion_position = null;
		num = (float)ExplodeArray[0];
		explosion_position = (Transform)ExplodeArray[1];
		// Only blasts above 200 flag the explosion and push the body; weaker blasts only deal
		// damage.
		if (!(num <= 200f))
		{
			if ((bool)is_dog)
			{
				zombie_brain_dog.explosion = true;
				zombie_brain_dog.explosion_position = explosion_position;
				dir = ((Component)this).transform.root.position - explosion_position.position;
				zombie_impactReceiver.force = 0.1f * num;
			}
			else
			{
				zombie_brain.explosion = true;
				zombie_brain.explosion_position = explosion_position;
				dir = ((Component)this).transform.root.position - explosion_position.position;
				zombie_impactReceiver.force = 0.1f * (num / zombie_brain.weight);
			}
			zombie_impactReceiver.AddImpactZombie(dir);
		}
		// Every zone takes full blast damage, and the headshot flag is cleared.
		if ((bool)is_dog)
		{
			zombie_brain_dog.hitpoints -= num;
			return;
		}
		zombie_brain.hitpoints -= num;
		zombie_brain.is_headshot = false;
	}

	public virtual void Detonate()
	{
		if ((bool)deathEffect)
		{
			UnityEngine.Object.Instantiate(deathEffect, ((Component)this).transform.position, ((Component)this).transform.rotation);
		}
		// The emitter is stopped and detached so its live particles outlast the root destroyed
		// below.
		ParticleEmitter component = (ParticleEmitter)((Component)this).GetComponentInChildren(typeof(ParticleEmitter));
		if ((bool)component)
		{
			component.emit = false;
			((Component)component).transform.parent = null;
		}
		UnityEngine.Object.Destroy(((Component)((Component)this).transform.root).gameObject);
	}

	public virtual void ColliderOff()
	{
		// Head zones keep their collider here; ColliderOffHeadshot disables it regardless.
		if (!is_head && (bool)capcollider)
		{
			((Collider)capcollider).enabled = false;
		}
	}

	public virtual void ColliderOn()
    {
        if ((bool)capcollider)
        {
            ((Collider)capcollider).enabled = true;
        }
    }

	public virtual void ColliderOffHeadshot()
    {
        if ((bool)capcollider)
        {
            ((Collider)capcollider).enabled = false;
        }
    }

	public virtual void Main()
	{
	}
}
