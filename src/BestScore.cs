/*
 * Shows the shared best score on this object's TextMesh, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class BestScore : MonoBehaviour
{
    public virtual void Update()
    {
        ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.bestScore.ToString();
    }
}
