/*
 * After a quarter second, moves buttons_panel to x -1400 if Stuff.is_levelup is set; otherwise it
 * leaves the panel untouched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LevelUp_hideButtonPanel : MonoBehaviour
{
    public GameObject buttons_panel;
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(0.25f);
        if (Stuff.is_levelup) buttons_panel.transform.localPosition = new Vector3(-1400, 0, 0);
    }

    public virtual void Main()
    {
    }
}
