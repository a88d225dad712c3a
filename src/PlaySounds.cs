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
        ((AudioSource)GetComponent<AudioSource>()).loop = true;
        ((AudioSource)GetComponent<AudioSource>()).clip = this.SoundSnore;
        ((AudioSource)GetComponent<AudioSource>()).Play();
    }

    /// <summary>
    /// The fail clip plays first; the looping snore is paused after 1.8 s.
    /// </summary>
    public virtual IEnumerator PauseAudio()
    {
        yield return new WaitForSeconds(1.8f);
        ((AudioSource)GetComponent<AudioSource>()).Pause();
    }

    /// <summary>
    /// Each flag plays its clip once and is then cleared, so a flag raised for a single frame gives
    /// exactly one sound.
    /// </summary>
    public virtual void Update()
    {
        if (MasterSpawnScript.SoundClickToggle)
        {
            ((AudioSource)GetComponent<AudioSource>()).PlayOneShot(this.SoundClick);
            MasterSpawnScript.SoundClickToggle = false;
        }
        if (MasterSpawnScript.SoundFailToggle)
        {
            ((AudioSource)GetComponent<AudioSource>()).PlayOneShot(this.SoundFail);
            ((AudioSource)GetComponent<AudioSource>()).clip = this.SoundSnore;
            StartCoroutine_Auto(this.PauseAudio());
            MasterSpawnScript.SoundFailToggle = false;
        }
        if (MasterSpawnScript.SoundThemeToggle)
        {
            MonoBehaviour.print("play theme 1");
            ((AudioSource)GetComponent<AudioSource>()).PlayOneShot(this.SoundTheme);
            MasterSpawnScript.SoundThemeToggle = false;
        }
        if (MasterSpawnScript.SoundPassToggle)
        {
            ((AudioSource)GetComponent<AudioSource>()).PlayOneShot(this.SoundPass);
            MasterSpawnScript.SoundPassToggle = false;
        }
        if (PlaySounds.reSnore)
        {
            this.StartBreathing();
            PlaySounds.reSnore = false;
        }
        if (PlaySounds.Clicked)
        {
            ((AudioSource)GetComponent<AudioSource>()).PlayOneShot(this.SoundClick);
            PlaySounds.Clicked = false;
        }
    }

    public virtual void Main() { }
}
