/*
 * Shows how many sheep were counted while either game mode's failChecker is set, and a blank text
 * when neither is; sleep mode's message wins when both are set. A raised TryAgainScript.failTextGo
 * clears both gameOver flags, blanks the text and consumes the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class TextFail : MonoBehaviour
{
    public virtual void Update()
    {
        if (MasterSpawnScript.failChecker)
            ((TextMesh)GetComponent(typeof(TextMesh))).text =
                "You counted " + MasterSpawnScript.totalSheepNumber + " sheep!";
        if (MasterSleepMode.failChecker)
            ((TextMesh)GetComponent(typeof(TextMesh))).text =
                "You counted " + MasterSleepMode.totalSheepNumber + " sheep!";
        if (!MasterSleepMode.failChecker && !MasterSpawnScript.failChecker)
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
        if (TryAgainScript.failTextGo)
        {
            MasterSpawnScript.gameOver = false;
            MasterSleepMode.gameOver = false;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
            TryAgainScript.failTextGo = false;
        }
    }
}
