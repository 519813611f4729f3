/*
 * On Start, takes a random whole-degree rotation from 0 to 179 on each axis and destroys its
 * GameObject 14 seconds later.
 */
using System;
using UnityEngine;

[System.Serializable]
public class bonuxy : UnityEngine.MonoBehaviour
{
  public bonuxy()
  {
  }

  public virtual void Start()
  {
    transform.rotation = Quaternion.Euler(UnityEngine.Random.Range(0, 180), UnityEngine.Random.Range(0, 180), UnityEngine.Random.Range(0, 180));
    UnityEngine.Object.Destroy(gameObject, 14);
  }

  public virtual void Main()
  {
  }
}
