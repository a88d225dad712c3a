/*
 * Shows a sleep mode hint, adds a second line after three seconds and blanks the text six seconds
 * later, nine seconds after the scene starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SleepStartText : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        ((TextMesh)GetComponent(typeof(TextMesh))).text = "Play Sleepmode to help you sleep.";
        yield return new WaitForSeconds(3);
        ((TextMesh)GetComponent(typeof(TextMesh))).text =
            "Play Sleepmode to help you sleep. \n           It really works!!";
        yield return new WaitForSeconds(6);
        ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
    }
}
