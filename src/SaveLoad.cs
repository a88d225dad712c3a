/*
 * Stores the best score as an integer in PlayerPrefs under ScoreVar, and on Start copies it into
 * MasterSpawnScript.bestScore, using 0 when nothing is saved.
 */
using System;
using UnityEngine;

[Serializable]
public class SaveLoad : MonoBehaviour
{
    [NonSerialized]
    public static string ScoreVar = "Player Score";

    public SaveLoad()
    {
    }

    public static void SaveScore(int score)
    {
        PlayerPrefs.SetInt(SaveLoad.ScoreVar, score);
    }

    public static int LoadScore()
    {
        return PlayerPrefs.GetInt(SaveLoad.ScoreVar, 0);
    }

    public virtual void Start()
    {
        MasterSpawnScript.bestScore = SaveLoad.LoadScore();
    }

    public virtual void Main() { }
}
