/*
 * Quit button: plays the click sound, then after half a second exits the application.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Quit : MonoBehaviour
{
    public virtual IEnumerator OnMouseUp()
    {
        PlaySounds.Clicked = true;
        yield return new WaitForSeconds(0.5f);
        Application.Quit();
    }
}
