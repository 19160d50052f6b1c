/*
 * Checks the demon lord's skills through the yes/no info panel: each skill asks before it runs,
 * level-ups spend jewels, the ad reset clears cooldowns, and skill 4 finishes while the app is
 * paused or closed. A running skill n sets bit n-1 of g_info_skillActive. Saved values such as
 * MaouLv, Jewel and the skill timers are seeded through PlayerPrefs in the Stage setup.
 */
using UnityEngine;
using Xunit;

/// <summary>The demon lord's six skills: use, level-up with jewels and the ad reset.</summary>
public class SkillTests : GameTest
{
    [Fact]
    public void EachSkillAsksFirstAndRunsOnYes()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("MaouLv", 60);
            PlayerPrefs.SetInt("Maryoku2", 0);
        }));
        var game = player.Get<GameControll>();
        // Skills are used in order without waiting, so skill 2 is still running when skill 4
        // grants its magic; for each skill, its bit is clear before yes and set after.
        for (int skill = 1; skill <= 6; skill++)
        {
            player.Click("ButtonSkill" + skill);
            Assert.EndsWith("を使用しますか？", game.InfoWarnText.text);
            Assert.Equal(0, TitleControll.g_info_skillActive & (1 << (skill - 1)));
            player.Click("YesInfoPanel");
            Assert.NotEqual(0, TitleControll.g_info_skillActive & (1 << (skill - 1)));
            // Skill 4 grants magic at once and opens a confirm message, which is closed before the
            // next skill's button is clicked.
            if (skill == 4)
            {
                // 120 a tap at level 60, 10% more with skill 2 running, times 1000 taps
                Assert.True(TitleControll.g_info_maryokuCnt >= 132000UL);
                // 132000 is shown as 13.2 in the ten-thousand unit.
                Assert.Equal("13.2万魔力獲得しました", game.InfoConformText.text);
                player.Click("YesInfoPanel");
            }
        }
    }

    [Fact]
    public void LevelUpCostsHundredJewelsAndSaysWhenThereAreTooFew()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("MaouLv", 10);
            PlayerPrefs.SetInt("Jewel", 150);
        }));
        var game = player.Get<GameControll>();
        // At level 10 with 150 jewels, the first level-up costs 100 and leaves 50, and skill 1's
        // info text changes to the level 2 auto-tap duration.
        player.Click("ButtonUpSkill1");
        player.Click("YesInfoPanel");
        Assert.Equal(2, TitleControll.g_info_skill1Lv);
        Assert.Equal(50, TitleControll.g_info_jewelCnt);
        Assert.Equal("6分間自動タップ（1回/1秒）", player.Get<MaouControll>().Skill1InfoText.text);

        // The second try with 50 jewels leaves the level and the jewels unchanged and shows the
        // not-enough-jewels message.
        player.Click("YesInfoPanel");
        player.Click("ButtonUpSkill1");
        player.Click("YesInfoPanel");
        Assert.Equal(2, TitleControll.g_info_skill1Lv);
        Assert.Equal(50, TitleControll.g_info_jewelCnt);
        Assert.StartsWith("ジュエルが足りません", game.InfoConformText.text);
    }

    [Fact]
    public void AdResetEndsTheCooldownsOfSkillsNotRunning()
    {
        var player = InGame(Stage(3, () =>
        {
            PlayerPrefs.SetInt("MaouLv", 60);
            // Skill 2 is running (bit 0x02) with 200 left, while skill 1 is only cooling down,
            // with 3000 left.
            PlayerPrefs.SetInt("SkillActive", 0x02);
            PlayerPrefs.SetFloat("Skill1Timer", 3000f);
            PlayerPrefs.SetFloat("Skill2Timer", 200f);
        }));
        player.Click("GameControll.ButtonMaou");
        player.Click("ButtonSkillReset");
        player.Click("YesInfoPanel");
        player.Frame();

        Assert.Contains("[ad] reward video", Output);
        // Only skill 1's timer is zeroed; the running skill 2 keeps its time, and the reset itself
        // gets a cooldown above 3500.
        Assert.Equal(0f, TitleControll.g_info_skill1Timer);
        Assert.True(TitleControll.g_info_skill2Timer > 150f);
        Assert.True(TitleControll.g_info_skillResetTimer > 3500f);
        Assert.Equal("スキルリセットしました", player.Get<GameControll>().InfoConformText.text);
    }

    [Fact]
    public void MagicReleaseEndsAndCoolsDownWhileTheAppIsAway()
    {
        // 使用直後に中断して1分後に再開
        var player = InGame(Stage(3, () => PlayerPrefs.SetInt("MaouLv", 60)));
        player.Click("ButtonSkill4");
        player.Click("YesInfoPanel");
        player.Click("YesInfoPanel");
        player.Pause(true);
        // Moving the system timer back by 60 seconds during the pause makes the minute away; on
        // resume, skill 4 is off and cooling down above 3500.
        TitleControll.g_system_systemTimer -= 60;
        player.Pause(false);
        Assert.Equal(0, TitleControll.g_info_skillActive & 0x08);
        Assert.True(TitleControll.g_info_skill4Timer > 3500f);

        // 使用直後に終了して1分後に起動
        InGame(Stage(3, () =>
        {
            // Same check through a cold start: skill 4 is saved as active with 1 second left, and
            // the saved system time is 60 seconds ago.
            PlayerPrefs.SetInt("SkillActive", 0x08);
            PlayerPrefs.SetFloat("Skill4Timer", 1f);
            SetLong("SystemTimer", Now() - 60);
        }));
        Assert.Equal(0, TitleControll.g_info_skillActive & 0x08);
        Assert.True(TitleControll.g_info_skill4Timer > 3500f);
    }
}
