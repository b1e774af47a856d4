/*
 * Empty component whose only method, Main, has no body.
 */
using UnityEngine;
using System;

namespace copyright
{
    [Serializable]
    public class txt : MonoBehaviour
    {
        public void Main ()
        {
        }
    }
}
