using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's scene is one shared world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene as the program does, on a fresh world with a seeded Random and its
/// own PlayerPrefs file, and keeps what the scripts log.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-prefs-" + Guid.NewGuid() + ".txt");

    protected SceneTest()
    {
        Console.SetOut(log);
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        PlayerPrefs.filePath = prefsFile;
        Scene.Build();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
        Assert.DoesNotContain("Exception", log.ToString());
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.RunFrame();
        }
    }

    protected static GameObject Find(string path) => Scene.Find(path);

    protected static T Get<T>(string path) => Scene.Find(path).GetComponent<T>();

    protected static Player Cred => Get<Player>("Cred");

    protected static GameManager Manager => Get<GameManager>("GameManager");

    /// <summary>Starts the level and closes the power-up screen, as the screen's button does.</summary>
    protected static void StartPlaying()
    {
        Frames(1);
        Manager.ResumeGame();
    }

    protected static int Count(string text, string part) => text.Split(part).Length - 1;
}
