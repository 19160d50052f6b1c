/*
 * Exercises the settings screen through a scripted player. Each test enters the game at a seeded
 * stage, clicks buttons by name, and checks three things: the static TitleControll fields, the
 * named screen controls and the logged Output lines. Sound switches are checked through the sound
 * and sound-stop log lines, story replays through the TalkControll story step, and rebirth through
 * the scene name and the values seen after a fresh start. The static fields and the Output log are
 * shared within a test, so the order of clicks in each test matters.
 */
using ConsolePlayer;
using UnityEngine;
using Xunit;

/// <summary>The settings screen: sound switches, story replays, status, rebirth and the other buttons.</summary>
public class SetteiTests : GameTest
{
    [Fact]
    public void SoundSwitchesStopAndRestartTheSound()
    {
        var player = InGame(Stage(3));
        player.Click("ButtonSettei");
        // Turning BGM off sets the stored switch to 0 and logs a stop for the track that plays at
        // stage 3.
        player.Click("ButtonBgm");
        Assert.Equal(0, TitleControll.g_settei_bgm);
        Assert.Contains("[sound stop] Sound/BGM/yamiyo", Output);

        // A second click turns BGM back on; EndsWith checks that the restart is the last line
        // logged, not an older one.
        player.Click("ButtonBgm");
        Assert.EndsWith("[sound] Sound/BGM/yamiyo", Output.Trim());

        // SE is switched off and the log is cleared, so an empty Output after the playback click
        // shows that the click made no sound; the second ButtonSe click turns SE back on before
        // the voice check.
        player.Click("ButtonSe");
        ClearOutput();
        player.Click("ButtonPlayBack");
        Assert.Equal("", Output);
        player.Click("ButtonSe");

        // With voices off, replaying the opening story must log no Sound/CV line, and the clear
        // just before keeps earlier lines out of the check.
        player.Click("ButtonCv");
        Assert.Equal(0, TitleControll.g_settei_cv);
        ClearOutput();
        player.Click("ButtonStory");
        player.Click("ButtonStoryOpening");
        Assert.DoesNotContain("Sound/CV", Output);
    }

    [Fact]
    public void StoryReplaysAreLockedUntilReached()
    {
        var player = InGame(Stage(3));
        var settei = player.Get<SetteiControll>();
        player.Click("ButtonSettei");
        player.Click("ButtonStory");
        // At stage 3 only the first story's start and end replays are enabled; the second start
        // and the ending stay disabled.
        Assert.True(settei.StoryStart1Button.interactable);
        Assert.True(settei.StoryEnd1Button.interactable);
        Assert.False(settei.StoryStart2Button.interactable);
        Assert.False(settei.EndingButton.interactable);
        // The player logs the click on a disabled button and nothing starts, so the story step
        // stays 0.
        player.Click("ButtonStoryStart2");
        Assert.Contains("[player] SetteiControll.StoryStart2Button is disabled", Output);
        Assert.Equal(0, player.Get<TalkControll>().GetStoryStep());

        // The end replay runs story step 11, and skipping it leaves the stage at 3, so the replay
        // does not move progress.
        player.Click("ButtonStoryEnd1");
        Assert.Equal(11, player.Get<TalkControll>().GetStoryStep());
        player.Click("ButtonSkip");
        Assert.Equal(3, TitleControll.g_info_gameStage);
    }

    [Fact]
    public void StatusShowsTheMedalsAndTheirBonus()
    {
        // With a seeded medal state of 0x21, the status screen shows a 30% bonus and medal images
        // 1 and 2, and the third slot stays blank.
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("Kunsyo", 0x21);
            Monster(0, 1, 2);
        }));
        var settei = player.Get<SetteiControll>();
        player.Click("ButtonSettei");
        player.Click("SetteiControll.ButtonMaou");
        Assert.Equal("勲章ボーナス　30%", settei.KunsyoBonusText.text);
        Assert.Equal("魔王軍　2/72", settei.MaouGunText.text);
        Assert.Equal("Image/settei/item-medal-01", settei.Kunsyo1Image.sprite.name);
        Assert.Equal("Image/settei/item-medal-02", settei.Kunsyo2Image.sprite.name);
        Assert.Equal("Image/common/blank", settei.Kunsyo3Image.sprite.name);
    }

    [Fact]
    public void RebirthAfterThreeDialogsKeepsJewelsItemsAndMedals()
    {
        // Stage 7 is seeded with level 300, jewels, item 5, a skill level and medal state 0x1; the
        // rebirth asks three times before the game leaves for the title.
        var player = InGame(Stage(7, () =>
        {
            PlayerPrefs.SetInt("MaouLv", 300);
            PlayerPrefs.SetInt("Jewel", 500);
            PlayerPrefs.SetInt("ItemNum5", 3);
            PlayerPrefs.SetInt("Skill1Lv", 4);
            PlayerPrefs.SetInt("Kunsyo", 0x1);
            Monster(0, 10, 1);
        }));
        var game = player.Get<GameControll>();
        player.Click("ButtonSettei");
        player.Click("SetteiControll.ButtonMaou");
        player.Click("ButtonMaouTensei");
        player.Click("YesInfoPanel");
        // The second dialog reports the current bonus, 20% for the seeded state, and marks itself
        // as step 2 of 3.
        Assert.Equal("現在の勲章ボーナスは\n20％です(銀勲章)\n\nボーナスはタップ時の獲得魔力、魔物攻撃力に加算されます\n(2/3)", game.InfoConformText.text);
        player.Click("YesInfoPanel");
        // After two yes clicks the scene is still the game, so only the third yes performs the
        // rebirth.
        Assert.Equal("GameScene", player.SceneName);
        player.Click("YesInfoPanel");

        // Rebirth resets the stage, the demon lord level and the monster levels, but keeps jewels,
        // item 5 and skill 1's level; the medal state goes from 0x1 to 0x21.
        Assert.Equal("TitleScene", player.SceneName);
        Assert.Equal(0, TitleControll.g_info_gameStage);
        Assert.Equal(1, TitleControll.g_info_maouLv);
        Assert.Equal(0, TitleControll.g_info_monsterLv[0]);
        Assert.Equal(500, TitleControll.g_info_jewelCnt);
        Assert.Equal(3, TitleControll.g_info_itemNum[5]);
        Assert.Equal(4, TitleControll.g_info_skill1Lv);
        Assert.Equal(0x21, TitleControll.g_info_kunsyoState);

        // タイトルで終了しても転生は残る
        player.Quit();
        // A fresh Player that starts the game must still see the reset stage and level and the new
        // medal state.
        new Player().Click("ButtonStart");
        Assert.Equal(0, TitleControll.g_info_gameStage);
        Assert.Equal(1, TitleControll.g_info_maouLv);
        Assert.Equal(0x21, TitleControll.g_info_kunsyoState);
    }

    [Fact]
    public void DataButtonsAskToWaitAndTitleGoesBack()
    {
        var player = InGame(Stage(3));
        player.Click("ButtonSettei");
        // A data button only shows a please-wait notice in the shared info panel, which is closed
        // with YesInfoPanel before the title button is clicked.
        player.Click("ButtonData1");
        Assert.Equal("アップデートをお待ちください", player.Get<GameControll>().InfoConformText.text);
        player.Click("YesInfoPanel");
        player.Click("SetteiControll.ButtonTitle");
        Assert.Equal("TitleScene", player.SceneName);
    }
}
