/*
 * Tutorial button: a click unpauses spawning, hides the start text, enables click counting and
 * removes the button itself.
 */
using System;
using UnityEngine;

[Serializable]
public class StartButton : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        MasterSpawnScript.failPause = false;
        StartTextScript.StartTextButton = false;
        MasterSpawnScript.clickGuard = false;
        global::UnityEngine.Object.Destroy(gameObject);
    }
}
