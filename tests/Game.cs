using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the start does, from the state a new process would find: the engine, the game's shared
// references and data, and (unless kept, as across a restart) the saved values are cleared. What the game prints
// (sounds, links, leaderboard, web calls) is captured.
static class Game
{
    public static StringWriter Output;

    public static void Start(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, bool keepSave = false)
    {
        Engine.Reset();
        if (keepSave) PlayerPrefs.Reload(); else PlayerPrefs.DeleteAll();
        foreach (FieldInfo f in typeof(clGameRefs).GetFields()) f.SetValue(null, null);
        clGameData.mReset();
        Application.platform = platform;
        Output = new StringWriter();
        Console.SetOut(Output);
        Scene.Build();
        Run("frames 200");
    }

    /// <summary>Starts with a saved profile whose tutorial was finished in an earlier run.</summary>
    public static void StartAfterTutorial()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("TUTORIAL", 0);
        PlayerPrefs.Save();
        Start(keepSave: true);
    }

    /// <summary>Starts after the tutorial and asks for play, as the main menu's play button does.</summary>
    public static void StartWithoutTutorial()
    {
        StartAfterTutorial();
        Run("post NTF_PLAY_GAME");
    }

    public static void Run(params string[] commands)
    {
        foreach (string c in commands) Program.Command(c);
    }

    /// <summary>Runs frames until done holds, at most the given number.</summary>
    public static bool Until(Func<bool> done, int frames)
    {
        for (int i = 0; i < frames && !done(); i++) Run("frames 1");
        return done();
    }

    /// <summary>As Until, with the ship's energy kept full each frame of play so that it lives on.</summary>
    public static bool UntilWithFullEnergy(Func<bool> done, int frames)
    {
        return Until(() => { if (Playing) clGameRefs.pPlayer.pScript.mSetEnergyFull(); return done(); }, frames);
    }

    public static GameObject Find(string name)
    {
        return Program.Active(name);
    }

    public static bool Playing { get { return clGameRefs.pPlayer != null && clGameData.pGame.pRunning; } }
    public static bool Over { get { return clGameData.pGame.pMode == clGameData.enGameMode.End; } }
}
