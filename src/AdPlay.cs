/*
 * On mouse release, opens a store page in the browser, raises the static play flag and destroys
 * this button.
 */
using System;
using UnityEngine;

[Serializable]
public class AdPlay : MonoBehaviour {

	public static bool play;
	
	public virtual void OnMouseUp()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Zenbemex.Petally");
		play = true;
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
