/*
 * Checks what the loading scene pays for the time away, capped at one day, the attack it computes
 * at start, and that a saved clock ahead of now halts it.
 */
using UnityEngine;
using Xunit;

/// <summary>The loading scene: what the time away gives, and the clock check.</summary>
public class LoadTests : GameTest
{
    [Fact]
    public void TimeAwayGivesCastleDamageMagicAndTimersUpToOneDay()
    {
        var player = InGame(Stage(2, () =>
        {
            // Three days away are cut to 86400 seconds: one monster at attack 1 takes 86400 from
            // the castle and gives 86400 magic, and the facility timer drops by as much.
            SetLong("SystemTimer", Now() - 3 * 86400);
            SetLong("CastleHp", 1000000);
            PlayerPrefs.SetInt("Maryoku2", 0);
            Monster(0, 1, 1);
            PlayerPrefs.SetFloat("Sozai1Timer", 100000f);
        }));
        Assert.Equal("GameScene", player.SceneName);
        Assert.Equal(1000000 - 86400, TitleControll.g_info_castleHp);
        Assert.Equal(86400UL, TitleControll.g_info_maryokuCnt);
        Assert.Equal(100000f - 86400f, TitleControll.g_info_sozai1Timer);

        player.Frame();
        Assert.Equal("8.64万", player.Get<GameControll>().InfoConformText2.text);
    }

    [Fact]
    public void AttackAtStartIncludesTheMedalBonus()
    {
        InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("Tutorial", 19);
            PlayerPrefs.SetInt("MaouLv", 10);
            PlayerPrefs.SetInt("Kunsyo", 4);
            Monster(0, 10, 1);
            Monster(1, 10, 1);
        }));
        Assert.Equal(45UL, TitleControll.g_info_attackCnt);
    }

    [Fact]
    public void SavedTimeLaterThanTheClockStopsAtTheNotice()
    {
        // A save time one hour ahead of the clock leaves the player in LoadScene with the notice
        // up.
        var player = InGame(Stage(3, () => SetLong("SystemTimer", Now() + 3600)));
        player.Wait(1);
        Assert.Equal("LoadScene", player.SceneName);
        Assert.StartsWith("時刻データが不正です", player.Get<LoadControll>().infoText.text);
        Assert.True(Shown(player.Get<LoadControll>().infoPanel));
    }
}
