/*
 * Clicking passes this GameObject's name to loadout_script.UnlockSlot.
 */
using System;
using UnityEngine;

[Serializable]
public class Loadout_UnlockSlot : MonoBehaviour
{
    public loadout_switch_inventory_ZO loadout_script;
    public virtual void OnClick()
    {
        loadout_script.UnlockSlot(name);
    }

    public virtual void Main()
    {
    }
}
