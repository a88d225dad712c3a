/*
 * Plays the sleeping boy's animations: idle breathing from the start, a wake clip when
 * MasterSleepMode.AnimFailToggle is raised, and a sleep clip followed by idle when
 * TryAgainScript.AnimSleepToggle is raised.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SleepBoyAnim : MonoBehaviour
{
    public string idle;

    public string wake;

    public string sleep;

    public SleepBoyAnim()
    {
        idle = "idle";
        wake = "wake";
        sleep = "sleep";
    }

    public virtual void Start()
    {
        Breathing();
    }

    public virtual void Breathing()
    {
        GetComponent<Animation>().Play(idle);
    }

    public virtual IEnumerator SleepThenBreathe()
    {
        GetComponent<Animation>().Play(sleep);
        // The sleep clip runs for 2.1 seconds before idle takes over.
        yield return new WaitForSeconds(2.1f);
        GetComponent<Animation>().Play(idle);
    }

    public virtual void Update()
    {
        if (MasterSleepMode.AnimFailToggle) GetComponent<Animation>().Play(wake);
        // Cleared every frame whether or not it was set, so the wake clip starts once per raise.
        MasterSleepMode.AnimFailToggle = false;

        if (TryAgainScript.AnimSleepToggle)
        {
            StartCoroutine(SleepThenBreathe());
            TryAgainScript.AnimSleepToggle = false;
        }
    }
}
