/*
 * Spawns a try-again object at this object's position and rotation whenever either mode raises its
 * tryAgainButton flag, clearing the flag so one object appears per raise.
 */
using System;
using UnityEngine;

[Serializable]
public class TryAgainButton : MonoBehaviour
{
    public GameObject tryAgainObject;

    public virtual void Update()
    {
        if (MasterSpawnScript.tryAgainButton)
        {
            Instantiate(tryAgainObject, transform.position, transform.rotation);
            MasterSpawnScript.tryAgainButton = false;
        }

        if (MasterSleepMode.tryAgainButton)
        {
            Instantiate(tryAgainObject, transform.position, transform.rotation);
            MasterSleepMode.tryAgainButton = false;
        }
    }
}
