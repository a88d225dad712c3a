/*
 * Spawns the continueObject prefab at this transform each time MasterSpawnScript.continueButton is
 * raised, then clears the flag so only one appears.
 */
using System;
using UnityEngine;

[Serializable]
public class ContinueButton : MonoBehaviour {

	public GameObject continueObject;
	
	public virtual void Update()
	{
		if(MasterSpawnScript.continueButton)
		{
			Instantiate(continueObject, transform.position, transform.rotation);
			MasterSpawnScript.continueButton = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
