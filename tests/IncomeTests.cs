/*
 * Checks that the monsters' attack becomes magic each second and survives a relaunch through the
 * autosave, and that resuming after a pause pays for the time away.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Magic from the monsters each second, the autosave, and pausing.</summary>
public class IncomeTests : GameTest
{
    static void OneMonster()
    {
        PlayerPrefs.SetInt("Maryoku2", 0);
        Monster(1, 5, 1);
    }

    [Fact]
    public void MagicGrowsByTheAttackEachSecondAndIsAutosaved()
    {
        var player = InGame(Stage(3, OneMonster));
        // One kind-1 monster at level 5 and rank 1 gives attack 10, so ten seconds from zero magic
        // make 100.
        Assert.Equal(10UL, TitleControll.g_info_attackCnt);
        player.Wait(10);
        Assert.Equal(100UL, TitleControll.g_info_maryokuCnt);

        player.Wait(1.5f);
        Launch();
        Assert.InRange(TitleControll.g_info_maryokuCnt, 100UL, 120UL);
    }

    [Fact]
    public void PauseSavesAndResumeCreditsTheTimeAway()
    {
        var player = InGame(Stage(3, OneMonster));
        player.Pause(true);
        Assert.Contains("SystemTimer1=", File.ReadAllText(System.Environment.GetEnvironmentVariable("GAME_DATA_DIR") + "/prefs.txt"));

        // Pulling the saved clock back 60 seconds makes the resume pay 60 × 10 = 600.
        TitleControll.g_system_systemTimer -= 60;
        ulong before = TitleControll.g_info_maryokuCnt;
        player.Pause(false);
        Assert.Equal(before + 600, TitleControll.g_info_maryokuCnt);
    }
}
