using System.Linq;
using UnityEngine;
using Xunit;

public class LoaderTests
{
    [Fact]
    public void LoaderStepsReachTheMainMenu()
    {
        Engine.Reset();
        Scene.Build();
        for (int i = 0; i < 200; i++) Engine.Frame();
        Assert.NotNull(clGameRefs.pGameManager);
        Assert.Null(GameObject.Find("Loader"));
        Assert.Contains(Engine.Objects, o => o.GetComponent<clSubMain>() != null);
    }
}
