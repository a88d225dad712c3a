/*
 * Spawns a share object at this object's position and rotation when MasterSpawnScript or
 * MasterSleepMode raises its shareButton flag. It uses shareObject or shareObject3 depending on
 * the source, and clears the flag so that one object appears per request.
 */
using System;
using UnityEngine;

[Serializable]
public class ShareButton : MonoBehaviour
{
    public GameObject shareObject;

    public GameObject shareObject2;

    public GameObject shareObject3;

    public ShareButton()
    {
    }

    public virtual void Update()
    {
        if (MasterSpawnScript.shareButton)
        {
            Instantiate(shareObject, this.transform.position, this.transform.rotation);
            MasterSpawnScript.shareButton = false;
        }
        if (MasterSleepMode.shareButton)
        {
            Instantiate(shareObject3, this.transform.position, this.transform.rotation);
            MasterSleepMode.shareButton = false;
        }
    }

    public virtual void Main() { }
}
