using System;
using System.IO;
using ConsolePlayer;
using UnityEngine;
using Xunit;

// The game's state is static, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays in its own save folder, with the player's printed lines captured.</summary>
public abstract class GameTest : IDisposable
{
    readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Console.SetOut(output);
    }

    protected string Output { get { return output.ToString(); } }

    protected void ClearOutput() { output.GetStringBuilder().Clear(); }

    /// <summary>A new process at TitleScene, after a save written by <paramref name="save"/> (PlayerPrefs calls).</summary>
    protected static Player Launch(Action save = null)
    {
        if (save != null)
        {
            new Player();
            save();
            PlayerPrefs.Save();
        }
        return new Player();
    }

    /// <summary>Started from the title through the loading scene into GameScene.</summary>
    protected static Player InGame(Action save = null)
    {
        var player = Launch(save);
        player.Click("ButtonStart");
        return player;
    }

    /// <summary>A save past the opening, at the given stage.</summary>
    protected static Action Stage(int stage, Action more = null)
    {
        return () =>
        {
            PlayerPrefs.SetInt("Stage", stage);
            if (more != null)
            {
                more();
            }
        };
    }

    /// <summary>A revived monster in the save.</summary>
    protected static void Monster(int kind, int level, int rank)
    {
        PlayerPrefs.SetInt("MonsterLv" + kind, level);
        PlayerPrefs.SetInt("MonsterRank" + kind, rank);
    }

    protected static long Now()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>Stores a 64-bit value as the save does, in two ints.</summary>
    protected static void SetLong(string key, long value)
    {
        PlayerPrefs.SetInt(key + "1", (int)(value >> 32));
        PlayerPrefs.SetInt(key + "2", (int)value);
    }

    /// <summary>Not parked at (5000, 5000), where the game hides its widgets.</summary>
    protected static bool Shown(GameObject widget)
    {
        return widget.transform.localPosition != new Vector2(5000f, 5000f);
    }

    /// <summary>The text the talk panel is typing or has typed.</summary>
    protected static string Talk(Player player)
    {
        return player.Get<TalkControll>().TalkPanel.GetComponentInChildren<UnityEngine.UI.Text>().text;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        if (Directory.Exists(dataDir))
        {
            Directory.Delete(dataDir, true);
        }
    }
}
