/*
 * Closes the level-up popup by clearing Stuff.is_levelup. At levels 10 and 17 it also sets an
 * equip slot and spawns a star animation at a map location a quarter second later. At level 4 it
 * hides an unlock note and moves a panel to z -20.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LevelUp_closepanel : MonoBehaviour
{
    public GameObject staranim_prefab;
    public GameObject location_5;
    public GameObject location_6;
    public Transform everyplay_panel;
    public GameObject everyplay_unlocknote;
    public virtual void OnClick()
    {
        Stuff.is_levelup = false;
        // The zero check makes each unlock happen once, since the slot is then set to 55.
        if (Stuff.player_level == 10 && Stuff.equip[58] == 0)
        {
            Stuff.equip[58] = 55;
            StartCoroutine_Auto(PlayMapStarAnim(location_5));
        }

        if (Stuff.player_level == 17 && Stuff.equip[59] == 0)
        {
            Stuff.equip[59] = 55;
            StartCoroutine_Auto(PlayMapStarAnim(location_6));
        }

        if (Stuff.player_level == 4)
        {
            everyplay_unlocknote.SetActive(false);
            everyplay_panel.localPosition = new Vector3(0, 0, -20);
        }
    }

    public virtual System.Collections.IEnumerator PlayMapStarAnim(GameObject where)
    {
        yield return new WaitForSeconds(0.25f);
        UnityEngine.Object.Instantiate(staranim_prefab, where.transform.position, where.transform.rotation);
    }

    public virtual void Main()
    {
    }
}
