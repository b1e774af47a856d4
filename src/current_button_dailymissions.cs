/*
 * Only raises the switched_button flag; this click leaves current_button unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_dailymissions : MonoBehaviour
{
    public void OnClick()
    {
        Stuff.switched_button = true;
    }
}
