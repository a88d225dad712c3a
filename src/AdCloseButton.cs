/*
 * Spawns the adCloseObject prefab here whenever MasterSpawnScript raises adCloseButton, keeping
 * the new copy in the static myObj.
 */
using System;
using UnityEngine;

[Serializable]
public class AdCloseButton : MonoBehaviour {

	public GameObject adCloseObject;
    public static GameObject myObj;
	
	public virtual void Update()
	{
		if(MasterSpawnScript.adCloseButton)
		{
			print("spawned button");
            myObj = UnityEngine.Object.Instantiate(adCloseObject, transform.position, transform.rotation);
			// Clearing the flag limits each request to one spawn; left set, a new copy would
			// appear every frame.
			MasterSpawnScript.adCloseButton = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
