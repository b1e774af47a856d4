/*
 * Hides the offer panel by moving it to local y 1900 and clears Stuff.tapjoy_award on click.
 */
using System;
using UnityEngine;

[Serializable]
public class close_tapjoypanel : MonoBehaviour
{
    public GameObject tapjoy_panel;
    public void OnClick()
    {
        int ypos = 1900;
        Vector3 pos = tapjoy_panel.transform.localPosition;
        pos.y = ypos;
        tapjoy_panel.transform.localPosition = pos;
        Stuff.tapjoy_award = 0;
    }
}
