/*
 * Plays games through the start program and checks what play produces: waves and score, the
 * tutorial, steering, weapon charge and its gauge, explosions, pause, waves queued together,
 * retry, the count of hard waves before the boss, and game over with its saved best and reports.
 * Most tests wait with Game.Until for a condition within a frame budget and assert that the wait
 * succeeded. Active finds objects by name prefix, so clones with any suffix count.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// Objects whose parent is inactive do not count, because activeInHierarchy is false for them.
    /// </summary>
    static bool Active(string prefix)
    {
        return Engine.Objects.Any(o => o.activeInHierarchy && o.name.StartsWith(prefix));
    }

    [Fact]
    public void PlayReleasesWavesAndCountsTheScoreOnTheHud()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Active("ENY_") && clGameData.pProperties.pScore > 0, 3000));
        // The HUD's first text must equal mFormatValue of the score with 7 as its second argument,
        // both read on the same frame.
        Assert.Equal(clAuxFunctions.mFormatValue(clGameData.pProperties.pScore, 7), GameObject.Find("HUD").GetComponentsInChildren<TextMesh>()[0].text);
        Assert.Contains("[Audio] loop Game", Game.Output.ToString());
    }

    [Fact]
    public void TutorialComesFirstScoresNothingAndEndsSaved()
    {
        Game.Start();
        Game.Run("post NTF_PLAY_GAME");
        // A fresh profile has not done the tutorial, so play sends it there first, and an object
        // named TUT_A shows that it has begun.
        Assert.True(Game.Until(() => Active("TUT_A"), 1000));
        // The tutorial ends by clearing the profile's tutorial flag, and its waves leave the score
        // at 0.
        Assert.True(Game.Until(() => !clGameRefs.pProfileManager.mGetTutorial(), 6000));
        Assert.Equal(0, clGameData.pProperties.pScore);
    }

    [Fact]
    public void SteeringTurnsTheShip()
    {
        Game.StartWithoutTutorial();
        Game.Run("key left");
        // Waits both for the player to exist and for its z angle to leave 0 while the left key is
        // held.
        Assert.True(Game.Until(() => clGameRefs.pPlayer != null && clGameRefs.pPlayer.pObject.transform.eulerAngles.z != 0f, 1000));
        Game.Run("key none");
        float angle = clGameRefs.pPlayer.pObject.transform.eulerAngles.z;
        // With no key held, ten more frames must leave the angle exactly as it was, so the turn
        // does not drift on.
        Game.Run("frames 10");
        Assert.Equal(angle, clGameRefs.pPlayer.pObject.transform.eulerAngles.z);
    }

    [Fact]
    public void WeaponZoneChargesTheWeapon()
    {
        Game.Start();
        Game.Run("post NTF_PLAY_GAME");
        // This run starts from a fresh profile, so it goes through the tutorial path. The weapon
        // value must rise above 0, and the zone's activation sound must be printed.
        Assert.True(Game.Until(() => clGameData.pProperties.pWeapon > 0, 3000));
        Assert.Contains("[Audio] WeaponZoneActivate", Game.Output.ToString());
        // Once charged, the weapon fires: an object named PRO_ must appear.
        Assert.True(Game.Until(() => Active("PRO_"), 1000));
    }

    // The weapon value can jump past several lights at once, up or down.
    [Fact]
    public void WeaponGaugeFollowsJumpsBothWays()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Playing, 1000));
        clHUD hud = GameObject.Find("HUD").GetComponent<clHUD>();
        // Setting the value straight to 100 skips every step in between, so a single frame must
        // bring the gauge to its top level 5 and show the full-power object.
        clGameData.pProperties.pWeapon = 100;
        Game.Run("frames 1");
        Assert.Equal(5, hud.pWeapon.pLevel);
        Assert.NotNull(Game.Find("HUD_WeaponFullPower"));
        // Dropping to 10 in one frame must take the level to 0 and shrink the fifth green light to
        // zero scale.
        clGameData.pProperties.pWeapon = 10;
        Game.Run("frames 1");
        Assert.Equal(0, hud.pWeapon.pLevel);
        Assert.Equal(Vector3.zero, hud.pGreenLight[4].localScale);
    }

    [Fact]
    public void ProjectilesDestroyEnemiesWhoseExplosionsThenEnd()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Active("EnemyExplosion"), 20000));
        GameObject explosion = Engine.Objects.First(o => o.activeInHierarchy && o.name.StartsWith("EnemyExplosion"));
        // explosion is a local that is never reassigned, so this can only turn true through the
        // engine's equality of a destroyed object with null.
        Assert.True(Game.Until(() => explosion == null, 300));
    }

    [Fact]
    public void PauseStopsPlayThenContinuesOrLeavesForTheMenu()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Playing, 1000));
        Game.Run("press HUD");
        // The score read right after the press must stay unchanged over 30 paused frames.
        int score = clGameData.pProperties.pScore;
        Game.Run("frames 30");
        Assert.True(clGameData.pPaused);
        Assert.Equal(score, clGameData.pProperties.pScore);
        Game.Run("press pBtContinue", "frames 30");
        Assert.False(clGameData.pPaused);
        Assert.True(clGameData.pProperties.pScore > score);
        // Pausing again and choosing the menu ends the game: the main menu shows and the player
        // reference is cleared.
        Game.Run("press HUD", "press pBtMenu");
        Assert.True(Game.Until(() => clMenuManager.GetInstance().pSubMenu is clSubMain, 600));
        Assert.Null(clGameRefs.pPlayer);
    }

    // Two waves queued on a manager at once, as the game manager queues them when one wave's release comes while
    // another is still running, each release their first element on the same frame.
    static void BothQueuedWavesRelease(string prefix, int perWave, Action queueBoth)
    {
        Func<GameObject[]> active = () => Engine.Objects.Where(o => o.activeInHierarchy && o.name.StartsWith(prefix)).ToArray();
        int released = 0;
        queueBoth();
        // Each frame compares the active set before and after, so released counts only the objects
        // that became active on that frame. The loop stops at the first frame that has any, within
        // 600 frames.
        for (int i = 0; i < 600 && released == 0; i++)
        {
            GameObject[] before = active();
            Game.Run("frames 1");
            released = active().Except(before).Count();
        }
        Assert.True(released > 0);
        // If the second wave waited for the first, the count on that frame would be perWave
        // instead of twice that.
        Assert.Equal(2 * perWave, released);
    }

    [Fact]
    public void WavesQueuedTogetherReleaseSideBySide()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Playing, 1000));
        BothQueuedWavesRelease("TUT_", 1, () => { clGameRefs.pTutorialManager.pScript.mAddToQueue(clTutorialDefs.cTUTORIAL_WAVE_A); clGameRefs.pTutorialManager.pScript.mAddToQueue(clTutorialDefs.cTUTORIAL_WAVE_B); });
        // The barrier, enemy and mine managers get the same wave twice, and each copy must still
        // release on the shared frame.
        BothQueuedWavesRelease("BAR_C", 1, () => { clGameRefs.pBarrierManager.pScript.mAddToQueue(clBarrierDefs.cBARRIER_WAVE_A); clGameRefs.pBarrierManager.pScript.mAddToQueue(clBarrierDefs.cBARRIER_WAVE_A); });
        BothQueuedWavesRelease("ENY_I", 1, () => { clGameRefs.pEnemyManager.pScript.mAddToQueue(clEnemyDefs.cENEMY_WAVE_J); clGameRefs.pEnemyManager.pScript.mAddToQueue(clEnemyDefs.cENEMY_WAVE_J); });
        BothQueuedWavesRelease("MIN_", 1, () => { clGameRefs.pMineManager.pScript.mAddToQueue(clMineDefs.cMINE_WAVE_A); clGameRefs.pMineManager.pScript.mAddToQueue(clMineDefs.cMINE_WAVE_A); });
        // The zone count per wave is taken as the length of cZONE_PATTERN_A, for both zone waves.
        BothQueuedWavesRelease("ZON_", clZoneDefs.cZONE_PATTERN_A.Length, () => { clGameRefs.pZoneManager.pScript.mAddToQueue(clZoneDefs.cZONE_WAVE_A); clGameRefs.pZoneManager.pScript.mAddToQueue(clZoneDefs.cZONE_WAVE_B); });
    }

    // The engine calls mEventBtRetry by name from an event that scene content wires up; the start's send does that.
    [Fact]
    public void RetryStartsANewGameWithoutTheMenu()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => clGameData.pProperties.pScore > 0, 3000));
        Game.Output.GetStringBuilder().Clear();
        Game.Run("send GameManager mEventBtRetry");
        // The score returns to 0 within 120 frames. The new game must then score again with no
        // submenu open.
        Assert.True(Game.Until(() => clGameData.pProperties.pScore == 0, 120));
        Assert.True(Game.Until(() => Game.Playing && clGameData.pProperties.pScore > 0, 3000));
        Assert.Null(clMenuManager.GetInstance().pSubMenu);
        // The capture was cleared before the retry, so the game music loop must be started again
        // for the new game.
        Assert.Contains("[Audio] loop Game", Game.Output.ToString());
    }

    // The boss comes after two hard waves of one game (level 2 is the first hard wave, 3 the second); the ship's energy
    // is kept up so that it lives to see them.
    [Fact]
    public void RetriedGameCountsHardWavesToTheBossAfresh()
    {
        // By these constants, mode index 2 is a hard wave and 3 is the boss.
        const int hard = 2, boss = 3;
        Game.StartWithoutTutorial();
        Assert.True(Game.UntilWithFullEnergy(() => clGameData.pProperties.pLevel == 3, 10000));
        Game.Run("send GameManager mEventBtRetry");
        Assert.True(Game.Until(() => clGameData.pProperties.pLevel == 1, 120));
        // The second game stops at level 3 or at boss mode, whichever comes first, and must then
        // be in hard mode. If the first game's hard waves still counted, boss mode would come
        // first.
        Assert.True(Game.UntilWithFullEnergy(() => clGameData.pProperties.pLevel == 3 || clGameRefs.pGameManager.pModeIdx == boss, 10000));
        Assert.Equal(hard, clGameRefs.pGameManager.pModeIdx);
    }

    [Fact]
    public void GameOverKeepsTheBestScoreForTheNextRunAndTheLeaderboard()
    {
        Game.StartWithoutTutorial();
        // Nothing here keeps the energy up, so the game must reach the End mode by itself within
        // 40000 frames.
        Assert.True(Game.Until(() => Game.Over, 40000));
        int best = clGameRefs.pProfileManager.mGetScore();
        Assert.True(best > 0);
        // The first game's final score becomes the saved best.
        Assert.Equal(clGameData.pProperties.pScore, best);
        Assert.True(Game.Until(() => clMenuManager.GetInstance().pSubMenu is clSubMain, 600));
        Game.Run("post NTF_BTN_SCORES");
        // The Social stub keeps the best reported score per board and prints it here under SCORE.
        Assert.Contains("[Social] leaderboard SCORE " + best, Game.Output.ToString());

        Game.Start(keepSave: true);
        // After a restart that keeps the save, the menu's score text shows that best as formatted
        // by mFormatValue.
        Assert.Equal(clAuxFunctions.mFormatValue(best), Game.Find("pScoreText").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void WebPlayerSubmitsTheScoreAtGameOver()
    {
        Game.Start(RuntimePlatform.WindowsWebPlayer);
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => Game.Over, 40000));
        // On the web player, game over passes the saved score to ExternalCall, which the stub
        // prints as a SubmitStat call.
        Assert.Contains("[ExternalCall] SubmitStat(SCORE, " + clGameRefs.pProfileManager.mGetScore() + ")", Game.Output.ToString());
    }
}
