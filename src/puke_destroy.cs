/*
 * Component with no fields and only an empty Main method.
 */
using UnityEngine;
using System;

[Serializable]
public class puke_destroy : MonoBehaviour
{
    public void Main ()
    {
    }
}
