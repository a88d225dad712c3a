/*
 * Spawns the adPlayObject prefab at this transform when MasterSpawnScript.adPlayButton is set,
 * then clears the flag so only one copy appears.
 */
using System;
using UnityEngine;

[Serializable]
public class AdPlayButton : MonoBehaviour {

	public GameObject adPlayObject;
    /// <summary>
    /// Static, so every AdPlayButton writes the same slot and a later spawn overwrites the
    /// reference.
    /// </summary>
    public static GameObject myObj;
	
	public virtual void Update()
	{
		if(MasterSpawnScript.adPlayButton)
		{
			myObj = UnityEngine.Object.Instantiate(adPlayObject, transform.position, transform.rotation);
			MasterSpawnScript.adPlayButton = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
