/*
 * Plays the Pillow clip at Start and switches to PillowStop when either fail flag is raised. After
 * a try-again request it waits 2.1 seconds before resuming Pillow. Each static flag is cleared
 * after acting, so each request runs once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PillowAnim : MonoBehaviour
{
    public string Pillow;

    public string PillowStop;

    public PillowAnim()
    {
        this.Pillow = "Pillow";
        this.PillowStop = "PillowStop";
    }

    public virtual void Start()
    {
        this.Breathing();
    }

    public virtual void Breathing()
    {
        GetComponent<Animation>().Play(this.Pillow);
    }

    /// <summary>
    /// The delay runs in scaled time, so it stalls while timeScale is 0.
    /// </summary>
    public virtual IEnumerator SleepThenBreathe()
    {
        yield return new WaitForSeconds(2.1f);
        GetComponent<Animation>().Play(this.Pillow);
    }

    public virtual void Update()
    {
        if (MasterSpawnScript.PillowAnimFailToggle|| MasterSleepMode.PillowAnimFailToggle)
        {
            GetComponent<Animation>().Play(this.PillowStop);
            MasterSpawnScript.PillowAnimFailToggle = false;
            MasterSleepMode.PillowAnimFailToggle = false;
        }
        if (TryAgainScript.PillowAnimSleepToggle)
        {
            StartCoroutine_Auto(this.SleepThenBreathe());
            TryAgainScript.PillowAnimSleepToggle = false;
        }
    }

    public virtual void Main() { }
}
