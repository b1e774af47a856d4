/*
 * Component holding four public floats named for a fire position and size; Main is empty.
 */
using UnityEngine;
using System;

[Serializable]
public class init_info : MonoBehaviour
{
    public float fire_x_pos;
    public float fire_y_pos;
    public float fire_x_size;
    public float fire_y_size;

    public void Main ()
    {
    }
}
