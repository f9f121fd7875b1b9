using UnityEngine;
using Xunit;

public class BossTests
{
    // The boss wave and the zone wave before it are handed to their managers as clGameManager.mProcess does in boss
    // mode, which comes after two hard waves.
    [Fact]
    public void BossWaveReleasesABossThatTradesShotsWithTheShip()
    {
        Game.StartAfterTutorial();
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => Game.Playing, 1000));
        clGameRefs.pZoneManager.pScript.mAddToQueue(clZoneDefs.cZONE_WAVE_A);
        clGameRefs.pBossManager.pScript.mAddToQueue(clBossDefs.cBOSS_WAVE_A);
        Assert.True(Game.Until(() => Game.Find("BOS_A") != null, 100));
        Assert.True(Game.Until(() => Game.Find("BossLegHit") != null, 3000));
        Assert.True(Game.Until(() => Game.Find("PRO_X") != null && clGameData.pProperties.pEnergy < 100, 3000));
        Assert.Empty(Engine.Errors);
    }
}
