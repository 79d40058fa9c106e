/*
 * Once GameManager.firstdest turns true, gives TargetPart a heavy Rigidbody, pushes it away from
 * this object with an explosion force and spawns a dieEffect copy that is destroyed after 1.4
 * seconds.
 */
using UnityEngine;
using System;

public class explode : MonoBehaviour
{
  public GameObject TargetPart;
  public GameObject  dieEffect; 
  public bool  firstdest1;
  [NonSerialized]
  public static  float radius = 100;
  [NonSerialized]
  public static  float power = 50;
  
  public virtual void Start ()
  {
    // These statics are shared by every instance, so each Start resets them for all of them.
    power = 100;
    radius = 10;
    firstdest1 = false;
  }
  
  public virtual void Update ()
  {
    bool  x = true;
    if (GameManager.firstdest == x && firstdest1 == false)
      {
        partsdestroy();
      }
  }
  
  public virtual void partsdestroy ()
  {
    TargetPart.AddComponent<Rigidbody>();
    TargetPart.GetComponent<Rigidbody>().mass= 1000;
    TargetPart.GetComponent<Rigidbody>().AddExplosionForce(power, transform.position, radius, 1.0f);
    var t = (GameObject)GameObject.Instantiate(dieEffect, transform.position, transform.rotation);
    Destroy(t, 1.4f);
    // Stops Update from repeating the burst on later frames.
    firstdest1 = true;
  }
}
