/*
 * Checks that taps on the picked hero pay magic, that the last punishment level leads to the
 * completion talk and the ending, and that a locked hero can't be picked.
 */
using UnityEngine;
using Xunit;

/// <summary>The punishment screen: pick a captured hero, tap for magic and level the punishment up.</summary>
public class OshiokiTests : GameTest
{
    [Fact]
    public void TapsAddMagicAndTheLastLevelEndsInTheCompletionSceneAndTheEnding()
    {
        var player = InGame(Stage(11, () =>
        {
            for (int hero = 1; hero <= 5; hero++)
            {
                // Heroes 1 to 4 are at level 5 and hero 5 at 4, one level from the end.
                PlayerPrefs.SetInt("Oshioki" + hero + "Lv", hero == 5 ? 4 : 5);
            }
            // skill 6 running at level 20: three times the chance and the magic
            PlayerPrefs.SetInt("SkillActive", 0x20);
            PlayerPrefs.SetInt("Skill6Lv", 20);
            // A long skill timer keeps skill 6 running the whole test.
            PlayerPrefs.SetFloat("Skill6Timer", 100000f);
            PlayerPrefs.SetInt("Maryoku2", 0);
        }));
        player.Click("ButtonOshioki");
        player.Click("ButtonOshioki5");
        player.Tap(540, 1000);
        Assert.Equal(18UL, TitleControll.g_info_maryokuCnt);

        // Level-ups come by chance, so taps repeat up to 20000 times until hero 5 reaches level 5.
        for (int tap = 0; tap < 20000 && TitleControll.g_info_oshiokiLv[4] < 5; tap++)
        {
            player.Tap(540, 1000);
        }
        Assert.Equal(5, TitleControll.g_info_oshiokiLv[4]);
        player.Wait(1.5f);
        Assert.Equal(24, player.Get<TalkControll>().GetStoryStep());

        player.Click("ButtonSkip");
        Assert.Equal(25, player.Get<TalkControll>().GetStoryStep());
    }

    [Fact]
    public void ALockedHeroCannotBePicked()
    {
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("Oshioki1Lv", 1)));
        player.Click("ButtonOshioki");
        // Cleared so only the pick's sounds are checked.
        ClearOutput();
        player.Click("ButtonOshioki2");
        ulong before = TitleControll.g_info_maryokuCnt;
        player.Tap(540, 1000);

        Assert.DoesNotContain("[sound] Sound/SE/select", Output);
        Assert.Equal(before, TitleControll.g_info_maryokuCnt);
        Assert.Equal("1", player.Get<OshiokiControll>().LvMinText[0].text);
    }
}
