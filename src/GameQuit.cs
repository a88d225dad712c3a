/*
 * On mouse release, sets PlaySounds.Clicked and returns the shared counters and flags of both game
 * modes and the lights to their starting values, then loads the Menu scene.
 */
using UnityEngine;

[System.Serializable]
public class GameQuit : MonoBehaviour 
{

	public void OnMouseUp()
	{
		PlaySounds.Clicked = true;
		
		// Static fields keep their values across scene loads, so without these resets a new game
		// would start at the old stage, wave and light level.
		DreamScript.Dream = 0;
		
		MasterSpawnScript.totalSheepNumber = 0;
		MasterSpawnScript.clickGuard = false;
		MasterSpawnScript.failChecker = false;
		MasterSpawnScript.waveNumber = 1;
		MasterSpawnScript.clickCount = 0;
		MasterSpawnScript.gameOver = false;
		MasterSpawnScript.roundPass = false;
		MasterSpawnScript.sheepScale = 0.2f;
		
		MasterSleepMode.totalSheepNumber = 0;
		MasterSleepMode.spawnSleepNum = 0;
		MasterSleepMode.clickGuard = false;
		MasterSleepMode.failChecker = false;
		MasterSleepMode.waveNumber = 1;
		MasterSleepMode.clickCount = 0;
		MasterSleepMode.gameOver = false;
		MasterSleepMode.roundPass = false;
		
		LightScript.DreamLights = 0;

		Application.LoadLevel ("Menu");
	}

}
