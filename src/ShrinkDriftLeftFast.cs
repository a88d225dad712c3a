/*
 * Shrinks this object once at Start, then moves it 0.035 units toward negative x each frame and
 * requests its destruction ten seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class ShrinkDriftLeftFast : MonoBehaviour
{
    public ShrinkDriftLeftFast()
    {
    }

    /// <summary>
    /// Subtracts sheepScale from every axis, e.g. a scale of 1 with sheepScale 0.21 becomes 0.79.
    /// </summary>
    public virtual void Start()
    {
        this.transform.localScale = this.transform.localScale - new Vector3(MasterSpawnScript.sheepScale, MasterSpawnScript.sheepScale, MasterSpawnScript.sheepScale);
    }

    public virtual void Update()
    {
        Vector3 position = this.transform.position;
        position.x = position.x - 0.035f;
        this.transform.position = position;
        Destroy(this.gameObject, 10f);
    }

    public virtual void Main() { }
}
