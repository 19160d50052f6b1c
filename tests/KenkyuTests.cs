/*
 * Checks the research screen: unlocking the three facilities with jewels or earlier output,
 * collecting once a facility's timer runs out, paying jewels to cut the wait, and crafting, which
 * needs every material of a recipe.
 */
using UnityEngine;
using Xunit;

/// <summary>The research screen: the three facilities and crafting.</summary>
public class KenkyuTests : GameTest
{
    [Fact]
    public void FacilityOneUnlocksWithJewelsAndYieldsAfterItsTimer()
    {
        // Tutorial 2 sets the same bit that MenuTests sees a first research visit set.
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("Tutorial", 2)));
        var kenkyu = player.Get<KenkyuControll>();
        player.Click("ButtonKenkyu");
        player.Click("ButtonSozai1");
        player.Click("YesInfoPanel");
        Assert.Equal(1, TitleControll.g_info_sozaiActive);
        Assert.Equal(200, TitleControll.g_info_jewelCnt);
        // Tapping the output button before the timer ends gives nothing.
        player.Click("ButtonSozai2f");
        Assert.Equal(0, TitleControll.g_info_sozai2Cnt);

        player.Wait(2);
        // Two seconds in, the countdown reads 09:5x, so the timer started at ten minutes; 600 more
        // seconds end it and raise the notice.
        Assert.StartsWith("完成まで\n09:5", kenkyu.Sozai1fButton.GetComponentInChildren<UnityEngine.UI.Text>().text);
        player.Wait(600);
        Assert.True(Shown(kenkyu.NoticeImage.gameObject));
        player.Click("ButtonSozai1f");
        Assert.Equal(1, TitleControll.g_info_sozai1Cnt);
        Assert.False(Shown(kenkyu.NoticeImage.gameObject));
    }

    [Fact]
    public void JewelsShortenTheWaitWhenThereAreEnough()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("SozaiActive", 1);
            // 130 seconds left are priced at 3 jewels, exactly the 3 held, so the shortcut ends
            // the timer and empties the jewels.
            PlayerPrefs.SetFloat("Sozai1Timer", 130f);
            PlayerPrefs.SetInt("Jewel", 3);
        }));
        player.Click("ButtonSozai1f");
        Assert.Equal("ジュエル3個で時間短縮しますか？", player.Get<GameControll>().InfoWarnText.text);
        player.Click("YesInfoPanel");
        Assert.True(TitleControll.g_info_sozai1Timer <= 0f);
        Assert.Equal(0, TitleControll.g_info_jewelCnt);

        // With no jewels left, a 600-second wait can't be cut: the timer keeps running and the
        // shortage notice shows.
        TitleControll.g_info_sozai1Timer = 600f;
        player.Click("ButtonSozai1f");
        player.Click("YesInfoPanel");
        Assert.True(TitleControll.g_info_sozai1Timer > 500f);
        Assert.StartsWith("ジュエルが足りません", player.Get<GameControll>().InfoConformText.text);
    }

    [Fact]
    public void FacilitiesTwoAndThreeUnlockWithTheEarlierOutput()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("SozaiActive", 1);
            PlayerPrefs.SetInt("Sozai1", 10);
            PlayerPrefs.SetInt("Sozai2", 9);
        }));
        var game = player.Get<GameControll>();
        // Facility 2 costs the 10 held of facility 1's output, all spent; SozaiActive goes from 1
        // to 3, facility 2 adding bit 2.
        player.Click("ButtonSozai2");
        Assert.Equal("【10個所持】", game.InfoSozaiNumText.text);
        player.Click("YesInfoShisetu");
        Assert.Equal(3, TitleControll.g_info_sozaiActive);
        Assert.Equal(0, TitleControll.g_info_sozai1Cnt);

        player.Click("ButtonSozai3");
        player.Click("YesInfoShisetu");
        // Facility 3 stays locked with the 9 saved in Sozai2, so SozaiActive stays 3.
        Assert.Equal(3, TitleControll.g_info_sozaiActive);
        Assert.StartsWith("魔力のしずくが足りません", game.InfoConformText.text);
    }

    /// <summary>
    /// Each row gives the recipe index, its items (a repeat counts twice, as 32 in row 23), the
    /// Sozai1 and Sozai3 stocks it needs and the item made; row 0 makes item 11 from item 1 and one
    /// Sozai1.
    /// </summary>
    [Theory]
    [InlineData(0, new[] { 1 }, 1, 0, 11)]
    [InlineData(23, new[] { 32, 32, 9 }, 0, 0, 34)]
    [InlineData(24, new[] { 11, 12, 14 }, 0, 0, 35)]
    public void CraftingNeedsEveryMaterialOfTheRecipe(int kind, int[] items, int sozai1, int sozai3, int made)
    {
        var player = InGame(Stage(3));
        var game = player.Get<GameControll>();
        player.Click("ButtonMake", kind);
        player.Click("YesInfoSozai");
        Assert.Equal("必要素材が足りません", game.InfoConformText.text);

        foreach (int item in items)
        {
            TitleControll.g_info_itemNum[item]++;
        }
        TitleControll.g_info_sozai1Cnt = sozai1;
        TitleControll.g_info_sozai3Cnt = sozai3;
        // one short of the recipe still fails
        TitleControll.g_info_itemNum[items[items.Length - 1]]--;
        player.Click("ButtonMake", kind);
        player.Click("YesInfoSozai");
        Assert.Equal("必要素材が足りません", game.InfoConformText.text);

        TitleControll.g_info_itemNum[items[items.Length - 1]]++;
        player.Click("ButtonMake", kind);
        player.Click("YesInfoSozai");
        Assert.EndsWith("を作成しました", game.InfoConformText.text);
        // Success adds one of the made item, sets its flag and spends every listed item and the
        // Sozai1 down to zero.
        Assert.Equal(1, TitleControll.g_info_itemNum[made]);
        Assert.Equal(1, TitleControll.g_info_itemFlag[made]);
        foreach (int item in items)
        {
            Assert.Equal(0, TitleControll.g_info_itemNum[item]);
        }
        Assert.Equal(0, TitleControll.g_info_sozai1Cnt);
    }
}
