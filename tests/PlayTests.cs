using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
    static void StartWithoutTutorial()
    {
        Game.StartAfterTutorial();
        Game.Run("post NTF_PLAY_GAME");
    }

    static bool Active(string prefix)
    {
        return Engine.Objects.Any(o => o.activeInHierarchy && o.name.StartsWith(prefix));
    }

    [Fact]
    public void PlayReleasesWavesAndCountsTheScoreOnTheHud()
    {
        StartWithoutTutorial();
        Assert.True(Game.Until(() => Active("ENY_") && clGameData.pProperties.pScore > 0, 3000));
        Assert.Equal(clAuxFunctions.mFormatValue(clGameData.pProperties.pScore, 7), GameObject.Find("HUD").GetComponentsInChildren<TextMesh>()[0].text);
        Assert.Contains("[Audio] loop Game", Game.Output.ToString());
    }

    [Fact]
    public void TutorialComesFirstScoresNothingAndEndsSaved()
    {
        Game.Start();
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => Active("TUT_A"), 1000));
        Assert.True(Game.Until(() => !clGameRefs.pProfileManager.mGetTutorial(), 6000));
        Assert.Equal(0, clGameData.pProperties.pScore);
    }

    [Fact]
    public void SteeringTurnsTheShip()
    {
        StartWithoutTutorial();
        Game.Run("key left");
        Assert.True(Game.Until(() => clGameRefs.pPlayer != null && clGameRefs.pPlayer.pObject.transform.eulerAngles.z != 0f, 1000));
        Game.Run("key none");
        float angle = clGameRefs.pPlayer.pObject.transform.eulerAngles.z;
        Game.Run("frames 10");
        Assert.Equal(angle, clGameRefs.pPlayer.pObject.transform.eulerAngles.z);
    }

    [Fact]
    public void WeaponZoneChargesTheWeapon()
    {
        Game.Start();
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => clGameData.pProperties.pWeapon > 0, 3000));
        Assert.Contains("[Audio] WeaponZoneActivate", Game.Output.ToString());
        Assert.True(Game.Until(() => Active("PRO_"), 1000));
    }

    [Fact]
    public void ProjectilesDestroyEnemiesWhoseExplosionsThenEnd()
    {
        StartWithoutTutorial();
        Assert.True(Game.Until(() => Active("EnemyExplosion"), 20000));
        GameObject explosion = Engine.Objects.First(o => o.activeInHierarchy && o.name.StartsWith("EnemyExplosion"));
        Assert.True(Game.Until(() => explosion == null, 300));
    }

    [Fact]
    public void PauseStopsPlayThenContinuesOrLeavesForTheMenu()
    {
        StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Playing, 1000));
        Game.Run("press HUD");
        int score = clGameData.pProperties.pScore;
        Game.Run("frames 30");
        Assert.True(clGameData.pPaused);
        Assert.Equal(score, clGameData.pProperties.pScore);
        Game.Run("press pBtContinue", "frames 30");
        Assert.False(clGameData.pPaused);
        Assert.True(clGameData.pProperties.pScore > score);
        Game.Run("press HUD", "press pBtMenu");
        Assert.True(Game.Until(() => clMenuManager.GetInstance().pSubMenu is clSubMain, 600));
        Assert.Null(clGameRefs.pPlayer);
    }

    // The engine calls mEventBtRetry by name from an event that scene content wires up; the start's send does that.
    [Fact]
    public void RetryStartsANewGameWithoutTheMenu()
    {
        StartWithoutTutorial();
        Assert.True(Game.Until(() => clGameData.pProperties.pScore > 0, 3000));
        Game.Output.GetStringBuilder().Clear();
        Game.Run("send GameManager mEventBtRetry");
        Assert.True(Game.Until(() => clGameData.pProperties.pScore == 0, 120));
        Assert.True(Game.Until(() => Game.Playing && clGameData.pProperties.pScore > 0, 3000));
        Assert.Null(clMenuManager.GetInstance().pSubMenu);
        Assert.Contains("[Audio] loop Game", Game.Output.ToString());
    }

    [Fact]
    public void GameOverKeepsTheBestScoreForTheNextRunAndTheLeaderboard()
    {
        StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Over, 40000));
        int best = clGameRefs.pProfileManager.mGetScore();
        Assert.True(best > 0);
        Assert.Equal(clGameData.pProperties.pScore, best);
        Assert.True(Game.Until(() => clMenuManager.GetInstance().pSubMenu is clSubMain, 600));
        Game.Run("post NTF_BTN_SCORES");
        Assert.Contains("[Social] leaderboard SCORE " + best, Game.Output.ToString());

        Game.Start(keepSave: true);
        Assert.Equal(clAuxFunctions.mFormatValue(best), Game.Find("pScoreText").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void WebPlayerSubmitsTheScoreAtGameOver()
    {
        Game.Start(RuntimePlatform.WindowsWebPlayer);
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => Game.Over, 40000));
        Assert.Contains("[ExternalCall] SubmitStat(SCORE, " + clGameRefs.pProfileManager.mGetScore() + ")", Game.Output.ToString());
    }
}
