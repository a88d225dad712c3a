/*
 * Runs the sleep mode round loop, linked to the sound, animation and text scripts through static
 * flags. Start clears failPause after eight seconds, and Update then calls Spawn, whose
 * SpawnEnemies coroutine instantiates a random number of sheep from random prefabs at random spawn
 * points. When the coroutine ends it clears isSpawning, and Update turns that into UpdateState,
 * which records the round as passed and starts the next one at once. Clicks on this object add to
 * clickCount unless clickGuard is set.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class MasterSleepMode : MonoBehaviour
{
    [NonSerialized]
    public static bool gameOver;

    [NonSerialized]
    public static bool roundPass;

    private int defaultSpawnNumberMax;

    private int defaultSpawnNumberMin;

    private float defaultYieldTimeMax;

    private float defaultYieldTimeMin;

    public GameObject[] enemyPrefabs;

    [NonSerialized]
    public static bool SoundClickToggle;

    [NonSerialized]
    public static bool SoundFailToggle;

    [NonSerialized]
    public static bool AnimFailToggle;

    [NonSerialized]
    public static bool SoundPassToggle;

    [NonSerialized]
    public static bool tryAgainButton;

    [NonSerialized]
    public static bool continueButton;

    [NonSerialized]
    public static bool clickGuard;

    [NonSerialized]
    public static int totalSheepNumber;

    [NonSerialized]
    public static bool failChecker;

    [NonSerialized]
    public static bool passChecker;

    [NonSerialized]
    public static int bestScore;

    [NonSerialized]
    public static int spawnSleepNum;

    [NonSerialized]
    public static bool nextDream;

    [NonSerialized]
    public static bool PillowAnimFailToggle;

    [NonSerialized]
    public static bool shareButton;

    [NonSerialized]
    public static int clickCount;

    public Transform[] spawnPoints;

    public float yieldTimeMin;

    public float yieldTimeMax;

    [NonSerialized]
    public static int spawnNum;

    [NonSerialized]
    public static int spawnCheckNum;

    [NonSerialized]
    public static int waveNumber = 1;

    [NonSerialized]
    public static bool isSpawning = true;

    [NonSerialized]
    public static bool failPause = true;

    /// <summary>
    /// Public yield times start from the private defaults; values saved in the Inspector replace
    /// them after construction.
    /// </summary>
    public MasterSleepMode()
    {
        defaultSpawnNumberMin = 10;
        defaultSpawnNumberMax = 12;
        defaultYieldTimeMin = 5.6f;
        defaultYieldTimeMax = 1.8f;
        yieldTimeMin = defaultYieldTimeMin;
        yieldTimeMax = defaultYieldTimeMax;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(8);
        failPause = false;
    }

    public virtual void OnMouseUp()
    {
        // Each accepted click shows the new count on this TextMesh and asks the sound script for a
        // click sound.
        if (!clickGuard)
        {
            clickCount++;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = clickCount.ToString();
            SoundClickToggle = true;
        }
    }

    public virtual IEnumerator SpawnEnemies(int wave)
    {
        // Integer Random.Range excludes the max, so with 10 and 12 each round spawns 10 or 11
        // sheep.
        var defaultSpawnNumber = UnityEngine.Random.Range(defaultSpawnNumberMin, defaultSpawnNumberMax);
        spawnNum = defaultSpawnNumber;
        gameOver = false;
        roundPass = false;
        var i = 0;
        while (i < spawnNum)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(yieldTimeMin, yieldTimeMax));
            var enemyPrefab = enemyPrefabs[UnityEngine.Random.Range(0, enemyPrefabs.Length)];
            var spawnPoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)];
            Instantiate(enemyPrefab, spawnPoint.position, spawnPoint.rotation);
            i++;
        }

        // The round ends only six seconds after the last sheep, when clearing isSpawning lets
        // Update call UpdateState.
        yield return new WaitForSeconds(6);
        isSpawning = false;
    }

    /// <summary>
    /// Adds the round's count to spawnSleepNum, raises the pass, sound and next-dream flags for
    /// other scripts, advances the wave and starts the next round through Spawn.
    /// </summary>
    public virtual void UpdateState()
    {
        spawnSleepNum += spawnNum;
        roundPass = true;
        passChecker = true;
        nextDream = true;
        spawnCheckNum = spawnNum;
        SoundPassToggle = true;
        waveNumber++;
        Spawn();
        ((TextMesh)GetComponent(typeof(TextMesh))).text = clickCount.ToString();
    }

    public virtual void Update()
    {
        if (!isSpawning)
        {
            isSpawning = true;
            UpdateState();
        }

        if (!failPause)
        {
            Spawn();
            // Setting failPause again makes each clear start exactly one round.
            failPause = true;
        }

        if (clickCount == 0) ((TextMesh)GetComponent(typeof(TextMesh))).text = clickCount.ToString();
    }

    public virtual void Spawn()
    {
        StartCoroutine(SpawnEnemies(waveNumber));
    }
}
