/*
 * Plays all game audio through this object's AudioSource by polling static request flags each
 * frame and clearing each flag after acting on it. The looping snore clip starts at Start and
 * again whenever reSnore is set. Click, pass and theme sounds use PlayOneShot, which layers over
 * the loop. A fail plays its sound and then pauses the source after 1.8 seconds, which stops the
 * snore until reSnore restarts it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlaySounds : MonoBehaviour
{
    public AudioClip SoundSuperClick;

    public AudioClip SoundClick;

    public AudioClip SoundFail;

    public AudioClip SoundPass;

    public AudioClip SoundSnore;

    public AudioClip SoundTheme;

    [NonSerialized]
    public static bool reSnore;

    [NonSerialized]
    public static bool Clicked;

    public PlaySounds()
    {
    }

    static PlaySounds()
    {
    }

    public virtual void Start()
    {
        this.StartBreathing();
    }

    public virtual void StartBreathing()
    {
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().clip = this.SoundSnore;
        GetComponent<AudioSource>().Play();
    }

    public virtual IEnumerator PauseAudio()
    {
        // Runs in scaled time, so the pause is delayed for as long as timeScale stays at 0.
        yield return new WaitForSeconds(1.8f);
        GetComponent<AudioSource>().Pause();
    }

    public virtual void Update()
    {
        if (MasterSpawnScript.SoundClickToggle)
        {
            GetComponent<AudioSource>().PlayOneShot(this.SoundClick);
            MasterSpawnScript.SoundClickToggle = false;
        }
        if (MasterSpawnScript.SoundFailToggle)
        {
            GetComponent<AudioSource>().PlayOneShot(this.SoundFail);
            GetComponent<AudioSource>().clip = this.SoundSnore;
            StartCoroutine_Auto(this.PauseAudio());
            MasterSpawnScript.SoundFailToggle = false;
        }
        if (MasterSpawnScript.SoundThemeToggle)
        {
            MonoBehaviour.print("play theme 1");
            GetComponent<AudioSource>().PlayOneShot(this.SoundTheme);
            MasterSpawnScript.SoundThemeToggle = false;
        }
        if (MasterSpawnScript.SoundPassToggle)
        {
            GetComponent<AudioSource>().PlayOneShot(this.SoundPass);
            MasterSpawnScript.SoundPassToggle = false;
        }
        if (PlaySounds.reSnore)
        {
            this.StartBreathing();
            PlaySounds.reSnore = false;
        }
        // Clicked lets scripts outside the round logic, such as ShareScript, request the click
        // sound.
        if (PlaySounds.Clicked)
        {
            GetComponent<AudioSource>().PlayOneShot(this.SoundClick);
            PlaySounds.Clicked = false;
        }
    }

    public virtual void Main() { }
}
