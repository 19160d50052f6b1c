/*
 * Covers the title screen: starting, ending with a save, a new game, outside links and sharing,
 * and the reminders registered on quit. A Launch after an end or quit reads back what the previous
 * run saved, so the checks that follow it test the save path.
 */
using ConsolePlayer;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void StartFromTitleReachesGameWithOpeningStory()
    {
        var player = Launch();
        Assert.Equal("TitleScene", player.SceneName);

        player.Click("ButtonStart");
        player.Wait(1);

        Assert.Equal("GameScene", player.SceneName);
        Assert.Equal(0, TitleControll.g_info_gameStage);
        // Starting at stage 0 opens the game with the opening talk and its first voice line.
        Assert.Contains("TalkControll.TalkPanel/Text: 魔王様..", player.Show());
        Assert.Contains("[sound] Sound/CV/t001", Output);
    }

    [Fact]
    public void EndSavesAndTheNextStartReadsItBack()
    {
        var player = InGame(Stage(3));
        // The jewel count is changed in memory before ending through the title, and it is zeroed
        // before the relaunch so that 123 can only come back from the save.
        TitleControll.g_info_jewelCnt = 123;
        player.Click("SetteiControll.ButtonTitle");
        player.Click("ButtonEnd");
        Assert.True(player.Ended);

        TitleControll.g_info_jewelCnt = 0;
        Launch();
        Assert.Equal(123, TitleControll.g_info_jewelCnt);
        Assert.Equal(3, TitleControll.g_info_gameStage);

        // ステージ1でタイトルから終了しても保存される
        player = Launch(Stage(1));
        // Quitting at the title at stage 1 must save too, and the loaded day value is not 0.
        TitleControll.g_info_jewelCnt = 45;
        player.Quit();
        Launch();
        Assert.Equal(45, TitleControll.g_info_jewelCnt);
        Assert.NotEqual(0, TitleControll.g_system_todayInt);
    }

    [Fact]
    public void NewWipesProgressButKeepsSettingsAndJewels()
    {
        var player = Launch(Stage(5, () =>
        {
            PlayerPrefs.SetInt("Jewel", 777);
            PlayerPrefs.SetInt("BGM", 0);
            PlayerPrefs.SetInt("MaouLv", 50);
            PlayerPrefs.SetInt("ItemNum3", 2);
        }));
        // A new game resets the stage, the level and the items and sets magic to 100, but the 777
        // jewels and the BGM switch carry over.
        player.Click("ButtonNew");

        Assert.Equal("GameScene", player.SceneName);
        Assert.Equal(0, TitleControll.g_info_gameStage);
        Assert.Equal(1, TitleControll.g_info_maouLv);
        Assert.Equal(0, TitleControll.g_info_itemNum[3]);
        Assert.Equal(100UL, TitleControll.g_info_maryokuCnt);
        Assert.Equal(777, TitleControll.g_info_jewelCnt);
        Assert.Equal(0, TitleControll.g_settei_bgm);
    }

    [Fact]
    public void AppTermsAndShareReachTheBrowserAndTheShareSheet()
    {
        var player = Launch();
        player.Click("ButtonApp");
        player.Click("ButtonKiyaku");
        player.Click("ButtonShare");
        // Each button logs its link or share line, and these are checked after a 0.2 second wait.
        player.Wait(0.2f);

        Assert.Contains("[url] https://apps.example/index2.html", Output);
        Assert.Contains("[url] http://maker.example/appli-rules.html", Output);
        Assert.Contains("[share] スマホゲーム「放置魔王」無料配信中！ https://play.google.com/store/apps/details?id=com.example.HouchiMaou", Output);
    }

    [Fact]
    public void QuittingAtASiegeStageRegistersTheReminders()
    {
        var player = Launch(Stage(2, () =>
        {
            Monster(0, 1, 1);
        }));
        // Ending at siege stage 2 registers reminders at 499 seconds and at 604800 seconds (7
        // days); stage 3 registers a one-day magic-full reminder, and stage 1 registers none.
        player.Click("ButtonEnd");
        Assert.Contains("[notify +499s] 放置魔王: 魔王様、侵攻が１ステップ進みました", Output);
        Assert.Contains("[notify +604800s] 放置魔王: 魔王様、そろそろ侵攻のご指示をください", Output);

        ClearOutput();
        Launch(Stage(3)).Click("ButtonEnd");
        Assert.Contains("[notify +86400s] 放置魔王: 魔王様、魔力が最大値までたまりました", Output);

        ClearOutput();
        Launch(Stage(1)).Click("ButtonEnd");
        Assert.DoesNotContain("[notify", Output);
    }
}
