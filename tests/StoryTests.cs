/*
 * Plays the story through TalkControll: the opening from a new game, a screen tutorial replayed
 * from the settings, and the ending with its credits. Lines appear over time, so each Talk check
 * follows a Wait, and ButtonSkip and ButtonNext move between lines or parts.
 */
using UnityEngine;
using Xunit;

/// <summary>The story scenes: the opening, a screen tutorial and the ending.</summary>
public class StoryTests : GameTest
{
    [Fact]
    public void OpeningRunsLineByLineAndSkipsToTheMenuThenEndsAtStage1()
    {
        var player = InGame();
        player.Click("ButtonNext");
        player.Wait(1);
        Assert.Equal("魔王様...", Talk(player));
        Assert.Equal(0, TitleControll.g_info_gameStage);

        // Skip jumps from the opening lines to the menu tutorial rather than ending the story; a
        // second skip ends the story and sets stage 1.
        player.Click("ButtonSkip");
        player.Wait(3);
        Assert.Equal("魔王様\nゲーム画面の下に6つのメニューがございます", Talk(player));

        player.Click("ButtonNext");
        player.Wait(3);
        Assert.Equal("これらのメニューを使い地上世界の侵攻を進めていきます", Talk(player));

        player.Click("ButtonSkip");
        // Step 0 and a hidden talk panel mean no story is running, and the field music is the last
        // sound logged.
        Assert.Equal(1, TitleControll.g_info_gameStage);
        Assert.Equal(0, player.Get<TalkControll>().GetStoryStep());
        Assert.False(Shown(player.Get<TalkControll>().TalkPanel));
        Assert.EndsWith("[sound] Sound/BGM/yamiyo", Output.Trim());
    }

    [Fact]
    public void ScreenTutorialReplayShowsItsLinesAndClosesWithoutProgress()
    {
        var player = InGame(Stage(3));
        player.Click("ButtonSettei");
        player.Click("ButtonPlay");
        player.Click("ButtonPlayMaou");
        player.Wait(3);
        Assert.Equal("このメニューをタップすると魔王画面が表示されます", Talk(player));

        // Seven Next clicks leave the replay at step 2, and the eighth ends it with the stage
        // still at 3.
        for (int line = 0; line < 7; line++)
        {
            player.Click("ButtonNext");
        }
        Assert.Equal(2, player.Get<TalkControll>().GetStoryStep());
        player.Click("ButtonNext");
        Assert.Equal(0, player.Get<TalkControll>().GetStoryStep());
        Assert.Equal(3, TitleControll.g_info_gameStage);
    }

    [Fact]
    public void EndingPlaysTheClosingMessageThenTheCredits()
    {
        // At stage 11 with all five oshioki levels at 5, the ending replay opens at story step 25.
        var player = InGame(Stage(11, () =>
        {
            for (int hero = 1; hero <= 5; hero++)
            {
                PlayerPrefs.SetInt("Oshioki" + hero + "Lv", 5);
            }
        }));
        var talk = player.Get<TalkControll>();
        player.Click("ButtonSettei");
        player.Click("ButtonStory");
        player.Click("ButtonStoryEnding");
        Assert.Equal(25, talk.GetStoryStep());

        // Skip shows the ending panel with the closing message; the next skip starts the credits
        // song, and the fin image and title button appear only after 100 seconds.
        player.Click("ButtonSkip");
        Assert.True(Shown(talk.EndingPanel));
        player.Wait(3);
        Assert.StartsWith("プレイヤーの皆様へ", Talk(player));

        player.Click("ButtonSkip");
        Assert.EndsWith("[sound] Sound/BGM/song_dorbenex_sekaiga_bokurani_yurerumade", Output.Trim());
        Assert.False(Shown(talk.FinImage.gameObject));
        player.Wait(100);
        Assert.True(Shown(talk.FinImage.gameObject));
        Assert.True(Shown(talk.EndingTitleButton));
    }
}
