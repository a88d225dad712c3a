/*
 * Drives the Animation component from two static flags: MasterSpawnScript.AnimFailToggle plays the
 * wake clip, and TryAgainScript.AnimSleepToggle plays sleep, then returns to idle. Each flag is
 * cleared once handled, so one raise triggers one clip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BoyAnim : MonoBehaviour {

	public string idle;
	
	public string wake;
	
	public string sleep;
	
	public BoyAnim()
	{
		this.idle = "idle";
		this.wake = "wake";
		this.sleep = "sleep";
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
		
		// Idle resumes 2.1 seconds after sleep starts, whatever the sleep clip's actual length.
		yield return new WaitForSeconds(2.1f);

		GetComponent<Animation>().Play(idle);
	}
	
	public virtual void Update()
	{
		if(MasterSpawnScript.AnimFailToggle)
		{
			GetComponent<Animation>().Play (wake);
			MasterSpawnScript.AnimFailToggle = false;
		}
		
		if(TryAgainScript.AnimSleepToggle)
		{
			StartCoroutine(SleepThenBreathe());
			TryAgainScript.AnimSleepToggle = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
