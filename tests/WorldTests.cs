/*
 * Check world behaviour through the Play harness: level chunks placed as the runner advances,
 * spawner switches, despawning of what falls behind, animations and sounds, camera sizing,
 * parallax background, panels that hide themselves, and the respawn example. Objects come from the
 * Pooly pool, so several tests despawn every clone and spawn again to confirm that the same
 * instance is reused and reset. Play.Clones lists active copies of a prefab, Play.Spawn places one
 * at given coordinates, and Play.Runner gives the runner's position.
 */
using System.Linq;
using Ez.Pooly;
using UnityEngine;
using Xunit;

/// <summary>Jobs 22-28: level chunks, spawner switches, clean-up, life around, camera and background,
/// self-hiding panels, the respawn example.</summary>
public class WorldTests
{
    /// <summary>
    /// Returns the named object's world position.
    /// </summary>
    static Vector3 At(string name) => Play.Find(name).transform.position;

    [Fact]
    public void ChunksSpawnEachTimeTheRunnerPassesAndReusedChunksShowTheirCoinsAgain()
    {
        var p = new Play();
        // Stopping the enemy spawner leaves only the level chunks to check; after 4 seconds the
        // generator has moved to x 15 and placed a coin row at (10, −2).
        p.Do("click Menu OnClickStart", "click RexSpawner StopSpawner", "wait 4");
        Assert.Single(Play.Clones("LevelPiece"));
        Assert.Equal(9f, At("LevelGeneratorZ").z);
        Assert.Equal(new Vector3(10f, -2f), Assert.Single(Play.Clones("CoinsRow")).transform.position);
        Assert.Equal(15f, At("LevelGenerator").x);
        // One more pass moves the generator 15 further, to 30, with a coin arc placed at 25, while
        // the row and level piece counts stay at one.
        p.Do("wait 2.5");
        var arc = Assert.Single(Play.Clones("CoinsArc"));
        Assert.Equal(25f, arc.transform.position.x);
        Assert.Equal(30f, At("LevelGenerator").x);
        Assert.Single(Play.Clones("CoinsRow"));
        Assert.Single(Play.Clones("LevelPiece"));

        var row = Play.Clones("CoinsRow")[0];
        // The runner passing has collected at least one of the row's first eight coins.
        Assert.Contains(Enumerable.Range(0, 8), i => !row.transform.GetChild(i).gameObject.activeSelf);
        var coin = arc.transform.GetChild(2);
        var home = coin.localPosition;
        // A coin is hidden and moved away from its slot so that reuse from the pool must restore
        // both its visibility and its position.
        coin.gameObject.SetActive(false);
        coin.position = Play.Runner;
        Pooly.DespawnAllClones();
        // The pool hands back the same instances, so they must come back with every coin shown
        // again.
        Assert.Same(arc, Play.Spawn("CoinsArc", 5f, 0f));
        Assert.Same(row, Play.Spawn("CoinsRow", 5f, 0f));
        Assert.True(coin.gameObject.activeSelf);
        Assert.Equal(home, coin.localPosition);
        Assert.All(Enumerable.Range(0, 8), i => Assert.True(row.transform.GetChild(i).gameObject.activeSelf));
    }

    [Fact]
    public void SpawnerSwitchesStartAndStopWithTheirCategoryDespawned()
    {
        var p = new Play();
        foreach (var (spawner, on, off, prefab) in new[] { ("RexSpawner", "StartSpawner", "StopSpawner", "EnemyDino"),
            ("PowersSpawner", "PowersSp_ON", "PowersSp_OFF", "Gem"), ("BirdSpawner", "BGEnemiesSp_ON", "BGEnemiesSp_OFF", "Bird") })
        {
            p.Do($"click {spawner} {on}", "wait 0.1");
            Assert.Single(Play.Clones(prefab));
            // Ten seconds after switching off, no clone of that prefab may remain.
            p.Do($"click {spawner} {off}", "wait 10");
            Assert.Empty(Play.Clones(prefab));
        }
    }

    [Fact]
    public void WhatFallsBehindTheRunnerIsDespawned()
    {
        var p = new Play();
        // An enemy at x −9 survives the check, while one at −11 is despawned, so the cut-off lies
        // between them.
        var near = Play.Spawn("EnemyDino", -9f, 0f);
        var far = Play.Spawn("EnemyDino", -11f, 0f);
        p.Do("wait 0.1");
        Assert.True(near.activeSelf);
        Assert.False(far.activeSelf);
    }

    [Fact]
    public void EnemiesAttackBirdsFlyThunderFlashesAndStepsAndSoundsPlay()
    {
        var p = new Play();
        var enemy = Play.Spawn("EnemyDino", 5f, 0f);
        // The attack must fire between 0.4 and 0.6 seconds after spawning at x 5, together with
        // its sound.
        p.Do("wait 0.4");
        Assert.DoesNotContain("SetTrigger Attack", enemy.transform.GetChild(0).GetComponent<Animator>().Asked);
        p.Do("wait 0.2");
        Assert.Contains("SetTrigger Attack", enemy.transform.GetChild(0).GetComponent<Animator>().Asked);
        Assert.True(enemy.GetComponent<AudioSource>().isPlaying);

        var bird = Play.Spawn("Bird", 0f, 5f).GetComponent<myEnemyBGScript>();
        p.Do("wait 0.02");
        var x = bird.transform.position.x;
        p.Do("wait 1");
        Assert.InRange(bird.Xspeed, 1f, 3f);
        // After one second the bird has moved right by exactly its Xspeed, which lies between 1
        // and 3.
        Assert.Equal(x + bird.Xspeed, bird.transform.position.x, 0.001f);

        // Within 15 seconds the thunder has been triggered with a thunder clip.
        p.Do("wait 15");
        Assert.Contains("SetTrigger Play", Play.Get<Animator>("Thunder").Asked);
        Assert.StartsWith("Thunder", Play.Get<AudioSource>("Thunder").clip.name);
        p.Do("click Rex PlayStep");
        Assert.StartsWith("PlayDelayed Step", Play.Get<AudioSource>("Rex").Asked.Last());
        p.Do("click ButtonSound PlaySound");
        Assert.Equal("PlayOneShot Click", Play.Get<AudioSource>("Sounds").Asked.Last());
    }

    [Fact]
    public void AnEnemyThatThePoolSpawnsAgainAttacksAgain()
    {
        var p = new Play();
        var enemy = Play.Spawn("EnemyDino", 5f, 0f);
        p.Do("wait 0.6");
        Pooly.DespawnAllClones();
        Assert.Same(enemy, Play.Spawn("EnemyDino", 5f, 0f));
        p.Do("wait 0.6");
        // A respawned enemy attacks again, so its animator is asked twice in total.
        Assert.Equal(2, enemy.transform.GetChild(0).GetComponent<Animator>().Asked.Count(a => a == "SetTrigger Attack"));
    }

    [Fact]
    public void CameraSizeFollowsAspectBackgroundScrollsAndShadowAndMagnetFollow()
    {
        var p = new Play();
        var camera = Play.Get<Camera>("Camera");
        // Changing the aspect only takes effect when Start runs again: 1.5 gives size 5.2 and 1.6
        // gives 4.8.
        Assert.Equal(4.5f, camera.orthographicSize);
        foreach (var (aspect, size) in new[] { (1.5f, 5.2f), (1.6f, 4.8f) })
        {
            camera.aspect = aspect;
            p.Do("click Camera Start");
            Assert.Equal(size, camera.orthographicSize);
        }
        p.Do("click Menu OnClickStart", "click RexSpawner StopSpawner", "wait 5");
        // The shadow trails the runner by at most 0.2 units.
        Assert.InRange(Play.Runner.x - At("Shadow").x, 0f, 0.2f);
        var bg = Play.Get<myBackgroundScrollingParallax>("Background");
        float camX = At("Camera").x, bgX = At("Background").x;
        p.Do("wait 0.5");
        // The background moves half as far as the camera in the same time.
        Assert.Equal(bgX + (At("Camera").x - camX) * 0.5f, At("Background").x, 3);
        Assert.Equal((0, 2), (bg.LeftIndex, bg.RightIndex));
        p.Do("wait 4");
        // After further scrolling the tile indices rotate from (0, 2) to (1, 0), and tile 0 now
        // sits 20 units to the right of tile 2.
        Assert.Equal((1, 0), (bg.LeftIndex, bg.RightIndex));
        Assert.Equal(At("BGTile2").x + 20f, At("BGTile0").x, 3);
        Play.Find("CoinMagnet").SetActive(true);
        p.Do("wait 0.1");
        // The active magnet sits one unit above the runner.
        Assert.Equal(Play.Runner + new Vector3(0f, 1f), At("CoinMagnet"));
    }

    [Fact]
    public void InfoPanelHidesAfterThreeSecondsOfPlayAndLoadingPanelAfterItsWaitTime()
    {
        var p = new Play();
        // Five seconds spent paused do not count toward the three seconds: the info panel is still
        // shown at 2.8 seconds of play and gone by 3.0.
        p.Do("click Store OnClickRestore", "click Menu OnClickPause", "wait 5", "click Menu OnClickPauseContinue", "wait 2.8");
        Assert.True(Play.Active("Panel_Info"));
        p.Do("wait 0.2");
        Assert.False(Play.Active("Panel_Info"));
        // The loading panel is still shown 0.9 seconds after returning to the main menu and gone
        // by 1.1.
        p.Do("click Menu OnClickPause", "click Menu OnClickPauseMainMenu", "wait 0.9");
        Assert.True(Play.Active("Panel_Loading"));
        p.Do("wait 0.2");
        Assert.False(Play.Active("Panel_Loading"));
    }

    [Fact]
    public void RespawnPrefabIsCopiedAtTheObjectTaggedRespawn()
    {
        // Constructing Play alone places one copy at the respawn point.
        new Play();
        Assert.Equal(At("RespawnPoint"), Assert.Single(Play.Clones("RespawnThing")).transform.position);
    }
}
