/*
 * Audio player for sleep mode: a looping snore starts at once, and each frame Update checks static
 * toggles set by other scripts, plays the matching clip and clears the toggle so each request
 * plays once. PlayOneShot layers click, pass and fail sounds over the loop without replacing its
 * clip.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SleepPlaySounds : MonoBehaviour
{
    public AudioClip SoundClick;

    public AudioClip SoundFail;

    public AudioClip SoundPass;

    public AudioClip SoundSnore;

    [NonSerialized]
    public static bool reSnore;

    [NonSerialized]
    public static bool Clicked;

    public virtual void Start()
    {
        StartBreathing();
    }

    public virtual void StartBreathing()
    {
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().clip = SoundSnore;
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// The fail sound plays over the loop, then after two seconds the source pauses, silencing the
    /// snore until reSnore restarts it through StartBreathing.
    /// </summary>
    public virtual IEnumerator PlayFailSound()
    {
        GetComponent<AudioSource>().PlayOneShot(SoundFail);
        GetComponent<AudioSource>().clip = SoundSnore;
        yield return new WaitForSeconds(2);
        GetComponent<AudioSource>().Pause();
    }

    public virtual void Update()
    {
        if (MasterSleepMode.SoundClickToggle)
        {
            GetComponent<AudioSource>().PlayOneShot(SoundClick);
            MasterSleepMode.SoundClickToggle = false;
        }

        if (MasterSleepMode.SoundFailToggle)
        {
            StartCoroutine(PlayFailSound());
            MasterSleepMode.SoundFailToggle = false;
        }

        if (MasterSleepMode.SoundPassToggle)
        {
            GetComponent<AudioSource>().PlayOneShot(SoundPass);
            MasterSleepMode.SoundPassToggle = false;
        }

        if (reSnore)
        {
            StartBreathing();
            reSnore = false;
        }

        if (Clicked)
        {
            GetComponent<AudioSource>().PlayOneShot(SoundClick);
            Clicked = false;
        }
    }
}
