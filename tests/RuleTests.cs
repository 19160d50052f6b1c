/*
 * Checks the number and time formats the screens print, the per-tap magic bands and bonuses, the
 * 64-bit save round trip and the medal bonus sum.
 */
using UnityEngine;
using Xunit;

/// <summary>The number, time and bonus rules the screens show and pay by.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// 万 is 10^4, 億 10^8 and 兆 10^12; without rounding one decimal stays (1234567 is 123.4567万, cut
    /// to 123.4万), with it a zero decimal goes (150.0万 becomes 150万).
    /// </summary>
    [Theory]
    [InlineData(1234567UL, false, "123.4万")]
    [InlineData(1500000UL, true, "150万")]
    [InlineData(1500000UL, false, "150.0万")]
    [InlineData(1200000000UL, true, "12億")]
    [InlineData(1230000000UL, true, "12.3億")]
    [InlineData(10000UL, true, "1万")]
    [InlineData(12000UL, true, "1.2万")]
    [InlineData(12300UL, true, "1.23万")]
    [InlineData(5000000000000000UL, true, "5000兆")]
    [InlineData(999UL, true, "999")]
    public void ChgStrNum5BandsWithAndWithoutRounding(ulong num, bool marume, string shown)
    {
        Assert.Equal(shown, TitleControll.ChgStrNum5(num, marume));
    }

    /// <summary>
    /// A is thousands and B millions; ChgStrNum0000 pads small values to four digits and otherwise
    /// matches ChgStrNum4.
    /// </summary>
    [Fact]
    public void ChgStrNum4AndNum0000LetterBands()
    {
        Assert.Equal("12.3A", TitleControll.ChgStrNum4(12345));
        Assert.Equal("1.23B", TitleControll.ChgStrNum4(1234567));
        Assert.Equal("999", TitleControll.ChgStrNum4(999));
        Assert.Equal("0042", TitleControll.ChgStrNum0000(42));
        Assert.Equal("12.3A", TitleControll.ChgStrNum0000(12345));
    }

    /// <summary>
    /// Under an hour the form is mm:ss; from 3600 seconds it is h:mm:ss with unpadded hours.
    /// </summary>
    [Theory]
    [InlineData(3725f, "1:02:05")]
    [InlineData(65f, "01:05")]
    [InlineData(3605f, "1:00:05")]
    [InlineData(3600f, "1:00:00")]
    [InlineData(45f, "00:45")]
    [InlineData(21600f, "6:00:00")]
    public void ChgStrTimeIsHoursMinutesSeconds(float seconds, string shown)
    {
        Assert.Equal(shown, TitleControll.ChgStrTime(seconds));
    }

    /// <summary>
    /// The bands pay 39 at level 39 but 80 at 40; the last rows fit 300 × 1.3 = 390 for skill 2 at
    /// level 3 and 390 × 1.3 = 507 with a medal bonus of 30.
    /// </summary>
    [Theory]
    [InlineData(39, 0, 0, 39UL)]
    [InlineData(40, 0, 0, 80UL)]
    [InlineData(100, 0, 0, 300UL)]
    [InlineData(400, 0, 0, 200000UL)]
    [InlineData(100, 3, 0, 390UL)]
    [InlineData(100, 3, 30, 507UL)]
    public void CalcTapMaryokuValueBandsAndBonuses(int maouLv, int skill2Lv, int kunsyoBns, ulong perTap)
    {
        TitleControll.g_info_maouLv = maouLv;
        TitleControll.g_info_skillActive = skill2Lv > 0 ? 0x02 : 0;
        TitleControll.g_info_skill2Lv = skill2Lv;
        TitleControll.g_info_kunsyoBns = kunsyoBns;
        Assert.Equal(perTap, TitleControll.CalcTapMaryokuValue(1));
    }

    [Fact]
    public void SaveSplitsAndJoinsSixtyFourBitValues()
    {
        var player = InGame(Stage(10));
        TitleControll.g_info_maryokuCnt = 5000000123UL;
        TitleControll.g_info_castleHp = 50000000000L;
        player.Click("SetteiControll.ButtonTitle");
        player.Click("ButtonEnd");

        Launch();
        Assert.Equal(5000000123UL, TitleControll.g_info_maryokuCnt);
        Assert.Equal(50000000000L, TitleControll.g_info_castleHp);
    }

    [Fact]
    public void MedalBonusAddsEachSlotsMedal()
    {
        // slot 0 bronze (10), slot 1 silver (20), slot 2 SP (50)
        InGame(Stage(3, () => PlayerPrefs.SetInt("Kunsyo", 0x421)));
        // 10 + 20 + 50 = 80.
        Assert.Equal(80, TitleControll.g_info_kunsyoBns);
    }
}
