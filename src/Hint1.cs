/*
 * While the best score is above 300 and below 370, shows a key hint in the TextMesh and destroys
 * this object ten seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hint1 : MonoBehaviour 
{

	
	public void Update () 
	{

		if( MasterSpawnScript.bestScore > 300 && MasterSpawnScript.bestScore < 370) {StartCoroutine(Display());}
		
	}
	
	public IEnumerator Display () 
	{
		
		((TextMesh)GetComponent(typeof(TextMesh))).text = "You can also use keys 1-9 to raise the counter";
		
		yield return new WaitForSeconds(10);
		Destroy(gameObject);
	}
	

}
