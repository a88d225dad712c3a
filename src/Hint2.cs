/*
 * While the best score is above 200 and below 240, shows a backspace hint in the TextMesh and
 * destroys this object ten seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hint2 : MonoBehaviour 
{

	
	public void Update () 
	{

		if( MasterSpawnScript.bestScore > 200 && MasterSpawnScript.bestScore < 240) {StartCoroutine(Display());}
		
	}
	
	public IEnumerator Display () 
	{
		
		((TextMesh)GetComponent(typeof(TextMesh))).text = "You can press BACKSPACE to decrease the counter";
		
		yield return new WaitForSeconds(10);
		Destroy(gameObject);
	}
}
