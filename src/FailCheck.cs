/*
 * Shows MasterSpawnScript.spawnCheckNum in the TextMesh while failChecker is set, and clears the
 * text once after the flag turns off.
 */
using UnityEngine;

[System.Serializable]
public class FailCheck : MonoBehaviour 
{
	public bool done;

	public void Update () 
	{
	
		if(MasterSpawnScript.failChecker)
		{
			done = false;
			((TextMesh)GetComponent(typeof(TextMesh))).text= MasterSpawnScript.spawnCheckNum.ToString();
		}else if(!done)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
			done = true;
		}
		
	}
	
}
