/*
 * Lights this lamp at intensity 3 while the main game is over and darkens it otherwise; a
 * try-again signal clears gameOver and consumes the failTextGo flag.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLightScript : MonoBehaviour
{
    public virtual void Update()
    {
        if (MasterSpawnScript.gameOver) ((Light)GetComponent(typeof(Light))).intensity = 3;
        else ((Light)GetComponent(typeof(Light))).intensity = 0;
        if (TryAgainScript.failTextGo)
        {
            MasterSpawnScript.gameOver = false;
            ((Light)GetComponent(typeof(Light))).intensity = 0;
            TryAgainScript.failTextGo = false;
        }
    }
}
