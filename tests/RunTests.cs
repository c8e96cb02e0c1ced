/*
 * Plays whole runs of the Game scene through Play's click, press, release and wait commands, and
 * checks positions, speeds, flags, animator and audio records, texts and saves at chosen moments.
 * Many checks sit just before and just after a timer should end, so the times pin a duration to
 * within a fraction of a second. Spawners are turned off where a test needs the field to itself,
 * and items are spawned a set distance ahead of the runner so their pick-up time is known. Crash
 * places an obstacle 1.5 ahead of the runner and then waits 2 s.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 8-14: start, running, pick-ups, head-start, pause, death and revive, end of run.</summary>
public class RunTests
{
    static Vector3 At(string name) => Play.Find(name).transform.position;
    /// <summary>
    /// Rex's stub animator records every trigger it is asked for, which the attack and revive
    /// checks read.
    /// </summary>
    static Animator Rex => Play.Get<Animator>("Rex");
    /// <summary>
    /// The three triggers that count as an attack by Rex.
    /// </summary>
    static bool Attack(string asked) => asked == "SetTrigger rBite" || asked == "SetTrigger rHead" || asked == "SetTrigger rRoar";
    /// <summary>
    /// Collider radius and the latest Slide bool; standing gives (0.6, "SetBool Slide False").
    /// </summary>
    static (float, string) SlideBody => (Play.Motor.CircleCollider2D.radius, Play.Motor.TheAnimator.Asked.Last(a => a.StartsWith("SetBool Slide")));

    [Fact]
    public void StartZeroesTheHudThenRunnerCameraDinosaurAndSpawnersStartInTurn()
    {
        var p = new Play();
        // 1001 is just over the 1000 coins that the head-start offer needs.
        Play.Data.MyGlob_COINS = 1001;
        // A stale score is written in, so the "0" asserted after Start proves that Start clears
        // it.
        Play.Find("GamePlayScoreText").GetComponent<Text>().text = "12";
        p.Do("click Menu OnClickStart");
        Assert.Equal(("0", "0"), (Play.Text("GamePlayScoreText"), Play.Text("PlaymodeCoinsText")));
        Assert.True(Play.Active("Panel_PlayMode") && Play.Active("Button_Headstart") && !Play.Active("Panel_TapToStart"));
        Assert.Equal("Run", Play.Get<AudioSource>("Menu").clip.name);
        // One second in, the camera sits at x -10, Rex has roared, and the runner still waits at
        // -2.8. The runner moves by 3.1 s, and the first obstacle appears between 3.1 s and 5.1 s.
        p.Do("wait 1");
        Assert.Equal(-10f, At("Camera").x);
        Assert.Contains("SetTrigger Roar", Rex.Asked);
        Assert.Equal(-2.8f, Play.Runner.x);
        p.Do("wait 2.1");
        Assert.True(Play.Motor.IsMoving && Play.Runner.x > -2.8f);
        Assert.Empty(Play.Clones("EnemyDino"));
        p.Do("wait 2");
        // Once all are running, Rex keeps 6 behind the runner and the camera 4.8 to 5 ahead.
        Assert.Equal(Play.Runner.x - 6f, At("Rex").x, 3);
        Assert.InRange(At("Camera").x - Play.Runner.x, 4.8f, 5f);
        Assert.Single(Play.Clones("EnemyDino"));
        // Invincible, the runner survives the next 5 s, long enough for Rex to start attacking.
        Play.Hits.ImInvincible = true;
        p.Do("wait 5");
        Assert.Contains(Rex.Asked, Attack);
    }

    [Fact]
    public void RunningGrowsSpeedEachFixedStepShowsDistanceJumpsLandsAndSlides()
    {
        var p = new Play();
        p.Do("click Menu OnClickStart", "wait 3.5");
        float speed = Play.Motor.Speed;
        p.Do("wait 1");
        // One second is 50 fixed steps of 0.02 s, each adding SpeedMultiplier × 0.02, so one
        // second adds SpeedMultiplier to the speed.
        Assert.Equal(speed + 50 * Play.Motor.SpeedMultiplier * 0.02f, Play.Motor.Speed, 4);
        // The score shows the runner's x rounded with thousands separators.
        Assert.Equal(Mathf.Round(Play.Runner.x).ToString("#,##0"), Play.Text("GamePlayScoreText"));

        var body = Play.Get<Rigidbody2D>("Runner");
        // Jump timeline: at 0.1 s the runner is above the ground at y -2 and the jump button is
        // hidden. At 0.5 s the runner is falling with FallMultiplier gravity. At 1 s it has landed
        // at -2, gravity is back to 3 and the button is shown again.
        p.Do("press Up", "wait 0.1");
        Assert.True(Play.Motor.IsJumping && Play.Runner.y > -2f && !Play.Active("B_Jump"));
        p.Do("wait 0.4");
        Assert.Equal(Play.Motor.FallMultiplier, body.gravityScale);
        p.Do("wait 0.5");
        Assert.False(Play.Motor.IsJumping);
        Assert.Equal(-2f, Play.Runner.y, 4);
        Assert.Equal(3f, body.gravityScale);
        Assert.True(Play.Active("B_Jump"));

        // Sliding swaps the upper collider for the lower one and halves the circle radius from 0.6
        // to 0.3; releasing restores both.
        p.Do("press Down");
        Assert.True(Play.Motor.IsSliding && Play.Motor.CollDownGO.enabled && !Play.Motor.CollUpGO.enabled);
        Assert.Equal(0.3f, Play.Motor.CircleCollider2D.radius);
        p.Do("wait 0.5", "release Down");
        Assert.True(!Play.Motor.IsSliding && !Play.Motor.CollDownGO.enabled && Play.Motor.CollUpGO.enabled);
        Assert.Equal(0.6f, Play.Motor.CircleCollider2D.radius);
    }

    [Fact]
    public void PickUpsCountCoinsAndGemsRunPowersForTheirTimeAndObstaclesKill()
    {
        var p = new Play();
        // The Rex, power and level spawners are stopped so that only the items spawned here are
        // met.
        p.Do("click Menu OnClickStart", "click RexSpawner StopSpawner", "click PowersSpawner PowersSp_OFF", "click LevelGenerator LevelSp_OFF", "wait 3.5");
        // A CoinsRow is worth 8 coins. With the doubler the second row adds 16, giving 24.
        Play.Spawn("CoinsRow", 2f, 0f);
        p.Do("wait 2");
        Assert.Equal(8, Play.Hits.GameCoinScoreV2);
        var store = Play.Get<myStoreScript>("Store");
        store.CompraCoinDoublerBool = true;
        Play.Spawn("CoinsRow", 2f, 0f);
        p.Do("wait 2");
        Assert.Equal(24, Play.Hits.GameCoinScoreV2);
        Assert.Equal("24", Play.Text("PlaymodeCoinsText"));
        store.CompraCoinDoublerBool = false;
        Play.Spawn("Gem", 2f, 1.7f);
        p.Do("wait 1");
        Assert.Equal(1, Play.Data.MyGlob_GEMS);
        Assert.Equal("1", Play.Text("PlaymodeGemsText"));

        // Shield timeline after pick-up: the obstacle does not kill, the shield visual is gone by
        // 7.5 s, and invincibility lasts past that until 9.5 s at the latest.
        Play.Spawn("Shield", 2f, 1.7f);
        p.Do("wait 1");
        Assert.True(Play.Hits.ImInvincible && Play.Active("ShieldOn"));
        Play.Spawn("EnemyDino", 1.5f, 0f);
        p.Do("wait 6.5");
        Assert.False(Play.Motor.IsDead);
        Assert.True(!Play.Active("ShieldOn") && Play.Hits.ImInvincible);
        p.Do("wait 2");
        Assert.False(Play.Hits.ImInvincible);

        // The magnet sits 1 above the runner and pulls in a row placed high at y +2.5. All 8 coins
        // are taken (24 + 8 = 32), and the magnet is gone within 8 s.
        Play.Spawn("Magnet", 2f, 1.7f);
        p.Do("wait 0.5");
        Assert.True(Play.Active("CoinMagnet"));
        Assert.Equal(Play.Runner + new Vector3(0f, 1f), At("CoinMagnet"));
        var high = Play.Spawn("CoinsRow", 4f, 2.5f);
        p.Do("wait 2");
        Assert.Equal(32, Play.Hits.GameCoinScoreV2);
        Assert.All(Enumerable.Range(0, 8), i => Assert.False(high.transform.GetChild(i).gameObject.activeSelf));
        p.Do("wait 5.5");
        Assert.False(Play.Active("CoinMagnet"));

        // At level 0 the boost gives a velocity of 20 and invincibility, and both end within 10 s.
        Play.Spawn("Boost", 2f, 1.7f);
        p.Do("wait 1");
        Assert.True(Play.Motor.IsNitro && Play.Hits.ImInvincible);
        Assert.Equal(20f, Play.Motor.Rigidbody2D_TheGoatFather.velocity.x);
        p.Do("wait 9");
        Assert.False(Play.Motor.IsNitro || Play.Hits.ImInvincible);

        p.Crash();
        Assert.True(Play.Motor.IsDead);
        // A crash while already dead asks for Die no second time.
        p.Crash();
        Assert.Single(Play.Motor.TheAnimator.Asked, a => a == "SetTrigger Die");
    }

    [Fact]
    public void EachPowerEndsOnItsOwnTimeAndInvincibilityStaysWhileAShieldOrBoostIsOn()
    {
        var p = new Play();
        // With shield level 1 the shield ends before 9.5 s. Boost level 3 picked up at about 6 s
        // keeps nitro until about 16 s and ends by 16.5 s, a little over 10 s. Invincibility holds
        // as long as either power is on.
        Play.Data.MyGlob_POWER_SHIELD = 1;
        Play.Data.MyGlob_POWER_BOOST = 3;
        p.Do("click Menu OnClickStart", "click PowersSpawner PowersSp_OFF", "wait 3.5");
        Play.Spawn("Shield", 2f, 1.7f);
        p.Do("wait 6");
        Play.Spawn("Boost", 2f, 1.7f);
        p.Do("wait 3");
        Play.Spawn("Magnet", 2f, 1.7f);
        p.Do("wait 0.5");
        Assert.True(Play.Motor.IsNitro && Play.Hits.ImInvincible && !Play.Active("ShieldOn"));
        p.Do("wait 2");
        Assert.True(Play.Hits.ImInvincible);
        p.Do("wait 4.5");
        Assert.True(Play.Motor.IsNitro && !Play.Motor.IsDead);
        p.Do("wait 0.5");
        Assert.False(Play.Motor.IsNitro);

        // A second shield renews the first: the first one's timer ends neither it nor invincibility.
        Play.Spawn("Shield", 2f, 1.7f);
        // The second shield is taken 5 s after the first; 5.5 s later, past the first one's end,
        // both the shield and invincibility remain.
        p.Do("wait 5");
        Play.Spawn("Shield", 2f, 1.7f);
        p.Do("wait 5.5");
        Assert.True(Play.Active("ShieldOn") && Play.Hits.ImInvincible && !Play.Motor.IsDead);
    }

    [Fact]
    public void AJumpDuringTheHeadStartLandsSoTheJumpAfterItWorks()
    {
        var p = new Play();
        // 2000 coins and head-start level 0: a jump pressed at 4 s, inside the head start, leaves
        // the runner grounded with the jump button hidden.
        Play.Data.MyGlob_COINS = 2000;
        p.Do("click Menu OnClickStart", "click Runner OnClickHeadStart", "wait 4", "press Up", "wait 0.5");
        Assert.False(Play.Motor.IsJumping || Play.Active("B_Jump"));
        // By 16 s the head start is over and a jump lifts the runner above -1 within 0.2 s.
        p.Do("wait 11.5", "press Up", "wait 0.2");
        Assert.True(Play.Runner.y > -1f);
    }

    [Fact]
    public void HeadStartCostsCoinsRunsNitroForTenPlusLevelSecondsThenPowersSpawnAgain()
    {
        var p = new Play();
        // Level 2 with 1500 coins: the head start costs 1000, leaving 500. Nitro begins once the
        // run starts at about 3 s and lasts 10 + 2 = 12 s, so it is still on at 14.9 s and off at
        // 15.1 s.
        Play.Data.MyGlob_COINS = 1500;
        Play.Data.MyGlob_POWER_HEADSTART = 2;
        p.Do("click Menu OnClickStart", "click Runner OnClickHeadStart");
        Assert.Equal(500, Play.Data.MyGlob_COINS);
        Assert.False(Play.Active("Button_Headstart"));
        p.Do("wait 3");
        Assert.True(Play.Motor.IsNitro && Play.Hits.ImInvincible && Play.Active("HeadstartFx"));
        p.Do("wait 11.9");
        Assert.True(Play.Motor.IsNitro);
        p.Do("wait 0.2");
        Assert.False(Play.Motor.IsNitro || Play.Active("HeadstartFx"));
        // Speed drops to 5.4 after the nitro. Invincibility lasts at most 2 s longer, and the
        // power spawner yields its first gem within 3 s.
        Assert.Equal(5.4f, Play.Motor.Speed, 1);
        Assert.True(Play.Hits.ImInvincible);
        p.Do("wait 2");
        Assert.False(Play.Hits.ImInvincible);
        Assert.Empty(Play.Clones("Gem"));
        p.Do("wait 3");
        Assert.Single(Play.Clones("Gem"));
    }

    [Fact]
    public void PauseFreezesPlayAndContinuesRestartsOrGoesToTheMenu()
    {
        var p = new Play();
        // Pausing sets timeScale to 0, so 2 s of waiting leaves the runner where it was.
        p.Do("click Menu OnClickStart", "wait 4", "click Menu OnClickPause");
        var x = Play.Runner.x;
        p.Do("wait 2");
        Assert.True(Play.Active("Panel_Pause"));
        Assert.Equal((0f, x), (Time.timeScale, Play.Runner.x));
        p.Do("click Menu OnClickPauseContinue", "wait 0.5");
        Assert.True(Play.Runner.x > x && !Play.Active("Panel_Pause"));
        // Restarting from pause sets timeScale back to 1, moves the runner to -2.8 and resets the
        // slide body, and the runner stands until the next start.
        p.Do("press Down", "wait 0.1", "click Menu OnClickPause", "click Menu OnClickPauseRestart");
        Assert.Equal((1f, -2.8f), (Time.timeScale, Play.Runner.x));
        Assert.Equal((0.6f, "SetBool Slide False"), SlideBody);
        Assert.True(Play.Active("Panel_PlayMode") && !Play.Motor.IsMoving);
        // Going back to the menu from pause shows the title screen and switches the Menu source
        // back to the Menu clip.
        p.Do("wait 3.5", "click Menu OnClickPause", "click Menu OnClickPauseMainMenu");
        Assert.True(Play.Active("Panel_TapToStart") && !Play.Active("Panel_PlayMode"));
        Assert.Equal("Menu", Play.Get<AudioSource>("Menu").clip.name);
    }

    [Fact]
    public void RestartLeavesNoChunkPlaceTimerOrFallGravityOfTheRunBefore()
    {
        var p = new Play();
        Play.Data.MyGlob_COINS = 3000;
        // Run 1 passes two chunks in a head-start; run 2 picks a shield and restarts mid-fall.
        p.Do("click Menu OnClickStart", "click Runner OnClickHeadStart", "wait 4", "click Menu OnClickPause", "click Menu OnClickPauseRestart", "wait 3.5");
        // The shield is spawned on the runner itself, so it is taken at once.
        Play.Spawn("Shield", 0f, 0f);
        p.Do("wait 0.1", "press Up", "wait 0.5");
        Assert.True(Play.Hits.ImInvincible && Play.Get<Rigidbody2D>("Runner").gravityScale == Play.Motor.FallMultiplier);
        // Restarting mid-fall with a new head start, 3.5 s later there is exactly one coin chunk,
        // placed at x 10, so nothing from earlier runs is left.
        p.Do("click Menu OnClickPause", "click Menu OnClickPauseRestart", "click Runner OnClickHeadStart", "wait 3.5");
        Assert.Equal(10f, Assert.Single(Play.Clones("CoinsRow").Concat(Play.Clones("CoinsArc"))).transform.position.x);
        // At 12.5 s the new head start still runs, so an earlier run's timer did not end it, and
        // gravity is back to 3 rather than the fall value.
        p.Do("wait 9");
        Assert.True(Play.Motor.IsNitro && Play.Hits.ImInvincible);
        Assert.Equal(3f, Play.Get<Rigidbody2D>("Runner").gravityScale);
    }

    [Fact]
    public void CrashStopsTheChaseAndReviveWithGemsOrVideoResumesWhereTheRunnerStopped()
    {
        var p = new Play();
        // 5 gems are enough for the first revive, which costs 2. The runner is sliding when it
        // crashes, and the revive must bring it back standing.
        Play.Data.MyGlob_GEMS = 5;
        p.Do("click Menu OnClickStart", "wait 4", "press Down");
        p.Crash();
        Assert.True(Play.Motor.IsDead);
        Assert.False(Play.Get<CameraMotorScript>("Camera").IsOnPosition || Play.Get<myHaunterMotorScript>("Rex").IsMoving);
        // The attack loop that was still to start when the runner crashed does not start after it.
        p.Do("wait 4.5");
        Assert.DoesNotContain(Rex.Asked, Attack);
        Assert.True(Play.Active("Panel_Resurrect"));
        Assert.Equal("2", Play.Text("GemsToResuText"));
        Assert.True(Play.Get<Button>("B_Resurrect").interactable);
        var x = Play.Runner.x;
        Assert.Equal(Play.Motor.DeadPosX, x);
        // Reviving with gems takes 2 (5 → 3). The countdown panel lasts about 3 s, during which
        // the runner stays dead, and Rex is asked for Dead.
        p.Do("click Menu OnClickResuGems", "wait 2.9");
        Assert.Equal(3, Play.Data.MyGlob_GEMS);
        Assert.True(Play.Active("Panel_CountDown") && Play.Motor.IsDead);
        Assert.Contains("SetTrigger Dead", Rex.Asked);
        p.Do("wait 0.1");
        Assert.False(Play.Motor.IsDead || Play.Active("Panel_CountDown"));
        // The run resumes within 0.2 of the x where the runner died.
        Assert.InRange(Play.Runner.x, x, x + 0.2f);
        Assert.Equal((0.6f, "SetBool Slide False"), SlideBody);

        p.Crash();
        // A revive by video costs no gems.
        Assert.Contains("rewarded video ad shown", p.Do("click Menu OnClickResuVideo", "wait 3.1"));
        Assert.False(Play.Motor.IsDead);
        Assert.Equal(3, Play.Data.MyGlob_GEMS);
    }

    [Fact]
    public void SkipBanksTheRunsCoinsAndDistanceAndDoublesCoinsByVideo()
    {
        var p = new Play();
        Play.Data.MyGlob_COINS = 100;
        // 100 coins at the start; the run lasts about 6.3 s with Rex stopped and then crashes.
        p.Do("click Menu OnClickStart", "click RexSpawner StopSpawner", "wait 6.3");
        p.Crash();
        var distance = Play.Motor.GameDistanceScore;
        Assert.True(distance > 10f);
        p.Do("click Menu OnClickResuSkip");
        Assert.True(Play.Active("Final_Panel") && Play.Active("NewBestText") && !Play.Active("Panel_PlayMode"));
        // Skipping banks the run. The 8 coins picked up give 108, and the distance becomes both
        // the best and the total, since both were 0, and it is saved at once.
        Assert.Equal((distance.ToString("#,##0"), "8"), (Play.Text("FinalDistanceText"), Play.Text("FinalCoinsText")));
        Assert.Equal((108, distance, distance), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_SCORE_DISTANCE, Play.Data.MyGlob_TOTAL_DISTANCE));
        Assert.Contains("MyGlob_COINS\tint\t108", Play.SavedText);

        // Doubling adds the run's 8 coins again (108 → 116, shown as 16), hides the button and
        // saves.
        p.Do("click Menu OnClickFinalDoubleCoins");
        Assert.Equal((116, "16"), (Play.Data.MyGlob_COINS, Play.Text("FinalCoinsText")));
        Assert.False(Play.Active("Button_DoubleCoins"));
        Assert.Contains("MyGlob_COINS\tint\t116", Play.SavedText);
        p.Do("click Menu OnClickFinalHome");
        Assert.True(Play.Active("Panel_TapToStart") && !Play.Active("Final_Panel"));
        // A fresh boot that has reached Game shows the banked distance as the best score.
        new Play("Boot", keepSaves: true).Do("wait 2.1");
        Assert.Equal($"{distance:#,##0} m", Play.Text("BestScoreText"));
    }
}
