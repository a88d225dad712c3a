/*
 * Tutorial for new players: only while bestScore is below 180, Start pauses spawning, blocks click
 * counting and shows instructions in two steps, then spawns an arrow and, three seconds later, the
 * StartButton that resumes play.
 */
using System;
using UnityEngine;

[Serializable]
public class StartTextScript : MonoBehaviour
{
    public GameObject StartArrow;

    [NonSerialized]
    public static bool StartTextButton;

    public GameObject StartButton;

    public virtual System.Collections.IEnumerator Start()
    {
        if (MasterSpawnScript.bestScore < 180)
        {
            MasterSpawnScript.failPause = true;
            MasterSpawnScript.clickGuard = true;
            StartTextButton = true;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = "Click anywhere to count the sheep!";
            yield return new WaitForSeconds(2);
            ((TextMesh)GetComponent(typeof(TextMesh))).text =
                "Click anywhere to count the sheep! \n \n The Counter must be equal \n to the number of sheep!";
            Instantiate(StartArrow, transform.position, transform.rotation);
            yield return new WaitForSeconds(3);
            Instantiate(StartButton, new Vector3(0.03288941f, 0.9352841f, -9.872593f), Quaternion.identity);
        }
    }

    public virtual void Update()
    {
        // StartButton clears this flag, after which the instructions are blanked here every frame.
        if (!StartTextButton) ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
    }
}
