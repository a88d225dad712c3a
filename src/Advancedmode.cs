/*
 * Menu button that, after a click sound and half-second wait, unpauses spawning and loads the
 * advanced mode scene.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Advancedmode : MonoBehaviour
{
    public virtual IEnumerator OnMouseUp()
    {
        PlaySounds.Clicked = true;
        yield return new WaitForSeconds(0.5f);
        MasterSpawnScript.failPause = false;
        Application.LoadLevel("advancedmode");
    }
}
