/*
 * Restarts play when this object is clicked: it clears the wave, sheep count, click and fail state
 * in both MasterSpawnScript and MasterSleepMode, resets the dream lights, raises the static flags
 * below for other scripts, then removes itself.
 */
using UnityEngine;

[System.Serializable]
public class TryAgainScript : MonoBehaviour {
	[System.NonSerialized]
	public static bool AnimSleepToggle;
	[System.NonSerialized]
	public static bool PillowAnimSleepToggle;
	[System.NonSerialized]
	public static bool failTextGo;
	[System.NonSerialized]
	public static bool shareFade;
	[System.NonSerialized]
	public static bool lightGo;
	[System.NonSerialized]
	public static bool DreamColour;


	/// <summary>
	/// Unity calls this when the mouse is released over this object's collider.
	/// </summary>
	public virtual void OnMouseUp() {
		PlaySounds.reSnore = true;
		MasterSpawnScript.failPause = false;
		MasterSpawnScript.gameOver = false;
		MasterSpawnScript.totalSheepNumber = 0;
		MasterSpawnScript.waveNumber = 1;
		MasterSpawnScript.clickCount = 0;
		MasterSpawnScript.clickGuard = false;
		MasterSpawnScript.failChecker = false;
		MasterSleepMode.failPause = false;
		MasterSleepMode.gameOver = false;
		MasterSleepMode.totalSheepNumber = 0;
		MasterSleepMode.waveNumber = 1;
		MasterSleepMode.clickGuard = false;
		MasterSleepMode.failChecker = false;
		MasterSleepMode.clickCount = 0;
		MasterSleepMode.spawnSleepNum = 0;
		failTextGo = true;
		LightScript.DreamLights = 0;
		DreamColour = true;
		// Unity destroys the object at the end of the frame, so the assignments below still run.
		Destroy(gameObject);
		AnimSleepToggle = true;
		PillowAnimSleepToggle = true;
		shareFade = true;
		// showAd is left as it was outside the main game.
		if (MasterSpawnScript.mainGame) {
			MasterSpawnScript.showAd = true;
		}
	}
	
	public virtual void Main() {
	}
	
	static TryAgainScript() {
	}
	
}
