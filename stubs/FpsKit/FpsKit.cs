// Stand-in for the FPS kit the game builds on: guns, the weapon holder, player health, death
// effects, the input manager and its input items, the character motor, and the effects wizard's
// data. Data members as the game's scripts use them, plus the work they imply.
using System.Collections;
using UnityEngine;

/// <summary>
/// Fires while its Fire1 input is held: a ray along the weapon camera's forward, up to range,
/// sends ApplyDamage {damage, false} to what it hits. Reloads from clips when the clip is empty or Reload is held. A melee weapon swings
/// instead: hitBox is raised for one fireRate, and its HitBoxes deal the damage.
/// </summary>
public class GunScript : MonoBehaviour
{
	public float damage = 10f, range = 100f, fireRate = 0.5f, reloadTime = 1f;
	public float maxSpread, standardSpread, aimSpread;
	public int ammoLeft, ammoPerClip, clips;
	public bool shellEjection = true;
	public bool melee;
	public bool hitBox;
	public bool reloading;
	float m_nextFire;
	InputItem m_fire, m_reload;

	public virtual void Update()
	{
		if (m_fire == null) m_fire = Item("Fire1");
		if (m_reload == null) m_reload = Item("Reload");
		if (hitBox && Time.time >= m_nextFire) hitBox = false;
		if (reloading) return;
		if (!melee && (ammoLeft <= 0 && clips > 0 || m_reload != null && m_reload.got && ammoLeft < ammoPerClip && clips > 0))
		{
			StartCoroutine(Reload());
			return;
		}
		if (m_fire == null || !m_fire.got || Time.time < m_nextFire) return;
		m_nextFire = Time.time + fireRate;
		if (melee) { hitBox = true; return; }
		if (ammoLeft <= 0) return;
		ammoLeft--;
		RaycastHit hit;
		Transform aim = transform.root.Find("Weapon Camera") ?? transform;
		if (Physics.Raycast(aim.position, aim.forward, out hit, range))
			hit.collider.SendMessage("ApplyDamage", new object[] { damage, false }, SendMessageOptions.DontRequireReceiver);
	}

	IEnumerator Reload()
	{
		reloading = true;
		yield return new WaitForSeconds(reloadTime);
		int take = Mathf.Min(ammoPerClip - ammoLeft, clips);
		clips -= take;
		ammoLeft += take;
		reloading = false;
	}

	static InputItem Item(string key)
	{
		GameObject go = GameObject.Find("Manager/InputManager/" + key);
		return go ? (InputItem)go.GetComponent(typeof(InputItem)) : null;
	}
}

/// <summary>Holds the player's two weapons and shows the selected one.</summary>
public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weapons = new GameObject[2];
	public int selectedWeapon;
	public GunScript gun_script1, gun_script2;

	public virtual void Start() { SelectWeapon(selectedWeapon); }

	/// <summary>Activates weapon index (hiding the other) and sends it SelectWeapon.</summary>
	public void SelectWeapon(int index)
	{
		selectedWeapon = index;
		for (int i = 0; i < weapons.Length; i++)
			if (weapons[i] && weapons[i] != weapons[index]) weapons[i].SetActive(false);
		if (!weapons[index]) return;
		weapons[index].SetActive(true);
		weapons[index].SendMessage("SelectWeapon", SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>Takes ApplyDamagetoPlayer {damage, ...}; at 0 health the player is dead until Revive.</summary>
public class PlayerHealth : MonoBehaviour
{
	public float maxHealth = 100f;
	public float health = 100f;
	public bool dead;

	public void ApplyDamagetoPlayer(object[] damage)
	{
		if (dead) return;
		health -= System.Convert.ToSingle(damage[0]);
		if (health > 0f) return;
		health = 0f;
		dead = true;
		BroadcastMessage("Die", SendMessageOptions.DontRequireReceiver);
	}

	public void Revive()
	{
		health = maxHealth;
		dead = false;
	}

	public void UnFreeze() { }
}

/// <summary>The death camera: dead while the player lies dead.</summary>
public class DeathEffects : MonoBehaviour
{
	public bool dead;
	public void Die() { dead = true; }
}

public class EffectsManager : MonoBehaviour
{
}

public enum wizardScripts { UseEffects, UsePenetration }

/// <summary>A button's state for this frame, written by its Key.</summary>
public class InputItem : MonoBehaviour
{
	public bool got, down, up;
}

/// <summary>The input manager on Manager/InputManager: updates every Key below it each frame.</summary>
public class InputManager : MonoBehaviour
{
	public virtual void Update()
	{
		foreach (Component key in GetComponentsInChildren(typeof(Key))) ((Key)key).UpdateInput();
	}
}

[System.Serializable]
public class CharacterMotorMovement
{
	public float maxForwardSpeed = 4.5f, maxSidewaysSpeed = 4.5f, maxBackwardsSpeed = 4.5f;
}

public class CharacterMotor : MonoBehaviour
{
	public CharacterMotorMovement movement = new CharacterMotorMovement();
}

/// <summary>An on-screen marker over its object.</summary>
public class Waypoint : MonoBehaviour
{
	public enum Display { NOT, Visible, InvisibleFacing, AlwaysOn }
	public Display DisplayStyle = Display.Visible;
}
