/*
 * Orbits this object around the world origin's vertical axis, about 20 degrees per second.
 */
using System;
using UnityEngine;
[Serializable]
public class FanRotator : MonoBehaviour
{
    public GameObject topfan;

    public virtual void Update()
    {
        transform.RotateAround(Vector3.zero, Vector3.up, 20 * Time.deltaTime);
    }

}
