/*
 * Share button that, after a click sound and a short wait, opens a sharing page in the browser
 * with @params as its query string, and destroys itself when TryAgainScript raises shareFade.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ShareScript3 : MonoBehaviour
{
    public string @params;

    public ShareScript3()
    {
        @params = "s=100";
    }

    public virtual IEnumerator OnMouseUp()
    {
        PlaySounds.Clicked = true;
        yield return new WaitForSeconds(0.2f);
        Application.OpenURL("http://www.facebook.com/sharer.php?" + @params);
    }

    public virtual void Update()
    {
        if (TryAgainScript.shareFade)
        {
            Object.Destroy(gameObject);
            TryAgainScript.shareFade = false;
        }
    }

    public virtual void Main()
    {
        @params += "&p[title]=Sheep Sleep";
        @params += "&p[url]=http://www.games-studio.example/Studio/Games/Sheep%20Sleep/Code/SheepSleep.php";
        @params += "&p[images][0]=http://www.games-studio.example/Public/SheepSleep.jpg";
        @params += "&p[summary]=I just played Sheep Sleep SleepMode to help me get to sleep!";
    }
}
