/*
 * Main game start button: after a click sound and half-second wait it unpauses spawning, enables
 * click counting, zeroes the sheep total, resets to wave 1, marks the main game active and loads
 * its scene.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Start : MonoBehaviour
{
    public virtual IEnumerator OnMouseUp()
    {
        PlaySounds.Clicked = true;
        yield return new WaitForSeconds(0.5f);
        MasterSpawnScript.failPause = false;
        MasterSpawnScript.clickGuard = false;
        MasterSpawnScript.totalSheepNumber = 0;
        MasterSpawnScript.waveNumber = 1;
        MasterSpawnScript.mainGame = true;
        Application.LoadLevel("sleepysheep");
    }
}
