/*
 * Moves this object 0.05 units toward negative x every frame, unscaled by frame time, and requests
 * its destruction ten seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class DriftLeftFastest : MonoBehaviour
{
    public DriftLeftFastest()
    {
    }

    public virtual void Update()
    {
        Vector3 position = this.transform.position;
        position.x = position.x - 0.05f;
        this.transform.position = position;
        Destroy(this.gameObject, 10f);
    }

    public virtual void Main() { }
}
