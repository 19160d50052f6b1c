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
        Assert.Contains("TalkControll.TalkPanel/Text: 魔王様..", player.Show());
        Assert.Contains("[sound] Sound/CV/t001", Output);
    }

    [Fact]
    public void EndSavesAndTheNextStartReadsItBack()
    {
        var player = InGame(Stage(3));
        TitleControll.g_info_jewelCnt = 123;
        player.Click("SetteiControll.ButtonTitle");
        player.Click("ButtonEnd");
        Assert.True(player.Ended);

        TitleControll.g_info_jewelCnt = 0;
        Launch();
        Assert.Equal(123, TitleControll.g_info_jewelCnt);
        Assert.Equal(3, TitleControll.g_info_gameStage);
    }
}
