/*
 * Sleep mode button: after a click sound and half-second wait it resets clickGuard, the sheep
 * total and the wave, marks the main game inactive and loads the sleep mode scene.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Sleepmode : MonoBehaviour
{
    public virtual IEnumerator OnMouseUp()
    {
        PlaySounds.Clicked = true;
        yield return new WaitForSeconds(0.5f);
        MasterSleepMode.clickGuard = false;
        MasterSleepMode.totalSheepNumber = 0;
        MasterSleepMode.waveNumber = 1;
        MasterSpawnScript.mainGame = false;
        Application.LoadLevel("sleepmode");
    }
}
