/*
 * Shows "Correct!" while the main game's roundPass is set; ContinueScript.passTextGo clears
 * roundPass, blanks the text and is consumed here.
 */
using System;
using UnityEngine;

[Serializable]
public class TextWellDone : MonoBehaviour
{
    public virtual void Update()
    {
        if (MasterSpawnScript.roundPass) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Correct!";
        else ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;

        if (ContinueScript.passTextGo)
        {
            MasterSpawnScript.roundPass = false;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
            ContinueScript.passTextGo = false;
        }
    }
}
