/*
 * Runs the game's round loop. Update polls input into clickCount and uses static flags to drive
 * the rest: it starts a wave coroutine when failPause is clear, and it judges the round once
 * isSpawning drops to false. SpawnEnemies spawns spawnNum random prefabs and clears isSpawning
 * when it is done. Judging compares the player's count with spawnNum: a match grows sheepScale,
 * adds to the total, may save a best score and advances the wave, while a miss sets the fail
 * state. Many public statics are request toggles that other scripts read and clear, and an advert
 * overlay can freeze time and suspend all of this.
 */
using System;
using UnityEngine;

[Serializable]
public class MasterSpawnScript : MonoBehaviour
{
    /// <summary>
    /// Random.Range on ints excludes its upper bound, so 5 and 10 give a base count of 5 to 9.
    /// </summary>
    public int defaultSpawnNumberMin;

    public int defaultSpawnNumberMax;

    public int defaultYieldTimeMin;

    public float defaultYieldTimeMax;

    /// <summary>
    /// Per-wave growth in spawn count, drawn from 6 to 9 by the same exclusive bound.
    /// </summary>
    private int incrementMin;

    private int incrementMax;

    private float acceleration;

    /// <summary>
    /// Applied to sheepScale on each pass: 0.2 becomes 0.21, then 0.2205.
    /// </summary>
    public float scaleFactor;

    /// <summary>
    /// Speed divisor for waves 1 to 9, indexed by wave minus one.
    /// </summary>
    public float[] speeds;

    [NonSerialized]
    public static bool gameOver;

    [NonSerialized]
    public static bool roundPass;

    public UnityEngine.Transform[] spawnPoints;

    public UnityEngine.GameObject[] enemyPrefabs;

    public float yieldTimeMin;

    public float yieldTimeMax;

    /// <summary>
    /// Subtracted from each axis of a shrink-drift object's local scale at its Start; reset to 0.2
    /// on failure.
    /// </summary>
    [NonSerialized]
    public static float sheepScale = 0.2f;

    [NonSerialized]
    public static int waveNumber = 1;

    [NonSerialized]
    public static int spawnNum;

    [NonSerialized]
    public static int spawnCheckNum;

    /// <summary>
    /// Starts true; SpawnEnemies sets it false after its wave, and Update then judges the round
    /// once and sets it true again.
    /// </summary>
    [NonSerialized]
    public static bool isSpawning = true;

    [NonSerialized]
    public static bool SoundClickToggle;

    [NonSerialized]
    public static bool SoundFailToggle;

    [NonSerialized]
    public static bool AnimFailToggle;

    [NonSerialized]
    public static bool SoundPassToggle;

    [NonSerialized]
    public static bool SoundThemeToggle;

    [NonSerialized]
    public static bool tryAgainButton;

    [NonSerialized]
    public static bool shareButton;

    [NonSerialized]
    public static bool continueButton;

    /// <summary>
    /// While false, Update starts one wave and sets it true at once; a pass or failure also sets
    /// it, so no further wave starts until it is cleared.
    /// </summary>
    [NonSerialized]
    public static bool failPause;

    /// <summary>
    /// Blocks every input branch in LeftyClick once a round has been judged.
    /// </summary>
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
    public static bool nextDream;

    [NonSerialized]
    public static bool nextDreamLight;

    [NonSerialized]
    public static bool PillowAnimFailToggle;

    public float spawnYOffsetMax;

    public float spawnZOffsetMax;

    [NonSerialized]
    public static int clickCount;

    public TextMesh adText;

    /// <summary>
    /// Index of the advert shown last; Awake sets -1 so the first show uses entry 0.
    /// </summary>
    public int adState;

    public bool advertShowing;

    [NonSerialized]
    public static bool mainGame;

    private bool canShow;

    [NonSerialized]
    public static bool adCloseButton;

    [NonSerialized]
    public static bool adPlayButton;

    [NonSerialized]
    public static bool showAd;

    public Renderer adBackground;

    public Renderer[] adImages;

    /// <summary>
    /// Flipped on each show request, so the first, third and later odd requests show and the even
    /// ones hide.
    /// </summary>
    public bool flip;

    public Renderer[] textMeshes;

    public Light quitLight;

    private string[] adStates;

    public MasterSpawnScript()
    {
        this.defaultSpawnNumberMin = 5;
        this.defaultSpawnNumberMax = 10;
        this.defaultYieldTimeMin = 5;
        this.defaultYieldTimeMax = 1.5f;
        this.incrementMin = 6;
        this.incrementMax = 10;
        this.acceleration = 0.55f;
        this.scaleFactor = 1.05f;
        this.speeds = new float[] { 1f, 2.5f, 3.3f, 3.7f, 3.5f, 3, 2.8f, 2.7f, 2.41f };
        this.spawnYOffsetMax = 0.1f;
        this.spawnZOffsetMax = 0.02f;
        this.canShow = true;
        this.adStates = new string[] { "\n\n\n\n - Paint the terrain with your favourite flowers. \n - Design your own bouquets! \n - Get rich and decorate your shop! \n - Try it for FREE!! ", "\n\n\n\n\n             - Fend off the pesky birds!          - Try it out for FREE!!\n             - Send your friends presents! \n             - 300+ hours gameplay!", "\n\n\n\n\n\n\n       - How pretty can you make it?", "\n\n\n\n\n\n\n       - I think I just found a rare flower.." };
    }

    /// <summary>
    /// Adds this frame's input to clickCount. A left mouse press adds one, releasing button "1" to
    /// "9" adds that digit, and backspace subtracts one, so the count can drop below zero. The
    /// branches are independent, so two inputs in one frame both count. The digit and backspace
    /// names must be defined as buttons in the Input Manager. Each hit redraws the TextMesh and
    /// asks PlaySounds for a click sound.
    /// </summary>
    public virtual void LeftyClick()
    {
        if (Input.GetMouseButtonDown(0) && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount++;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("1") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount++;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("2") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 2;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("3") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 3;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("4") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 4;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("5") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 5;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("6") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 6;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("7") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 7;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("8") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 8;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("9") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount += 9;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
        if (Input.GetButtonUp("backspace") && !MasterSpawnScript.clickGuard)
        {
            MasterSpawnScript.clickCount--;
            ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            MasterSpawnScript.SoundClickToggle = true;
        }
    }

    /// <summary>
    /// Builds and plays one wave: for example, wave 3 with base 7 and increment 8 gives 7 + 8 * 2 =
    /// 23 enemies. After a three-second lead-in it spawns them with random gaps, then waits six
    /// seconds before clearing isSpawning so that Update judges the count.
    /// </summary>
    public virtual System.Collections.IEnumerator SpawnEnemies(int wave)
    {
        int defaultSpawnNumber = UnityEngine.Random.Range(this.defaultSpawnNumberMin, this.defaultSpawnNumberMax);
        int increment = UnityEngine.Random.Range(this.incrementMin, this.incrementMax);
        // Spawn points are used in turn from a random start, e.g. with four points and start 2 the
        // order is 2, 3, 0, 1, 2.
        int spawnStart = UnityEngine.Random.Range(0, this.spawnPoints.Length);
        MasterSpawnScript.spawnNum = defaultSpawnNumber + increment * (wave - 1);
        yield return new WaitForSeconds(3f);
        // For wave 2, Speed is 2.5, giving gap bounds of 5 / 2.5 = 2 and 1.5 / 2.5 = 0.6 seconds.
        this.yieldTimeMin = this.defaultYieldTimeMin / this.Speed(wave);
        this.yieldTimeMax = this.defaultYieldTimeMax / this.Speed(wave);
        // Cleared only after the lead-in, so the previous result stays visible to other scripts
        // for those three seconds.
        MasterSpawnScript.gameOver = false;
        MasterSpawnScript.roundPass = false;
        for (int spawnIndex = 0; spawnIndex < MasterSpawnScript.spawnNum; spawnIndex++)
        {
            // WaitForSeconds uses scaled time, so an advert that sets timeScale to 0 freezes the
            // wave here.
            yield return new WaitForSeconds(UnityEngine.Random.Range(this.yieldTimeMin, this.yieldTimeMax));
            UnityEngine.GameObject enemyPrefab = this.enemyPrefabs[UnityEngine.Random.Range(0, this.enemyPrefabs.Length)];
            UnityEngine.Transform spawnPoint = this.spawnPoints[(spawnStart + spawnIndex) % this.spawnPoints.Length];
            Instantiate(enemyPrefab, spawnPoint.position + new Vector3(0f, UnityEngine.Random.Range(-this.spawnYOffsetMax, this.spawnYOffsetMax), UnityEngine.Random.Range(-this.spawnZOffsetMax, this.spawnZOffsetMax)), spawnPoint.rotation);
        }
        yield return new WaitForSeconds(6f);
        MasterSpawnScript.isSpawning = false;
    }

    /// <summary>
    /// Waves 1 to 9 read speeds[wave - 1]; later waves use (wave - 1) raised to acceleration, e.g.
    /// wave 10 gives 9^0.55, about 3.35. Wave must be at least 1, since 0 would index -1.
    /// </summary>
    public virtual float Speed(int wave)
    {
        wave--;
        return wave >= this.speeds.Length ? UnityEngine.Mathf.Pow(wave, this.acceleration) : this.speeds[wave];
    }

    public virtual void UpdateState()
    {
        // Only an exact match passes; one too many or one too few fails the round.
        if (MasterSpawnScript.clickCount == MasterSpawnScript.spawnNum)
        {
            MasterSpawnScript.failPause = true;
            MasterSpawnScript.roundPass = true;
            MasterSpawnScript.passChecker = true;
            MasterSpawnScript.clickGuard = true;
            MasterSpawnScript.nextDream = true;
            MasterSpawnScript.nextDreamLight = true;
            MasterSpawnScript.sheepScale *= this.scaleFactor;
            MasterSpawnScript.spawnCheckNum = MasterSpawnScript.spawnNum;
            // The running total, not this wave's count, is compared with the best score and saved
            // as it.
            MasterSpawnScript.totalSheepNumber += MasterSpawnScript.spawnNum;
            if (MasterSpawnScript.totalSheepNumber > MasterSpawnScript.bestScore)
            {
                MasterSpawnScript.bestScore = MasterSpawnScript.totalSheepNumber;
                SaveLoad.SaveScore(MasterSpawnScript.bestScore);
            }
            MasterSpawnScript.SoundPassToggle = true;
            MasterSpawnScript.waveNumber++;
            MasterSpawnScript.continueButton = true;
        }
        else
        {
            this.FailRound();
        }
        ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
    }

    /// <summary>
    /// Sets the fail state: DreamScript.Dream becomes 0, sheepScale returns to 0.2, and fail sound,
    /// animation, share and try-again requests are raised for other scripts. failPause and
    /// clickGuard go true, so no new wave starts and input is ignored while they stay set.
    /// </summary>
    public virtual void FailRound()
    {
        DreamScript.Dream = 0;
        MasterSpawnScript.sheepScale = 0.2f;
        MasterSpawnScript.failPause = true;
        MasterSpawnScript.spawnCheckNum = MasterSpawnScript.spawnNum;
        MasterSpawnScript.failChecker = true;
        MasterSpawnScript.clickGuard = true;
        MasterSpawnScript.roundPass = false;
        MasterSpawnScript.gameOver = true;
        MasterSpawnScript.SoundFailToggle = true;
        MasterSpawnScript.AnimFailToggle = true;
        MasterSpawnScript.PillowAnimFailToggle = true;
        MasterSpawnScript.shareButton = true;
        MasterSpawnScript.tryAgainButton = true;
        this.yieldTimeMin = this.defaultYieldTimeMin;
        this.yieldTimeMax = this.defaultYieldTimeMax;
    }

    /// <summary>
    /// While the advert is up, only a close request is handled, so input, judging and spawning all
    /// wait. Otherwise the order is input, then judging if spawning has ended, then starting a wave
    /// if failPause is clear, then any advert request.
    /// </summary>
    public virtual void Update()
    {
        if (this.advertShowing)
        {
            if (CloseAd.close)
            {
                this.ShowAdvert(false);
                CloseAd.close = false;
            }
        }
        else
        {
            this.LeftyClick();
            if (!MasterSpawnScript.isSpawning)
            {
                MasterSpawnScript.isSpawning = true;
                this.UpdateState();
            }
            if (!MasterSpawnScript.failPause)
            {
                this.Spawn();
                MasterSpawnScript.failPause = true;
            }
            // Keeps the display in step whenever the count is zero, even when there was no input
            // this frame.
            if (MasterSpawnScript.clickCount == 0)
            {
                ((TextMesh)GetComponent(typeof(TextMesh))).text = MasterSpawnScript.clickCount.ToString();
            }
            if (MasterSpawnScript.showAd)
            {
                this.ShowAdvert(this.canShow);
                MasterSpawnScript.showAd = false;
            }
        }
    }

    public virtual void Spawn()
    {
        // The coroutine reads waveNumber when it starts, so a later change affects only the next
        // wave.
        StartCoroutine_Auto(this.SpawnEnemies(MasterSpawnScript.waveNumber));
    }

    public virtual void Awake()
    {
        this.flip = false;
        this.advertShowing = false;
        this.adState = -1;
    }

    /// <summary>
    /// A true request toggles flip and shows only if flip ends up true; otherwise it falls through
    /// to hiding. Showing sets timeScale to 0, which pauses the waits in SpawnEnemies. It also
    /// steps adState round-robin over the four adStates entries (3 wraps to 0) and enables the
    /// matching image, the background and both button requests. Hiding restores timeScale 1 and
    /// disables the image at adState, so it needs adState between 0 and 3, which holds once a show
    /// has run.
    /// </summary>
    public virtual void ShowAdvert(bool show)
    {
        if (show)
        {
            this.flip = !this.flip;
            if (!this.flip)
            {
                show = false;
            }
        }
        if (show)
        {
            MasterSpawnScript.SoundThemeToggle = true;
            UnityEngine.Time.timeScale = 0f;
            CloseAd.close = false;
            this.advertShowing = true;
            this.adState++;
            if (this.adState == this.adStates.Length)
            {
                this.adState = 0;
            }
            this.adText.text = this.adStates[this.adState];
            this.adImages[this.adState].enabled = true;
            this.adBackground.enabled = true;
            MasterSpawnScript.adCloseButton = true;
            MasterSpawnScript.adPlayButton = true;
        }
        else
        {
            UnityEngine.Time.timeScale = 1f;
            this.advertShowing = false;
            this.adImages[this.adState].enabled = false;
            this.adBackground.enabled = false;
            this.adText.text = string.Empty;
            if (AdCloseButton.myObj != null)
            {
                UnityEngine.Object.Destroy(AdPlayButton.myObj);
                UnityEngine.Object.Destroy(AdCloseButton.myObj);
            }
        }
        // Text meshes and the quit light are off exactly while the advert is shown.
        for (int a = 0; a < this.textMeshes.Length; a++)
        {
            this.textMeshes[a].enabled = !show;
        }
        this.quitLight.enabled = !show;
    }

    public virtual void Main() { }
}
