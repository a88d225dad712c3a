/*
 * Drives this Light's intensity from the game state. During game over in either mode, Update sets
 * intensity to 3 and skips Fluctuate. Otherwise, Fluctuate counts stage signals from both modes in
 * the static DreamLights and dims the light one step per signal.
 */
using UnityEngine;

[System.Serializable]
public class LightScript : MonoBehaviour 
{

	/// <summary>
	/// Shared by every instance and kept across scene loads. GameQuit sets it back to 0.
	/// </summary>
	public static int DreamLights = 0;

	
	public void Update () 
	{
		if (MasterSpawnScript.gameOver || MasterSleepMode.gameOver)
		{
			((Light)GetComponent(typeof(Light))).intensity = 3;
		}else{Fluctuate();}
	}



	public void Fluctuate () 
	{
		// Only MasterSleepMode.nextDream is cleared here. DreamScript clears
		// MasterSpawnScript.nextDream, so this method sees that flag only if its Update runs
		// before DreamScript's in the same frame.
		if (MasterSpawnScript.nextDream || MasterSleepMode.nextDream)
		{
			LightScript.DreamLights = LightScript.DreamLights + 1;
			MasterSleepMode.nextDream = false;
		}
		
		// Intensity drops by 0.1 for each of the first three steps and by 0.05 per step after
		// that. It reaches 0 at 17 and stays there for any higher count; for example, five signals
		// give 0.6.
		if (LightScript.DreamLights == 0){((Light)GetComponent(typeof(Light))).intensity = 1;}
		if (LightScript.DreamLights == 1){((Light)GetComponent(typeof(Light))).intensity = 0.9f;}
		if (LightScript.DreamLights == 2){((Light)GetComponent(typeof(Light))).intensity = 0.8f;}
		if (LightScript.DreamLights == 3){((Light)GetComponent(typeof(Light))).intensity = 0.7f;}
		if (LightScript.DreamLights == 4){((Light)GetComponent(typeof(Light))).intensity = 0.65f;}
		if (LightScript.DreamLights == 5){((Light)GetComponent(typeof(Light))).intensity = 0.6f;}
		if (LightScript.DreamLights == 6){((Light)GetComponent(typeof(Light))).intensity = 0.55f;}	
		if (LightScript.DreamLights == 7){((Light)GetComponent(typeof(Light))).intensity = 0.5f;}
		if (LightScript.DreamLights == 8){((Light)GetComponent(typeof(Light))).intensity = 0.45f;}		
		if (LightScript.DreamLights == 9){((Light)GetComponent(typeof(Light))).intensity = 0.4f;}
		if (LightScript.DreamLights == 10){((Light)GetComponent(typeof(Light))).intensity = 0.35f;}
		if (LightScript.DreamLights == 11){((Light)GetComponent(typeof(Light))).intensity = 0.3f;}
		if (LightScript.DreamLights == 12){((Light)GetComponent(typeof(Light))).intensity = 0.25f;}
		if (LightScript.DreamLights == 13){((Light)GetComponent(typeof(Light))).intensity = 0.2f;}
		if (LightScript.DreamLights == 14){((Light)GetComponent(typeof(Light))).intensity = 0.15f;}
		if (LightScript.DreamLights == 15){((Light)GetComponent(typeof(Light))).intensity = 0.1f;}
		if (LightScript.DreamLights == 16){((Light)GetComponent(typeof(Light))).intensity = 0.05f;}
		if (LightScript.DreamLights >= 17){((Light)GetComponent(typeof(Light))).intensity = 0;}

	}
	
}
