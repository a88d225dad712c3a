/*
 * Drives the game through the levels that Levels builds, one test per behaviour, and checks what
 * the player would see and hear: texts, sounds, animations, created objects, opened URLs, the
 * current level and static fields of the game scripts. Time passes only in frames run by
 * Engine.Step, Wait, Key and Click, so each timing below is a count of 0.02 s frames. Static
 * fields keep their values across level loads, so tests of a reset first move them away from their
 * starting values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>One test a job of the game, played through the levels as the example builds them.</summary>
public class GameTests : Play
{
    [Fact]
    public void Menu_shows_the_best_score_kept_from_an_earlier_run()
    {
        // One Engine.Step runs the menu's pending Start calls and, at the frame's end, copies
        // changed TextMesh texts, so the saved 123 can be read after it.
        SaveLoad.SaveScore(123);
        Restart();
        Engine.LoadLevel("Menu");
        Engine.Step();
        Assert.Equal("123", Text("BestScore"));
    }

    [Fact]
    public void Start_plays_the_click_then_opens_the_main_game_with_a_fresh_total_and_wave()
    {
        // Non-start values, so the asserts at the end show that Start reset them rather than that
        // they began at 0 and 1.
        MasterSpawnScript.totalSheepNumber = 40;
        MasterSpawnScript.waveNumber = 5;
        Engine.LoadLevel("Menu");
        Click("Start");
        Assert.True(Heard("sound", "Sounds", "click"));
        Engine.Wait(0.6f);
        Assert.Equal("sleepysheep", Engine.Level);
        Assert.Equal(0, MasterSpawnScript.totalSheepNumber);
        Assert.Equal(1, MasterSpawnScript.waveNumber);
    }

    [Theory]
    [InlineData("Sleepmode", "sleepmode")]
    [InlineData("Advancedmode", "advancedmode")]
    public void The_other_modes_play_the_click_then_open(string button, string level)
    {
        Engine.LoadLevel("Menu");
        Click(button);
        Assert.True(Heard("sound", "Sounds", "click"));
        // Right after the click the level is still Menu; the change comes within 0.6 s, or 30
        // frames.
        Assert.Equal("Menu", Engine.Level);
        Engine.Wait(0.6f);
        Assert.Equal(level, Engine.Level);
    }

    [Fact]
    public void The_tutorial_holds_the_first_wave_until_its_start_button_is_pressed()
    {
        Engine.LoadLevel("Menu");
        Click("Start");
        Engine.Wait(10f);
        // Among Sheep events is the created report that Clone gives each copy of a Sheep template,
        // so none in 500 frames shows that no sheep was made.
        Assert.DoesNotContain(Seen, seen => seen.Subject == "Sheep");
        Click("StartButton");
        Engine.Wait(8.1f);
        Assert.Contains(Seen, seen => seen.Subject == "Sheep");
        Assert.Equal("", Text("Tutorial"));
        Assert.Null(Find("StartArrow"));
    }

    [Fact]
    public void A_wave_sends_its_sheep_from_the_spawn_points_at_its_speed_and_each_drifts_away_for_10_s()
    {
        StartGame();
        var start = Time.time;
        var times = new List<float>();
        Engine.Happened += seen => { if (seen.Subject == "Sheep") times.Add(Time.time); };
        Until(() => times.Count == 1);
        var first = Engine.Objects.Last(shown => shown.name == "Sheep");
        Assert.Equal(6f, System.Math.Abs(first.transform.position.x));
        // The first sheep appears 4.5 to 8.05 s after the game starts: 3 s plus a 1.5 to 5 s gap,
        // and 0.05 s for frame rounding.
        Assert.InRange(times[0] - start, 3f + 1.5f, 3f + 5.05f);
        var steps = new List<float>();
        // steps[0] can cover the frame in which the new sheep's pending Start runs before its
        // first Update, so only steps 1 and 2 are compared for a steady speed.
        for (var frame = 0; frame < 3; frame++)
        {
            var x = first.transform.position.x;
            Engine.Step();
            steps.Add(first.transform.position.x - x);
        }
        Assert.NotEqual(0f, steps[1]);
        Assert.Equal(steps[1], steps[2], 4);
        Until(() => !Engine.Objects.Contains(first));
        // Destruction happens at the end of the frame that reaches the delay, so up to 0.05 s, 2.5
        // frames, late is allowed.
        Assert.InRange(Time.time - times[0], 10f, 10.05f);
        Until(() => MasterSpawnScript.clickGuard);
        Assert.Equal(MasterSpawnScript.spawnNum, times.Count);
        // Gaps between sheep of 1.5 to 5 s, with 0.03 s, about 1.5 frames, of slack either side.
        for (var n = 1; n < times.Count; n++) Assert.InRange(times[n] - times[n - 1], 1.5f - 0.03f, 5f + 0.03f);
    }

    [Fact]
    public void Clicks_and_keys_count_and_backspace_takes_one_away()
    {
        StartGame();
        Seen.Clear();
        Click();
        foreach (var digit in "123456789") Engine.Key(digit.ToString());
        Engine.Key("backspace");
        Engine.Step();
        // The asserted total is 1 for the click, 1 + 2 + … + 9 = 45 for the keys, less 1 for
        // backspace; each of the 11 inputs plays a click.
        Assert.Equal("45", Text("Counter"));
        Assert.Equal(11, Seen.Count(seen => seen == new Happening("sound", "Sounds", "click")));
    }

    [Fact]
    public void An_exact_count_passes_and_continue_starts_the_next_wave()
    {
        StartGame();
        var sheep = MasterSpawnScript.spawnNum;
        CountWave(0);
        Assert.Equal("Correct!", Text("Correct"));
        Assert.Equal(sheep.ToString(), Text("Score"));
        Assert.Equal(sheep, SaveLoad.LoadScore());
        Assert.True(Heard("sound", "Sounds", "pass"));
        Click("Continue");
        Assert.Null(Find("Continue"));
        Assert.Equal("", Text("Correct"));
        Assert.Equal(2, MasterSpawnScript.waveNumber);
        Seen.Clear();
        Engine.Wait(5f);
        Assert.Contains(Seen, seen => seen.Subject == "Sheep");
    }

    [Fact]
    public void A_count_one_over_fails()
    {
        StartGame();
        CountWave(1);
        Assert.Equal("Oops!", Text("Oops"));
        Assert.Equal("You counted 0 sheep!", Text("YouCounted"));
        Assert.Equal(MasterSpawnScript.spawnNum.ToString(), Text("TrueCount"));
        Assert.True(Heard("sound", "Sounds", "fail"));
        Assert.True(Heard("animation", "Boy", "wake"));
        Assert.True(Heard("animation", "Pillow", "PillowStop"));
        Assert.NotNull(Find("TryAgain"));
        Assert.NotNull(Find("Share"));
    }

    [Fact]
    public void Try_again_starts_over_from_wave_1()
    {
        StartGame();
        CountWave(0);
        Click("Continue");
        CountWave(1);
        Seen.Clear();
        Click("TryAgain");
        // The first try again also shows the advert, as the next test checks, so it is closed
        // before the new wave is looked at.
        Click("AdClose");
        Assert.Equal(1, MasterSpawnScript.waveNumber);
        Assert.InRange(MasterSpawnScript.spawnNum, 5, 9);
        Assert.Equal("0", Text("Score"));
        Assert.True(Heard("animation", "Boy", "sleep"));
        Assert.True(Heard("sound", "Sounds", "snore (loop)"));
        Assert.Null(Find("Share"));
        Assert.Null(Find("TryAgain"));
    }

    [Fact]
    public void The_advert_shows_on_every_second_try_again_from_the_first_and_pauses_until_closed()
    {
        StartGame();
        CountWave(1);
        Click("TryAgain");
        Assert.True(Find("AdImage1").GetComponent<Renderer>().enabled);
        Assert.False(Find("Score").GetComponent<Renderer>().enabled);
        Assert.NotEqual("", Text("AdText"));
        Assert.True(Heard("sound", "Sounds", "theme"));
        Seen.Clear();
        // Wait counts frames, not clock time: even with timeScale at 0, where Time.time stands
        // still, these 500 frames run, so no sheep shows the wave is held.
        Engine.Wait(10f);
        Assert.DoesNotContain(Seen, seen => seen.Subject == "Sheep");
        Click("AdPlay");
        // Seen was cleared before the wait, so exactly one URL opening is expected.
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Seen.Single(seen => seen.Kind == "url opened").Detail);
        Click("AdClose");
        Assert.False(Find("AdImage1").GetComponent<Renderer>().enabled);
        Assert.Null(Find("AdClose"));
        Assert.Equal(1f, Time.timeScale);
        CountWave(1);
        // The second try again shows no advert: the advert comes on the first, third and so on.
        Click("TryAgain");
        Assert.Null(Find("AdClose"));
        Assert.Equal("", Text("AdText"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Share_opens_the_share_page()
    {
        StartGame();
        CountWave(1);
        Click("Share");
        Engine.Wait(0.2f);
        Assert.Contains(Seen, seen => seen.Kind == "url opened");
    }

    [Fact]
    public void Passing_raises_the_dream_and_the_lights_and_failing_and_trying_again_reset_them()
    {
        StartGame();
        var dream = Find("Dream");
        CountWave(0);
        Engine.Wait(1f);
        // After one passed wave and 1 s, the dream is at alpha 0.02 and turned away from the
        // identity rotation, and the room light is down from 1 to 0.9.
        Assert.Equal(0.02f, dream.GetComponent<Renderer>().material.color.a);
        Assert.NotEqual(1f, dream.transform.rotation.w);
        Assert.Equal(1, Find("DreamLight").GetComponent<DreamLight>().Dream);
        Assert.Equal(0.9f, Intensity("RoomLight"));
        Click("Continue");
        CountWave(1);
        Assert.Equal(0f, dream.GetComponent<Renderer>().material.color.a);
        Click("TryAgain");
        Engine.Step();
        Assert.Equal(0, Find("DreamLight").GetComponent<DreamLight>().Dream);
        Assert.Equal(1f, Intensity("RoomLight"));
    }

    [Theory]
    [InlineData(201, "Hint2", "Hint1")]
    [InlineData(369, "Hint1", "Hint2")]
    public void A_hint_shows_for_a_best_score_in_its_range_and_goes_after_10_s(int best, string shown, string hidden)
    {
        // A best of 201 shows Hint2 and one of 369 shows Hint1; 10 s later the shown hint's object
        // is destroyed while the other stays.
        SaveLoad.SaveScore(best);
        StartGame();
        Assert.NotEqual("", Text(shown));
        Assert.Equal("", Text(hidden));
        Engine.Wait(10f);
        Assert.Null(Find(shown));
        Assert.NotNull(Find(hidden));
    }

    [Fact]
    public void Quit_in_a_level_resets_the_game_and_returns_to_the_menu()
    {
        StartGame();
        CountWave(0);
        // Click runs the release frame to its end, where a requested level loads, so the menu is
        // already in place when Click returns.
        Click("Quit");
        Assert.Equal("Menu", Engine.Level);
        Assert.Equal(0, MasterSpawnScript.totalSheepNumber);
        Assert.Equal(1, MasterSpawnScript.waveNumber);
        Assert.Equal(0.2f, MasterSpawnScript.sheepScale);
        Assert.Equal(0, DreamScript.Dream);
        Assert.Equal(0, LightScript.DreamLights);
    }

    [Fact]
    public void Quit_in_the_menu_quits_the_game()
    {
        Engine.LoadLevel("Menu");
        Click("Quit");
        // Quit from the menu waits: not quit right after the click, quit within 0.5 s, or 25
        // frames.
        Assert.False(Engine.HasQuit);
        Engine.Wait(0.5f);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void Sleep_mode_counts_clicks_on_the_counter_and_passes_each_wave_into_the_next()
    {
        Engine.LoadLevel("Menu");
        Click("Sleepmode");
        Engine.Wait(8.5f);
        Assert.DoesNotContain(Seen, seen => seen.Subject == "Sheep");
        Click("Counter");
        Assert.Equal("1", Text("Counter"));
        Until(() => MasterSleepMode.waveNumber == 2, 100f);
        Assert.True(Heard("sound", "Sounds", "pass"));
        Assert.Equal(0.9f, Intensity("RoomLight"));
        Seen.Clear();
        Engine.Wait(6f);
        Assert.Contains(Seen, seen => seen.Subject == "Sheep");
    }

    [Fact]
    public void Advanced_sheep_shrink_by_the_compounding_scale()
    {
        StartGame("Advancedmode");
        Until(() => Find("Sheep") != null);
        // The extra Step makes sure the copied sheep's pending Start, if any, and an Update have
        // run before its scale is read.
        Engine.Step();
        // The first-wave sheep is at scale 0.8 and, after a passed wave, the next sheep at 0.79,
        // both to 4 decimals.
        Assert.Equal(0.8f, Find("Sheep").transform.localScale.x, 4);
        CountWave(0);
        Click("Continue");
        Seen.Clear();
        Until(() => Seen.Any(seen => seen.Subject == "Sheep"));
        Engine.Step();
        Assert.Equal(1f - 0.21f, Engine.Objects.Last(shown => shown.name == "Sheep").transform.localScale.x, 4);
    }
}
