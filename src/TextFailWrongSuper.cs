/*
 * Shows "Oops!" only while the main game's gameOver is set; failTextGo clears that flag, blanks
 * the text and is consumed here.
 */
using System;
using UnityEngine;

[Serializable]
public class TextFailWrongSuper : MonoBehaviour
{
    public virtual void Update()
    {
        if (MasterSpawnScript.gameOver) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Oops!";
        else ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;

        if (TryAgainScript.failTextGo)
        {
            MasterSpawnScript.gameOver = false;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
            TryAgainScript.failTextGo = false;
        }
    }
}
