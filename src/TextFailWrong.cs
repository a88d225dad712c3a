/*
 * Shows "Oops!" while either mode's gameOver is set, resetting to blank at the start of each
 * frame; failTextGo clears only the main game's gameOver, blanks the text and is consumed here.
 */
using System;
using UnityEngine;

[Serializable]
public class TextFailWrong : MonoBehaviour
{
    public virtual void Update()
    {
        ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
        if (MasterSpawnScript.gameOver) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Oops!";
        if (MasterSleepMode.gameOver) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Oops!";
        if (TryAgainScript.failTextGo)
        {
            MasterSpawnScript.gameOver = false;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
            TryAgainScript.failTextGo = false;
        }
    }
}
