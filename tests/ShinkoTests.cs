/*
 * Drives the invasion screen from a fresh game, through the opening story, to a stage 2 siege, its
 * capture and the move to stage 3. It also checks the stocked treasure and the tap delay after a
 * pause. Progress is read from the TitleControll fields, the TalkControll story step, the castle
 * HP text and the Output sound log. Game time is advanced with Wait, so castle HP falls with time
 * rather than with clicks.
 */
using UnityEngine;
using Xunit;

/// <summary>The invasion screen: start scenes, the siege, capture, the next country and treasure.</summary>
public class ShinkoTests : GameTest
{
    [Fact]
    public void InvasionRunsFromStartSceneThroughSiegeAndCaptureToTheNextCountry()
    {
        var player = InGame();
        // no treasure stock slot, so the siege's drops cannot take the capture tap
        TitleControll.g_info_itemStkMax = 0;
        // The two skips end the opening, and the tap plus the ButtonFukkatu click revive a
        // monster; without one, the field tap shows the revive prompt instead, as the next test
        // checks.
        player.Click("ButtonSkip");
        player.Click("ButtonSkip");
        player.Tap(540, 1300);
        player.Click("ButtonFukkatu", 0);
        player.Click("ButtonShinko");
        // Tapping the field starts story step 10, and skipping it moves to stage 2 with the castle
        // at 500 HP and the charge music.
        player.Tap(540, 960);
        Assert.Equal(10, player.Get<TalkControll>().GetStoryStep());

        player.Click("ButtonSkip");
        Assert.Equal(2, TitleControll.g_info_gameStage);
        Assert.Equal(500, TitleControll.g_info_castleHp);
        Assert.EndsWith("[sound] Sound/BGM/totsugeki", Output.Trim());

        var shinko = player.Get<ShinkoControll>();
        // Ten seconds of siege take 5 to 15 HP off and play the attack sound, and the notice is
        // not shown yet.
        player.Wait(10);
        Assert.InRange(TitleControll.g_info_castleHp, 485, 495);
        Assert.Contains("[sound] Sound/SE/Attack", Output);
        Assert.False(Shown(shinko.NoticeImage.gameObject));

        // After 500 more seconds HP ends at exactly 0, the text reads 0 and the notice image
        // appears.
        player.Wait(500);
        Assert.Equal(0, TitleControll.g_info_castleHp);
        Assert.Equal("敵城HP 0", shinko.CastleHpText.text);
        Assert.True(Shown(shinko.NoticeImage.gameObject));

        // Tapping the notice captures the castle: story step 11 plays, oshiokiLv[0] becomes 1, and
        // skipping moves to stage 3.
        player.Tap(540, 960);
        Assert.Equal(11, player.Get<TalkControll>().GetStoryStep());
        Assert.Equal(1, TitleControll.g_info_oshiokiLv[0]);
        player.Click("ButtonSkip");
        Assert.Equal(3, TitleControll.g_info_gameStage);

        player.Click("ButtonOshioki");
        ClearOutput();
        player.Click("ButtonOshioki1");
        Assert.Contains("[sound] Sound/SE/select", Output);

        // The stage 3 invasion opens with story step 12.
        player.Click("ButtonShinko");
        player.Tap(540, 960);
        Assert.Equal(12, player.Get<TalkControll>().GetStoryStep());
    }

    [Fact]
    public void FieldTapWithNoMonsterRevivedShowsTheRevivePrompt()
    {
        var player = InGame(Stage(1));
        player.Click("ButtonShinko");
        // At stage 1 with no monster revived, the field tap still plays story step 9, and after 5
        // seconds the talk shows the revive prompt.
        player.Tap(540, 960);
        Assert.Equal(9, player.Get<TalkControll>().GetStoryStep());
        player.Wait(5);
        Assert.Equal("魔王様\n侵攻を開始するにはまず魔物画面でモンスターを復活させてください", Talk(player));
    }

    [Fact]
    public void StockedTreasureGivesOneMaterialEachAndTheFirstTimeTheItemTutorial()
    {
        // Stock state 0x05 is seeded; the field tap claims it, so the stock empties and the item
        // counts total 2, all within kinds 0 to 9.
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("ItemStkState", 0x05)));
        player.Click("ButtonShinko");
        player.Tap(540, 960);

        Assert.Equal(0, TitleControll.g_info_itemStkState);
        int total = 0;
        for (int i = 0; i < 105; i++)
        {
            total += TitleControll.g_info_itemNum[i];
            Assert.True(TitleControll.g_info_itemNum[i] == 0 || i < 10);
        }
        Assert.Equal(2, total);
        // The flags of the kinds recorded in treasureKind1 and treasureKind3 are set, and the
        // first claim starts the item tutorial at story step 31.
        Assert.Equal(1, TitleControll.g_info_itemFlag[TitleControll.g_tmp_treasureKind1]);
        Assert.Equal(1, TitleControll.g_info_itemFlag[TitleControll.g_tmp_treasureKind3]);
        Assert.EndsWith("を獲得しました", player.Get<GameControll>().InfoConformText.text);
        Assert.Equal(31, player.Get<TalkControll>().GetStoryStep());
    }

    [Fact]
    public void TapsAreIgnoredForASecondAfterComingBack()
    {
        var player = InGame(Stage(1, () =>
        {
            Monster(0, 1, 1);
        }));
        player.Click("ButtonShinko");
        // A pause and resume block taps: the tap right after is ignored and the step stays 0,
        // while the same tap after Wait(1) starts step 10.
        player.Pause(true);
        player.Pause(false);
        player.Tap(540, 960);
        Assert.Equal(0, player.Get<TalkControll>().GetStoryStep());

        player.Wait(1);
        player.Tap(540, 960);
        Assert.Equal(10, player.Get<TalkControll>().GetStoryStep());
    }
}
