/*
 * Runs on the loading screen. In Start it catches up the shared game state kept in TitleControll's
 * static fields with the real time passed since the last saved timestamp. It replays each elapsed
 * second, capped at one day, to drain castle HP, add up magic power, count down skill, material,
 * shop and gacha timers, and roll treasure drops. It then starts an asynchronous load of
 * GameScene, unless the device clock is earlier than the saved timestamp, in which case it shows
 * an info panel with that saved time. Update cycles four loading sprites while the scene is up,
 * and ButtonEnd quits the app.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Attach to the loading scene; the inspector fields below must be assigned there, because Start
/// and Update use them without checks.
/// </summary>
public class LoadControll : MonoBehaviour
{
    // ここから アタッチするオブジェクト
    public Image loadImage;
    public AudioSource AudioFlap;

    public GameObject infoPanel;
    public Text infoText;
    // ここまで

    // ここから 内部変数
    private float loadTimer = 0;
    /// <summary>
    /// Four animation frames loaded from Resources in Start; Update swaps them every half second.
    /// </summary>
    private Sprite load1Sprite;
    private Sprite load2Sprite;
    private Sprite load3Sprite;
    private Sprite load4Sprite;

    /// <summary>
    /// Current UTC time in whole seconds since the Unix epoch, taken once in Start and compared
    /// with the saved TitleControll.g_system_systemTimer.
    /// </summary>
    private System.UInt64 nowSystemTimer;
    // ここまで

    // ここから 定数
    private static readonly System.DateTime dtUnixEpoch = new System.DateTime (1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
    // ここまで
    //------------------------------------------------------------
    // Use this for initialization
    void Start ()
    {
        int i;
        System.UInt64 l;
        int posNum = 0;
        int treasureNum = 0;
        bool systemTimeErr = false;

        // Parks the info panel far off-screen so it is hidden; the clock error path moves it back
        // to the origin.
        infoPanel.transform.localPosition = new Vector2 (5000.0f, 5000.0f);
        if (TitleControll.g_settei_se != 0)
        {
            AudioFlap.Play();
        }

        // Resources.Load returns null for a missing path, and Update would then assign that null
        // to the image.
        load1Sprite = Resources.Load<Sprite> ("Image/load/obj-loading-01");
        load2Sprite = Resources.Load<Sprite> ("Image/load/obj-loading-02");
        load3Sprite = Resources.Load<Sprite> ("Image/load/obj-loading-03");
        load4Sprite = Resources.Load<Sprite> ("Image/load/obj-loading-04");

        // -----ここから 経過時間で回復する物を計算
        TitleControll.g_info_getMaryokuCnt = 0;
        TitleControll.g_info_kunsyoBns = 0;
        // Each of the eight 4-bit nibbles of g_info_kunsyoState holds a level; levels 1 to 4 add
        // 10, 20, 30 or 50 to the bonus, and any other value adds nothing. Example: state
        // 0x00000321 has nibbles 1, 2 and 3, giving 10 + 20 + 30 = 60.
        for (i = 0; i < 8; i++)
        {
            if ((TitleControll.g_info_kunsyoState & (0xf << (i * 4))) == (1 << (i * 4)))
            {
                TitleControll.g_info_kunsyoBns += 10;
            }
            else if ((TitleControll.g_info_kunsyoState & (0xf << (i * 4))) == (2 << (i * 4)))
            {
                TitleControll.g_info_kunsyoBns += 20;
            }
            else if ((TitleControll.g_info_kunsyoState & (0xf << (i * 4))) == (3 << (i * 4)))
            {
                TitleControll.g_info_kunsyoBns += 30;
            }
            else if ((TitleControll.g_info_kunsyoState & (0xf << (i * 4))) == (4 << (i * 4)))
            {
                TitleControll.g_info_kunsyoBns += 50;
            }
        }
        // Seeds the attack value before the catch-up loop, so it is current even when no seconds
        // are replayed.
        TitleControll.g_info_attackCnt = MamonoControll.CalcTotalAttackValue(Utility.DEF_TRUE);

        var dt = System.DateTime.Now;
        // The cast drops fractional seconds, so the stored timestamp is in whole seconds.
        nowSystemTimer = (System.UInt64)(dt.ToUniversalTime() - dtUnixEpoch).TotalSeconds;

        // 時計を戻したチートを拒否
        if (nowSystemTimer < TitleControll.g_system_systemTimer)
        {
            // The saved timestamp is left unchanged here, so the error repeats on each launch
            // until the clock passes it, and the message shows that saved time.
            systemTimeErr = true;
        }
        // 起動初回
        else if (TitleControll.g_system_systemTimer == 0)
        {
            // A first launch only records the time; no seconds are replayed.
            TitleControll.g_system_systemTimer = nowSystemTimer;
        }
        else
        {
            // 1日以上経過時には24時間を上限に 1日経過したことにする
            var diffTime = nowSystemTimer - TitleControll.g_system_systemTimer;
            // Caps the catch-up at 86400 seconds, so after three days away the loop still runs
            // 86400 times.
            if (diffTime > 60 * 60 * 24)
            {
                diffTime = 60 * 60 * 24;
            }

            // 下記 1秒ごとの動きの
            for (l=0;l<diffTime;l++)
            {
                // -----ここから 経過時間で回復する物を計算
                if (TitleControll.g_info_castleHp > 0)
                {
                    // シナリオ戦だけ
                    if ((TitleControll.g_info_gameStage == 2) ||
                        (TitleControll.g_info_gameStage == 4) ||
                        (TitleControll.g_info_gameStage == 6) ||
                        (TitleControll.g_info_gameStage == 8) ||
                        (TitleControll.g_info_gameStage == 10))
                    {
                        // HP drops only on the even stages listed, clamped at zero. Once it
                        // reaches zero, the whole block, including the magic accrual, is skipped
                        // for the rest of the loop.
                        TitleControll.g_info_castleHp -= (long)TitleControll.g_info_attackCnt;
                        if (TitleControll.g_info_castleHp < 0)
                        {
                            TitleControll.g_info_castleHp = 0;
                        }
                    }
                    TitleControll.g_info_attackCnt = MamonoControll.CalcTotalAttackValue(Utility.DEF_TRUE);
                    // The per-second magic is summed here and added to g_info_maryokuCnt once,
                    // after the loop.
                    TitleControll.g_info_getMaryokuCnt += TitleControll.g_info_attackCnt;
                }

                // 砂化魔方陣関連
                if (TitleControll.g_info_skill1Timer > 0.0f)
                {
                    // Each timer counts down one second per iteration while it is positive. A
                    // fractional value can end slightly below zero, which the <= 0 checks below
                    // still treat as expired. The countdowns run before those checks, so a timer
                    // that reaches zero this second clears its active bit in the same iteration.
                    TitleControll.g_info_skill1Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_skill2Timer > 0.0f)
                {
                    TitleControll.g_info_skill2Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_skill3Timer > 0.0f)
                {
                    TitleControll.g_info_skill3Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_skill4Timer > 0.0f)
                {
                    TitleControll.g_info_skill4Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_skill5Timer > 0.0f)
                {
                    TitleControll.g_info_skill5Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_skill6Timer > 0.0f)
                {
                    TitleControll.g_info_skill6Timer -= (1 * 1.0f);
                }

                // 有効化中のスキルみ処理
                if (((TitleControll.g_info_skillActive & 0x0001) != 0) && (TitleControll.g_info_skill1Timer <= 0.0f))
                {
                    // When an active skill's timer reaches zero, its bit is cleared and the timer
                    // restarts at 3600 seconds.
                    TitleControll.g_info_skillActive &= 0xfffe;
                    TitleControll.g_info_skill1Timer = TitleControll.SKILL1_DISABLE_TIME;
                }
                if (((TitleControll.g_info_skillActive & 0x0002) != 0) && (TitleControll.g_info_skill2Timer <= 0.0f))
                {
                    // Each mask clears exactly one bit: 0xfffe clears bit 0, 0xfffd bit 1, and so
                    // on up to 0xffdf for bit 5.
                    TitleControll.g_info_skillActive &= 0xfffd;
                    TitleControll.g_info_skill2Timer = TitleControll.SKILL2_DISABLE_TIME;
                }
                if (((TitleControll.g_info_skillActive & 0x0004) != 0) && (TitleControll.g_info_skill3Timer <= 0.0f))
                {
                    TitleControll.g_info_skillActive &= 0xfffb;
                    TitleControll.g_info_skill3Timer = TitleControll.SKILL3_DISABLE_TIME;
                }
                if (((TitleControll.g_info_skillActive & 0x0008) != 0) && (TitleControll.g_info_skill4Timer <= 0.0f))
                {
                    TitleControll.g_info_skillActive &= 0xfff7;
                    TitleControll.g_info_skill4Timer = TitleControll.SKILL4_DISABLE_TIME;
                }
                if (((TitleControll.g_info_skillActive & 0x0010) != 0) && (TitleControll.g_info_skill5Timer <= 0.0f))
                {
                    TitleControll.g_info_skillActive &= 0xffef;
                    TitleControll.g_info_skill5Timer = TitleControll.SKILL5_DISABLE_TIME;
                }
                if (((TitleControll.g_info_skillActive & 0x0020) != 0) && (TitleControll.g_info_skill6Timer <= 0.0f))
                {
                    TitleControll.g_info_skillActive &= 0xffdf;
                    TitleControll.g_info_skill6Timer = TitleControll.SKILL6_DISABLE_TIME;
                }

                // 奇跡の体経過
                if (TitleControll.g_info_skillResetTimer > 0.0f)
                {
                    // Only counts down; nothing in this loop acts when it expires.
                    TitleControll.g_info_skillResetTimer -= (1 * 1.0f);
                }

                // 魔力草播種
                if (TitleControll.g_info_sozai1Timer > 0.0f)
                {
                    // The material, shop and gacha timers below follow the same countdown, with no
                    // action on expiry here.
                    TitleControll.g_info_sozai1Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_sozai2Timer > 0.0f)
                {
                    TitleControll.g_info_sozai2Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_sozai3Timer > 0.0f)
                {
                    TitleControll.g_info_sozai3Timer -= (1 * 1.0f);
                }

                // ショップ関係
                if (TitleControll.g_info_shop1Timer > 0.0f)
                {
                    TitleControll.g_info_shop1Timer -= (1 * 1.0f);
                }
                if (TitleControll.g_info_shop2Timer > 0.0f)
                {
                    TitleControll.g_info_shop2Timer -= (1 * 1.0f);
                }

                // ガチャ関係
                if (TitleControll.g_info_gatyaTimer > 0.0f)
                {
                    TitleControll.g_info_gatyaTimer -= (1 * 1.0f);
                }

                // シナリオ1以上
                if (TitleControll.g_info_gameStage >= 2)
                {
                    // Counts replayed seconds from stage 2 on; every tenth one gives one treasure
                    // lottery, so 100 replayed seconds give 10 chances.
                    treasureNum++;
                    if (treasureNum >= 10)
                    {
                        treasureNum = 0;
                        // -----ここから 秘宝(宝箱)ドロップ
                        if (posNum < TitleControll.g_info_itemStkMax)
                        {
                            // Finds the lowest clear bit among the five slot bits of
                            // g_info_itemStkState; for state 0b00011 that is slot 2.
                            for (i = 0; i < 5; i++)
                            {
                                if ((TitleControll.g_info_itemStkState & (1 << i)) == 0)
                                {
                                    posNum = i;
                                    break;
                                }
                            }
                            // A drop is stored only when the slot index is below g_info_itemStkMax
                            // and the lottery returns true; the slot's bit then marks it as
                            // filled.
                            if ((posNum < TitleControll.g_info_itemStkMax) &&
                                (TitleControll.LotTreasureDrop() == Utility.DEF_TRUE))
                            {
                                TitleControll.g_info_itemStkState |= (1 << posNum);
                            }
                        }
                        // -----ここまで 秘宝(宝箱)ドロップ
                    }
                }
                // -----ここまで 経過時間で回復する物を計算
            }
            TitleControll.g_info_maryokuCnt += TitleControll.g_info_getMaryokuCnt;

            // Saves the current time as the baseline for the next catch-up, so the same seconds
            // are not replayed twice.
            TitleControll.g_system_systemTimer = nowSystemTimer;
        }

        // 時計を戻したチートを拒否
        if (systemTimeErr == Utility.DEF_TRUE)
        {
            // まずはUnixTime1970/01/01 0:00 (UTC)から経過した時間を
            // DateTime型のデータを作成し
            var convUnixTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // そのデータにAddSeconds()で秒を足して 日本時間+9時間
            convUnixTime = convUnixTime.AddSeconds(TitleControll.g_system_systemTimer + (9 * 60 * 60));
            // 文字列に変換 テキストに文字列を突っ込む
            infoText.text = "時刻データが不正です\n" +
                convUnixTime.Year.ToString() + "年" +
                convUnixTime.Month.ToString() + "月" +
                convUnixTime.Day.ToString() + "日\n" +
                convUnixTime.Hour.ToString() + "時" +
                convUnixTime.Minute.ToString() + "分(JP)\nまでアプリを停止します";
            // Shows the panel by moving it back to the origin; GameScene is not loaded on this
            // path.
            infoPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
        }
        // 通常起動時
        else
        {
            // ゲーム用シーン呼び出し
            SceneManager.LoadSceneAsync("GameScene", LoadSceneMode.Single);
        }
    }

    //------------------------------------------------------------
    // Update is called once per frame
    void Update ()
    {
        // Adds up real frame time. The frame switches at 0.5, 1.0 and 1.5 seconds, and at 2.0 the
        // timer resets and frame 1 returns, so one cycle lasts about two seconds.
        loadTimer = loadTimer + Time.deltaTime;
        if (loadTimer >= 2.0f)
        {
            loadTimer = 0.0f;
            loadImage.sprite = load1Sprite;
        }
        else if (loadTimer >= 1.5f)
        {
            loadImage.sprite = load4Sprite;
        }
        else if (loadTimer >= 1.0f)
        {
            loadImage.sprite = load3Sprite;
        }
        else if (loadTimer >= 0.5f)
        {
            loadImage.sprite = load2Sprite;
        }
    }
    //------------------------------------------------------------

    public void ButtonEnd()
    {
        // Quits the application; in the Unity editor this call has no effect.
        Application.Quit ();
    }
}
