/*
 * Clicking this object resets MasterSpawnScript's pause, click-guard and pass-check flags and its
 * click count, raises passTextGo, then destroys itself so it acts once.
 */
using System;
using UnityEngine;

[Serializable]
public class ContinueScript : MonoBehaviour {

	public static bool passTextGo;
	
	public virtual void OnMouseUp()
	{
		MasterSpawnScript.failPause = false;
		MasterSpawnScript.clickGuard = false;
		MasterSpawnScript.passChecker = false;
		MasterSpawnScript.clickCount = 0;
		passTextGo = true;
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
