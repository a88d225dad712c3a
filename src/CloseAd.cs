/*
 * On mouse release, sets the static close flag for other scripts to read.
 */
using System;
using UnityEngine;

[Serializable]
public class CloseAd : MonoBehaviour {

	public static bool close;
	
	public virtual void OnMouseUp()
	{
		print ("closed ad");
		close = true;
	}
	
	public virtual void Main()
	{
	}
}
