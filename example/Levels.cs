// Lays out the four levels that the game loads by name, as the engine's editor would have made
// them: each object named for what it does, prefabs as templates, sounds as blank named clips.
using System;
using System.Linq;
using UnityEngine;
using UnityStandIn;

public static class Levels
{
    /// <summary>
    /// Eight drift behaviours; Counting and SleepMode put each on its own Sheep template, keeping
    /// this order in enemyPrefabs.
    /// </summary>
    static readonly Type[] DriftingSheep =
    {
        typeof(DriftLeftSlow), typeof(DriftLeftMedium), typeof(DriftLeftFast), typeof(DriftLeftFastest),
        typeof(DriftRightSlow), typeof(DriftRightMedium), typeof(DriftRightFast), typeof(DriftRightFastest),
    };

    /// <summary>
    /// The advanced mode's four behaviours, each likewise made into one Sheep prefab, in the order
    /// listed.
    /// </summary>
    static readonly Type[] ShrinkingSheep =
    {
        typeof(ShrinkDriftLeftMedium), typeof(ShrinkDriftLeftFast), typeof(ShrinkDriftLeftFastest), typeof(ShrinkDriftLeftSlow),
    };

    /// <summary>
    /// RegisterLevel replaces any builder stored under the same name, and Engine.LoadLevel throws
    /// ArgumentException for a name never registered, so this runs before the first load. Each
    /// builder runs anew on every load of its level.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterLevel("Menu", Menu);
        // The main and advanced games share Counting, differing only in the sheep behaviours and
        // the type put on the Oops text.
        Engine.RegisterLevel("sleepysheep", () => Counting(DriftingSheep, typeof(TextFailWrong)));
        Engine.RegisterLevel("advancedmode", () => Counting(ShrinkingSheep, typeof(TextFailWrongSuper)));
        Engine.RegisterLevel("sleepmode", SleepMode);
    }

    /// <summary>
    /// Creation order matters in every builder: Engine keeps behaviours in the order they are
    /// added, and each frame runs pending Start calls first and later Update, both in that order.
    /// </summary>
    static void Menu()
    {
        Make("Start", -4.5f, 0f, typeof(Start));
        Make("Advancedmode", -1.5f, 0f, typeof(Advancedmode));
        Make("Sleepmode", 1.5f, 0f, typeof(Sleepmode));
        Make("Quit", 4.5f, 0f, typeof(Quit));
        Make("Flower", 3f, 2f, typeof(NewBehaviourScript));
        Text("BestScore", 0f, 2f, typeof(BestScore));
        Make("SaveLoad", 0f, 0f, typeof(SaveLoad));
        Sounds(typeof(PlaySounds));
    }

    /// <summary>The main game, and the advanced mode with its own sheep and "Oops!" text.</summary>
    static void Counting(Type[] sheep, Type oops)
    {
        // MasterSpawnScript gets Awake inside AddComponent, before the fields below are set; they
        // are in place by its Start, which runs in the first Step. Text puts TextMesh and Renderer
        // ahead of it.
        var counter = Text("Counter", 0f, 3.5f, typeof(MasterSpawnScript)).GetComponent<MasterSpawnScript>();
        // Templates are not live: adding the behaviour sends no Awake, and the prefab is never
        // among Engine.Objects; only the copies that Instantiate makes join the level.
        counter.enemyPrefabs = sheep.Select(drift => With(Engine.Template("Sheep"), drift)).ToArray();
        counter.spawnPoints = SpawnPoints();
        counter.adText = Text("AdText", 0f, 0f).GetComponent<TextMesh>();
        counter.adBackground = Hidden("AdBackground");
        counter.adImages = Enumerable.Range(1, 4).Select(n => Hidden("AdImage" + n)).ToArray();
        var tutorial = Text("Tutorial", 0f, 1f, typeof(StartTextScript)).GetComponent<StartTextScript>();
        tutorial.StartArrow = With(Engine.Template("StartArrow"), typeof(StartArrowKill));
        tutorial.StartButton = With(Engine.Template("StartButton"), typeof(StartButton));
        Make("ContinueSpot", 0f, -2f, typeof(ContinueButton)).GetComponent<ContinueButton>().continueObject =
            With(Engine.Template("Continue"), typeof(ContinueScript));
        Make("TryAgainSpot", -2f, -2f, typeof(TryAgainButton)).GetComponent<TryAgainButton>().tryAgainObject =
            With(Engine.Template("TryAgain"), typeof(TryAgainScript));
        var share = Make("ShareSpot", 2f, -2f, typeof(ShareButton)).GetComponent<ShareButton>();
        share.shareObject = With(Engine.Template("Share"), typeof(ShareScript));
        share.shareObject3 = With(Engine.Template("Share"), typeof(ShareScript3));
        Make("AdCloseSpot", 3f, 2f, typeof(AdCloseButton)).GetComponent<AdCloseButton>().adCloseObject =
            With(Engine.Template("AdClose"), typeof(CloseAd));
        Make("AdPlaySpot", 0f, -1f, typeof(AdPlayButton)).GetComponent<AdPlayButton>().adPlayObject =
            With(Engine.Template("AdPlay"), typeof(AdPlay));
        Sounds(typeof(PlaySounds));
        Make("Boy", 0f, -1f, typeof(Animation), typeof(BoyAnim));
        Make("Pillow", 0f, -1.2f, typeof(Animation), typeof(PillowAnim));
        // Each light pairs a Light with its script, Light first, so the light is already attached
        // when the script wakes.
        Make("RoomLight", 0f, 5f, typeof(Light), typeof(LightScript));
        Make("DreamLight", 0f, 5f, typeof(Light), typeof(DreamLight));
        Make("FailLight", 0f, 5f, typeof(Light), typeof(MenuLightScript));
        // After RoomLight, so that LightScript sees MasterSpawnScript.nextDream before DreamScript clears it.
        Make("Dream", 0f, 2f, typeof(Renderer), typeof(DreamScript));
        // textMeshes holds each score text's Renderer, not its TextMesh; every Text object has a
        // Renderer, so none of these is null.
        var scores = new[] { Text("Score", -5f, 4f, typeof(gameScore)), Text("BestScore", 5f, 4f, typeof(gameScoreBest)) };
        counter.textMeshes = scores.Select(score => score.GetComponent<Renderer>()).ToArray();
        Text("TrueCount", 0f, 0.5f, typeof(FailCheck));
        Text("YouCounted", 0f, 1f, typeof(TextFail));
        Text("Oops", 0f, 1.5f, oops);
        Text("Correct", 0f, 1.5f, typeof(TextWellDone));
        Text("Hint1", 0f, -3f, typeof(Hint1));
        Text("Hint2", 0f, -3.5f, typeof(Hint2));
        counter.quitLight = Make("Quit", 5f, -4f, typeof(Light), typeof(GameQuit)).GetComponent<Light>();
    }

    /// <summary>
    /// Same drift sheep and spawn points as the main game, with its own counter and sound player,
    /// but no ads, tutorial, buttons or score texts.
    /// </summary>
    static void SleepMode()
    {
        var counter = Text("Counter", 0f, 3.5f, typeof(MasterSleepMode)).GetComponent<MasterSleepMode>();
        counter.enemyPrefabs = DriftingSheep.Select(drift => With(Engine.Template("Sheep"), drift)).ToArray();
        counter.spawnPoints = SpawnPoints();
        Sounds(typeof(SleepPlaySounds));
        Make("Boy", 0f, -1f, typeof(Animation), typeof(SleepBoyAnim));
        Make("Pillow", 0f, -1.2f, typeof(Animation), typeof(PillowAnim));
        Make("RoomLight", 0f, 5f, typeof(Light), typeof(LightScript));
        Text("Intro", 0f, 1f, typeof(SleepStartText));
        Text("YouCounted", 0f, 1f, typeof(TextFail));
        Make("Quit", 5f, -4f, typeof(Light), typeof(GameQuit));
    }

    static Transform[] SpawnPoints() => new[] { Make("LeftSpawn", -6f, 0f).transform, Make("RightSpawn", 6f, 0f).transform };

    /// <summary>The object with an AudioSource and the player script, each AudioClip field given a clip named after it.</summary>
    static void Sounds(Type player)
    {
        // AudioSource is attached first, so it exists when the player script's Awake runs.
        // GetFields without flags takes public fields only, static and instance alike.
        var sounds = Make("Sounds", 0f, 0f, typeof(AudioSource), player).GetComponent(player);
        // Every "Sound" in the field name is removed and the rest lowercased: a field named
        // clickSound gets a clip named click. Clips arrive after Awake, before Start.
        foreach (var clip in player.GetFields().Where(field => field.FieldType == typeof(AudioClip)))
            clip.SetValue(sounds, new AudioClip(clip.Name.Replace("Sound", "").ToLowerInvariant()));
    }

    static Renderer Hidden(string name)
    {
        var renderer = Make(name, 0f, 0f, typeof(Renderer)).GetComponent<Renderer>();
        renderer.enabled = false;
        return renderer;
    }

    /// <summary>
    /// Parts may be empty, as for AdText, giving a bare text object.
    /// </summary>
    static GameObject Text(string name, float x, float y, params Type[] parts)
        => Make(name, x, y, new[] { typeof(TextMesh), typeof(Renderer) }.Concat(parts).ToArray());

    /// <summary>
    /// Components are added and behaviours woken before the position is set, so Awake sees the
    /// origin; the final position is in place by Start.
    /// </summary>
    static GameObject Make(string name, float x, float y, params Type[] parts)
    {
        var made = With(new GameObject(name), parts);
        made.transform.position = new Vector3(x, y, 0f);
        return made;
    }

    /// <summary>
    /// Adds the parts in order and returns the same object; on a template no MonoBehaviour gets
    /// Awake.
    /// </summary>
    static GameObject With(GameObject made, params Type[] parts)
    {
        foreach (var part in parts) made.AddComponent(part);
        return made;
    }
}
