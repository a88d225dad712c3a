/*
 * Moves this object 0.022 units toward negative x every frame, unscaled by frame time, and
 * requests its destruction ten seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class DriftLeftSlow : MonoBehaviour
{
    public DriftLeftSlow()
    {
    }

    public virtual void Update()
    {
        Vector3 position = this.transform.position;
        position.x = position.x - 0.022f;
        this.transform.position = position;
        Destroy(this.gameObject, 10f);
    }

    public virtual void Main() { }
}
