/*
 * Checks that the bag lists held counts and icons and blocks field taps while open, and that the
 * recipe and evolution panels show their materials' icons.
 */
using UnityEngine;
using Xunit;

/// <summary>The item bag, and the item icons of the recipe and evolution panels.</summary>
public class ItemTests : GameTest
{
    [Fact]
    public void BagShowsHeldItemsAndClosingLetsFieldTapsThrough()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("ItemNum1", 2);
            PlayerPrefs.SetInt("ItemNum12", 1);
        }));
        var bag = player.Get<ItemControll>();
        player.Click("ButtonItem");

        Assert.True(Shown(player.Get<GameControll>().ItemPanel));
        // All 105 bag slots are checked: only the two saved slots show a count, every other slot
        // an empty string.
        for (int i = 0; i < 105; i++)
        {
            string count = i == 1 ? "×2" : i == 12 ? "×1" : "";
            Assert.Equal(count, bag.ItemText[i].text);
        }
        Assert.Equal("Image/kenkyu/icon-sozai-2", bag.ItemImage[1].sprite.name);
        Assert.Equal("Image/common/blank", bag.ItemImage[0].sprite.name);

        ulong before = TitleControll.g_info_maryokuCnt;
        // With the bag open the tap on the field is swallowed; after closing, the same point adds
        // one magic.
        player.Tap(540, 1300);
        Assert.Equal(before, TitleControll.g_info_maryokuCnt);

        player.Click("ItemControll.ButtonClose");
        Assert.False(Shown(bag.ItemPanel));
        player.Tap(540, 1300);
        Assert.Equal(before + 1, TitleControll.g_info_maryokuCnt);
    }

    [Fact]
    public void RecipeAndEvolutionPanelsShowTheItemIcons()
    {
        var player = InGame(Stage(3, () =>
        {
            Monster(0, 60, 1);
        }));
        var game = player.Get<GameControll>();
        // Recipe 24 opens with three material icons; monster 0 at level 60 shows its evolution
        // material in the monster screen.
        player.Click("ButtonMake", 24);
        Assert.Equal("Image/kenkyu/icon-sozai-12", game.InfoSozai1Image.sprite.name);
        Assert.Equal("Image/kenkyu/icon-sozai-13", game.InfoSozai2Image.sprite.name);
        Assert.Equal("Image/kenkyu/icon-sozai-15", game.InfoSozai3Image.sprite.name);
        player.Click("NoInfoSozai");

        player.Click("ButtonMonster", 2);
        Assert.Equal("Image/kenkyu/icon-sozai-12", player.Get<MamonoControll>().SozaiImage.sprite.name);
    }
}
