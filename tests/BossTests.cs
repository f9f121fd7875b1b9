using UnityEngine;
using Xunit;

public class BossTests
{
    // The boss wave is handed to the boss manager as clGameManager.mProcess does in boss mode, which comes after two
    // hard waves.
    [Fact]
    public void BossWaveReleasesABossThatTheShotsBringDown()
    {
        Game.StartAfterTutorial();
        Game.Run("post NTF_PLAY_GAME");
        Assert.True(Game.Until(() => Game.Playing, 1000));
        clGameRefs.pBossManager.pScript.mAddToQueue(clBossDefs.cBOSS_WAVE_A);
        Assert.True(Game.Until(() => Game.Find("BOS_A") != null, 100));
        Assert.True(Game.Until(() => Game.Find("BossExplode") != null, 3000));
        Assert.Empty(Engine.Errors);
    }
}
