/*
 * Checks the demon lord screen: field taps pay only inside the field, level-ups are bought only
 * when affordable, holding the button repeats, costs past the int range work, and the login panel
 * shows once a day.
 */
using UnityEngine;
using Xunit;

/// <summary>The demon lord screen: field taps, level-ups and the daily login bonus.</summary>
public class MaouTests : GameTest
{
    [Fact]
    public void FieldTapAddsPerTapMagicOnlyInsideTheField()
    {
        // Level 40 pays 80 per tap, the band RuleTests checks.
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("MaouLv", 40)));
        ulong before = TitleControll.g_info_maryokuCnt;

        player.Tap(540, 1300);
        Assert.Equal(before + 80, TitleControll.g_info_maryokuCnt);

        // the lower band stops at three quarters of the width
        player.Tap(950, 900);
        Assert.Equal(before + 80, TitleControll.g_info_maryokuCnt);
        // The first tap's floating value is still on screen.
        Assert.Contains("MaouControll.TapValueText[0]: +80", player.Show());
    }

    [Fact]
    public void LevelUpIsBoughtWhenAffordableAndNotOtherwise()
    {
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("Maryoku2", 150)));
        player.Frame();

        // Level 1 costs 100 of the 150, leaving 50 while level 2 asks 200, so the second click
        // buys nothing.
        player.Click("ButtonMaouLv");
        Assert.Equal(2, TitleControll.g_info_maouLv);
        Assert.Equal(50UL, TitleControll.g_info_maryokuCnt);
        Assert.Equal("200魔力必要", player.Get<MaouControll>().MaouNextText.text);

        player.Click("ButtonMaouLv");
        Assert.Equal(2, TitleControll.g_info_maouLv);
        Assert.Equal(50UL, TitleControll.g_info_maryokuCnt);
    }

    [Fact]
    public void HoldingTheLevelButtonRepeats()
    {
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("Maryoku2", 1000000)));
        player.Click("ButtonMaouLvOn");
        // After one second held the level is still 1; the repeats come in the following second.
        player.Wait(1);
        Assert.Equal(1, TitleControll.g_info_maouLv);

        player.Wait(1);
        Assert.True(TitleControll.g_info_maouLv > 5);
    }

    [Fact]
    public void HighLevelCostDoesNotOverflow()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("MaouLv", 5000);
            // 2,500,000,000 is above the int maximum of 2,147,483,647, so both the cost at level
            // 5000 and the stock need 64 bits; the stock matches the cost exactly.
            SetLong("Maryoku", 2500000000L);
        }));
        player.Frame();
        Assert.Equal("25億魔力必要", player.Get<MaouControll>().MaouNextText.text);
        Assert.True(player.Get<MaouControll>().MaouLvButton.interactable);

        player.Click("ButtonMaouLv");
        Assert.Equal(5001, TitleControll.g_info_maouLv);
    }

    [Fact]
    public void NewDaysFirstOfflineDialogShowsTheLoginPanelOnce()
    {
        var player = InGame(Stage(3, () =>
        {
            // last seen on the last day of the previous year
            PlayerPrefs.SetInt("TodayInt", (System.DateTime.Now.Year - 1) * 10000 + 1231);
            Monster(0, 1, 1);
            // 100 seconds away is enough for the offline damage dialog.
            SetLong("SystemTimer", Now() - 100);
        }));
        player.Frame();
        var game = player.Get<GameControll>();
        Assert.True(Shown(game.InfoPanel) && Shown(game.InfoConformPanel));
        Assert.Equal("魔王様が休んでいる間にモンスター達が敵城にダメージを与え", game.InfoConformText.text);

        player.Click("YesInfoPanel");
        Assert.True(Shown(game.InfoLoginPanel));
        Assert.Contains("[sound] Sound/SE/trumpet1", Output);
        player.Click("CloseLoginPanel");

        // back to the title and in again, later the same day
        player.Click("SetteiControll.ButtonTitle");
        // The saved clock is set back again so the second entry also sees time away and shows the
        // dialog, yet the login panel stays hidden the same day.
        TitleControll.g_system_systemTimer -= 100;
        player.Click("ButtonStart");
        player.Frame();
        game = player.Get<GameControll>();
        Assert.True(Shown(game.InfoPanel) && Shown(game.InfoConformPanel));
        player.Click("YesInfoPanel");
        Assert.False(Shown(game.InfoLoginPanel));
    }
}
