/*
 * Handles a click on a spawned share object: it asks PlaySounds for the click sound, waits 0.2
 * seconds, then opens a fixed web page in the browser. The object destroys itself when
 * TryAgainScript raises shareFade, and it clears that flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShareScript : MonoBehaviour
{
    public string @params;

    public ShareScript()
    {
        this.@params = "s=100";
    }

    public virtual IEnumerator OnMouseUp()
    {
        PlaySounds.Clicked = true;
        // Unity runs an IEnumerator OnMouseUp as a coroutine, so this wait is in scaled time.
        yield return new WaitForSeconds(0.2f);
        Application.OpenURL("https://social.example/pages/Sheep-Sleep");
    }

    public virtual void Update()
    {
        if (TryAgainScript.shareFade)
        {
            Destroy(this.gameObject);
            TryAgainScript.shareFade = false;
        }
    }

    public virtual void Main()
    {
        this.@params += "&p[title]=Sheep Sleep";
        this.@params += "&p[url]=http://www.games.example/Games/Sheep%20Sleep/Code/SheepSleep.php";
        this.@params += "&p[images][0]=http://www.games.example/Public/SheepSleep.jpg";
        this.@params += "&p[summary]=I just counted ";
    }
}
