using System;
using UnityEngine;

[System.Serializable]
public class bonuxy : UnityEngine.MonoBehaviour
{
  public bonuxy()
  {
  }

  /// <summary>
  /// Int Range leaves out the max, so each axis gets 0..179 whole degrees.
  /// </summary>
  public virtual void Start()
  {
    ((Component) this).transform.rotation = Quaternion.Euler((float) UnityEngine.Random.Range(0, 180), (float) UnityEngine.Random.Range(0, 180), (float) UnityEngine.Random.Range(0, 180));
    // The pickup removes itself 14 s after spawning.
    UnityEngine.Object.Destroy((UnityEngine.Object) ((Component) this).gameObject, (float) 14);
  }

  public virtual void Main()
  {
  }
}
