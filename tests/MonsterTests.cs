/*
 * Checks that reviving and levelling a monster spend magic and need it, and that evolution needs
 * its item and level, spends the item and doubles the attack.
 */
using UnityEngine;
using Xunit;

/// <summary>The monster screen: revive, level and evolve.</summary>
public class MonsterTests : GameTest
{
    [Fact]
    public void ReviveAndLevelUpCostMagicAndNeedIt()
    {
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("Maryoku2", 350)));
        player.Click("ButtonMamono");
        // ButtonNext passes the monster screen's first-visit talk before the buttons are used.
        player.Click("ButtonNext");

        // A ButtonFukkatu click revives the monster while it is dead and levels it up after that.
        player.Click("ButtonFukkatu", 0);
        Assert.Equal(1, TitleControll.g_info_monsterLv[0]);
        Assert.Equal(1, TitleControll.g_info_monsterRank[0]);
        Assert.Equal(1UL, TitleControll.g_info_attackCnt);

        player.Click("ButtonFukkatu", 0);
        Assert.Equal(2, TitleControll.g_info_monsterLv[0]);
        Assert.Equal("レベル2", player.Get<MamonoControll>().MonsterLvText[0].text);

        // 50 left: neither the next level (300) nor another monster (200)
        player.Click("ButtonFukkatu", 0);
        player.Click("ButtonFukkatu", 1);
        Assert.Equal(2, TitleControll.g_info_monsterLv[0]);
        Assert.Equal(0, TitleControll.g_info_monsterLv[1]);
        // The range allows for the magic the living monster earns while the clicks run.
        Assert.InRange(TitleControll.g_info_maryokuCnt, 50UL, 60UL);
    }

    [Fact]
    public void EvolutionAsksForItsItemAndSpendsIt()
    {
        var player = InGame(Stage(3, () =>
        {
            Monster(0, 60, 1);
        }));
        var mamono = player.Get<MamonoControll>();
        player.Click("ButtonMamono");
        player.Click("ButtonMonster", 2);
        Assert.Equal("必要進化素材\n\n\n\n再生の素 ×1", mamono.ShinkaText.text);
        Assert.Equal("【0個所持】", mamono.ItemNumText.text);
        // Monster 0 at level 60 may evolve but holds no item 11, so the button is off and clicking
        // it changes nothing.
        Assert.False(mamono.ShinkaButton.interactable);
        player.Click("ButtonShinka");
        Assert.Equal(1, TitleControll.g_info_monsterRank[0]);
        Assert.Equal(0, TitleControll.g_info_itemNum[11]);

        TitleControll.g_info_itemNum[11] = 1;
        player.Click("ButtonMonster", 2);
        Assert.True(mamono.ShinkaButton.interactable);
        ulong attack = TitleControll.g_info_attackCnt;
        player.Click("ButtonShinka");
        Assert.Equal(2, TitleControll.g_info_monsterRank[0]);
        Assert.Equal(0, TitleControll.g_info_itemNum[11]);
        // Rank 2 doubles the attack, and the monster takes its evolved name.
        Assert.Equal(attack * 2, TitleControll.g_info_attackCnt);
        Assert.Equal("プヨホーン", mamono.MonsterNameText[0].text);

        // the next stage needs level 100
        player.Click("ButtonMonster", 3);
        Assert.False(mamono.ShinkaButton.interactable);
        Assert.Equal("必要レベル100", mamono.ShinkaText.text);
    }
}
