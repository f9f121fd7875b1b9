using UnityEngine;
using Xunit;

public class BossTests
{
    // The boss wave and the zone wave before it are handed to their managers as clGameManager.mProcess does in boss
    // mode, which comes after two hard waves.
    [Fact]
    public void BossWaveReleasesABossThatTradesShotsWithTheShip()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Playing, 1000));
        clGameRefs.pZoneManager.pScript.mAddToQueue(clZoneDefs.cZONE_WAVE_A);
        clGameRefs.pBossManager.pScript.mAddToQueue(clBossDefs.cBOSS_WAVE_A);
        Assert.True(Game.Until(() => Game.Find("BOS_A") != null, 100));
        Assert.True(Game.Until(() => Game.Find("BossLegHit") != null, 3000));
        Assert.True(Game.Until(() => Game.Find("PRO_X") != null && clGameData.pProperties.pEnergy < 100, 3000));
        Assert.Empty(Engine.Errors);
    }

    // A boss that is not brought down within its live time moves back out of sight and hands the game on.
    [Fact]
    public void BossLeavesWhenItsTimeIsUp()
    {
        Game.StartWithoutTutorial();
        Assert.True(Game.Until(() => Game.Playing, 1000));
        clGameRefs.pBossManager.pScript.mAddToQueue(clBossDefs.cBOSS_WAVE_A);
        Assert.True(Game.Until(() => Game.Find("BOS_A") != null, 100));
        clBoss_A boss = Game.Find("BOS_A").GetComponent<clBoss_A>();
        // The ship turns to the far side of the ring, away from the boss's legs, and its energy is kept up.
        Game.Run("key left");
        Assert.True(Game.Until(() => Mathf.Abs(clGameRefs.pPlayer.pObject.transform.eulerAngles.z - 180f) < 10f, 2000));
        Game.Run("key none");
        Assert.True(Game.UntilWithFullEnergy(() => !boss.gameObject.activeSelf, 4000));
        Assert.Equal(150f, boss.transform.position.z, 0);
        Assert.True(Game.Playing);
    }
}
