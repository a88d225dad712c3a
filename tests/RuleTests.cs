/*
 * Checks single game rules through the Play harness: a miscount ends the game, guarded input is
 * ignored, waves use every sheep template and both spawn points, speed follows its table, the best
 * score only rises, sheep scale compounds, adverts cycle and the room light dims. Each test starts
 * from the menu or the sleepysheep level, acts by clicks, keys and frame steps, then asserts on
 * the game's static fields, shown objects or heard happenings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void A_count_one_under_fails()
    {
        StartGame();
        // An offset of -1 keys in one fewer than spawnNum, so the judged round must fail.
        CountWave(-1);
        Assert.True(MasterSpawnScript.gameOver);
        Assert.False(MasterSpawnScript.roundPass);
    }

    [Fact]
    public void Nothing_counts_while_input_is_guarded()
    {
        Engine.LoadLevel("sleepysheep");
        // Click with no name passes null to Engine.Click; right after loading, the key and
        // backspace must leave the counter at "0" and play no click sound.
        Click();
        Engine.Key("3");
        Engine.Key("backspace");
        Assert.Equal("0", Text("Counter"));
        Assert.False(Heard("sound", "Sounds", "click"));
    }

    [Fact]
    public void The_advanced_mode_sends_its_waves_again_after_a_quit_once_past_the_tutorial()
    {
        // A saved best of 200 is at least 180, so StartGame skips the tutorial.
        SaveLoad.SaveScore(200);
        StartGame("Advancedmode");
        Click("Quit");
        // Clearing Seen here means only the second start can satisfy the Sheep assertion.
        Seen.Clear();
        StartGame("Advancedmode");
        Engine.Wait(8.1f);
        Assert.Contains(Seen, seen => seen.Subject == "Sheep");
    }

    [Fact]
    public void Waves_send_every_sheep_template_and_start_at_either_spawn_point()
    {
        SaveLoad.SaveScore(200);
        var kinds = new HashSet<string>();
        var starts = new HashSet<float>();
        var first = true;
        // At each Sheep happening the newest object named Sheep gives the template by its script
        // type, and the wave's first sheep gives the spawn point by its x.
        Engine.Happened += seen =>
        {
            if (seen.Subject != "Sheep") return;
            var sheep = Engine.Objects.Last(shown => shown.name == "Sheep");
            kinds.Add(sheep.GetComponent<MonoBehaviour>().GetType().Name);
            if (first) starts.Add(sheep.transform.position.x);
            first = false;
        };
        // Starts waves until 8 kinds and 2 start positions are seen, giving up after 40.
        for (var waves = 0; waves < 40 && (kinds.Count < 8 || starts.Count < 2); waves++)
        {
            first = true;
            StartGame();
            Until(() => MasterSpawnScript.clickGuard);
        }
        Assert.Equal(8, kinds.Count);
        Assert.Equal(2, starts.Count);
    }

    [Fact]
    public void Speed_reads_the_table_for_waves_1_to_9_and_grows_as_a_power_beyond()
    {
        Engine.LoadLevel("sleepysheep");
        var spawner = Find("Counter").GetComponent<MasterSpawnScript>();
        Assert.Equal(new[] { 1f, 2.5f, 3.3f, 3.7f, 3.5f, 3f, 2.8f, 2.7f, 2.41f }, Enumerable.Range(1, 9).Select(spawner.Speed));
        // Wave 10 is past the table, so its value comes from the power rule, checked to 3
        // decimals.
        Assert.Equal(3.348f, spawner.Speed(10), 3);
    }

    [Fact]
    public void The_best_score_is_saved_only_when_the_total_beats_it()
    {
        SaveLoad.SaveScore(1000);
        StartGame();
        CountWave(0);
        Assert.Equal(1000, SaveLoad.LoadScore());
        Assert.Equal("1000", Text("BestScore"));
    }

    [Fact]
    public void The_sheep_scale_compounds_by_1_05_on_a_pass_and_returns_to_0_2_on_a_fail()
    {
        StartGame();
        CountWave(0);
        // 0.2 × 1.05 = 0.21 after one pass, 0.21 × 1.05 = 0.2205 after two; an offset of 1 fails
        // and resets to 0.2.
        Assert.Equal(0.21f, MasterSpawnScript.sheepScale, 5);
        Click("Continue");
        CountWave(0);
        Assert.Equal(0.2205f, MasterSpawnScript.sheepScale, 5);
        Click("Continue");
        CountWave(1);
        Assert.Equal(0.2f, MasterSpawnScript.sheepScale);
    }

    [Fact]
    public void The_advert_texts_and_images_cycle()
    {
        Engine.LoadLevel("sleepysheep");
        var spawner = Find("Counter").GetComponent<MasterSpawnScript>();
        var texts = new List<string>();
        for (var shown = 0; shown < 5; shown++)
        {
            // Each pair of calls shows then hides an advert; image shown % 4 alone is enabled, so
            // the fifth showing repeats the first.
            spawner.ShowAdvert(true);
            Assert.Equal(new[] { shown % 4 }, Enumerable.Range(0, 4).Where(image => spawner.adImages[image].enabled));
            texts.Add(spawner.adText.text);
            spawner.ShowAdvert(true);
            Assert.False(spawner.adBackground.enabled);
        }
        Assert.Equal(4, texts.Distinct().Count());
        Assert.Equal(texts[0], texts[4]);
    }

    [Fact]
    public void The_room_light_dims_at_every_stage_and_goes_to_3_on_game_over()
    {
        Engine.LoadLevel("sleepysheep");
        var last = float.MaxValue;
        for (var stage = 0; stage <= 17; stage++)
        {
            // Each step after nextDream is set must raise DreamLights by one and dim the light.
            Engine.Step();
            Assert.Equal(stage, LightScript.DreamLights);
            Assert.True(Intensity("RoomLight") < last, "stage " + stage);
            last = Intensity("RoomLight");
            MasterSpawnScript.nextDream = true;
        }
        MasterSpawnScript.gameOver = true;
        Engine.Step();
        Assert.Equal(3f, Intensity("RoomLight"));
    }
}
