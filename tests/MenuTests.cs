/*
 * Walks every menu button and checks its panel, header text, background music and that no tutorial
 * talk starts, then the first visits that do start it.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu bar: each screen opens with its header and music.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void EachScreenOpensWithItsHeaderAndMusic()
    {
        // Stage 4, Tutorial 2 and a living monster make up the save under which every screen
        // leaves the story step at 0.
        var player = InGame(Stage(4, () =>
        {
            PlayerPrefs.SetInt("Tutorial", 2);
            Monster(0, 1, 1);
        }));
        var game = player.Get<GameControll>();
        var screens = new[]
        {
            new { button = "ButtonMamono", panel = game.MamonoPanel, header = "", music = "maounoshiro" },
            new { button = "ButtonShinko", panel = game.ShinkoPanel, header = "", music = "totsugeki" },
            new { button = "ButtonKenkyu", panel = game.KenkyuPanel, header = "魔導研究所", music = "anshishokunoyume" },
            new { button = "ButtonOshioki", panel = game.OshiokiPanel, header = "おしおき部屋", music = "yuuhitokobuta" },
            new { button = "ButtonShop", panel = game.ShopPanel, header = "闇の取引所", music = "amayonofukurou" },
            new { button = "GameControll.ButtonMaou", panel = game.MaouPanel, header = "魔王の間", music = "yamiyo" },
        };
        foreach (var screen in screens)
        {
            player.Click(screen.button);
            Assert.True(Shown(screen.panel), screen.button);
            Assert.Equal(screen.header, game.HeadWordText.text);
            // The music is checked as the last printed line, so each screen's track must be the
            // newest sound.
            Assert.EndsWith("[sound] Sound/BGM/" + screen.music, Output.Trim());
            Assert.Equal(0, player.Get<TalkControll>().GetStoryStep());
        }

        player.Click("ButtonItem");
        Assert.True(Shown(game.ItemPanel));
        player.Click("ItemControll.ButtonClose");
        player.Click("ButtonSettei");
        Assert.True(Shown(game.SetteiPanel));
        player.Click("SetteiControll.ButtonClose");
        Assert.False(Shown(game.SetteiPanel));
    }

    [Fact]
    public void FirstVisitsStartTheScreenTutorials()
    {
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("Maryoku2", 50)));
        player.Click("ButtonMamono");
        // The monster screen's first visit starts talk step 28; ButtonNext moves past it before
        // the research screen starts step 30 and sets bit 2 of the tutorial state.
        Assert.Equal(28, player.Get<TalkControll>().GetStoryStep());
        player.Click("ButtonNext");
        player.Click("ButtonKenkyu");
        Assert.Equal(30, player.Get<TalkControll>().GetStoryStep());
        Assert.Equal(2, TitleControll.g_info_tutorialState & 2);
    }
}
