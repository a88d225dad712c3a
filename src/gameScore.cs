/*
 * Shows the main game's running sheep total, updated every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class gameScore : MonoBehaviour
{
    public virtual void Update()
    {
        ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.totalSheepNumber.ToString();
    }
}
