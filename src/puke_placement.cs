/*
 * Component with no fields, whose only method Main is empty.
 */
using UnityEngine;
using System;

[Serializable]
public class puke_placement : MonoBehaviour
{
    public void Main ()
    {
    }
}
