/*
 * Runs the main game scene: it shows one game screen at a time, routes menu buttons, screen taps
 * and dialog answers to the per-screen controller objects, and plays sound effects, voice and
 * background music through AudioSources created on first use. Each frame, Update advances the
 * stored system clock and runs the flash and skill effects; while no story step is running it also
 * pays one second's income, autosaves about every ten seconds, swaps header effect sprites,
 * delivers pending ad rewards and forwards taps. Game state lives in static fields of
 * TitleControll, which this class reads and writes directly. When the app resumes from pause,
 * OnApplicationPause replays up to 24 hours of elapsed seconds one at a time to catch up castle
 * damage, income, timers and treasure drops.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SocialConnector;

/// <summary>
/// Exactly one of the six game screen panels sits at local position (0,0) at a time; the others are
/// parked at (5000,5000), off view, rather than deactivated. SelectGamen records which screen is
/// shown and SetteiGamen which overlay, if any, covers it; Update checks both before forwarding a
/// tap.
/// </summary>
public class GameControll : MonoBehaviour
{
    // 各ゲーム画面の取得
    public MaouControll MaouObject;
    /// <summary>
    /// Controller components of each screen. This class calls some of their methods directly and
    /// reaches others through SendMessage with the method name as a string, so renaming such a
    /// method on a controller fails only at run time, not at compile time.
    /// </summary>
    public MamonoControll MamonoObject;
    public ShinkoControll ShinkoObject;
    public KenkyuControll KenkyuObject;
    public OshiokiControll OshiokiObject;
    public ShopControll ShopObject;
    public TalkControll TalkObject;
    public SetteiControll SetteiObject;
    public ItemControll ItemObject;
    /// <summary>
    /// Ad helper used to load, discard and show reward videos and interstitials; each screen-switch
    /// button asks isVideoLoaded both before and after the switch.
    /// </summary>
    public AdMobControll adMobObj;

    // ゲーム画面パネルオブジェクトの取得
    public GameObject MaouPanel;
    /// <summary>
    /// Panels are shown by moving them to (0,0) and hidden by moving them to (5000,5000); Start and
    /// every Disp*Gamen method rely on this convention.
    /// </summary>
    public GameObject MamonoPanel;
    public GameObject ShinkoPanel;
    public GameObject KenkyuPanel;
    public GameObject OshiokiPanel;
    public GameObject ShopPanel;
    /// <summary>
    /// Start places CommonPanel at (0,0), and no other method in this class moves it.
    /// </summary>
    public GameObject CommonPanel;
    public GameObject ItemPanel;
    public GameObject SetteiPanel;
    public GameObject InfoPanel;
    /// <summary>
    /// Full-screen image whose alpha Update fades out while FlushTimer runs; SetFlush brings it
    /// into view.
    /// </summary>
    public GameObject FlushPanel;
    /// <summary>
    /// Burst effect that SetFlush recolours and replays for each flash kind.
    /// </summary>
    public ParticleSystem Eff1Particle;
    /// <summary>
    /// Skill1Particle to Skill6Particle match the bit values 1, 2, 4, 8, 16 and 32 of
    /// TitleControll.g_info_skillActive, and Update replays each of them about once a second while
    /// its bit is set.
    /// </summary>
    public ParticleSystem Skill1Particle;
    public ParticleSystem Skill2Particle;
    public ParticleSystem Skill3Particle;
    public ParticleSystem Skill4Particle;
    public ParticleSystem Skill5Particle;
    public ParticleSystem Skill6Particle;

    /// <summary>
    /// Sub-panels of InfoPanel; each Disp*Panel method moves exactly one of these five to (0,0) and
    /// the other four away.
    /// </summary>
    public GameObject InfoConformPanel;
    public GameObject InfoWarnPanel;
    public GameObject InfoSozaiPanel;
    public GameObject InfoShisetuPanel;
    public GameObject InfoLoginPanel;
    /// <summary>
    /// Three text slots of the confirm panel: kind 3 fills them with a fixed lead-in, the caller's
    /// message and a fixed tail, and other kinds put the message in the first slot and clear the
    /// other two.
    /// </summary>
    public Text InfoConformText;
    public Text InfoConformText2;
    public Text InfoConformText3;
    public Text InfoWarnText;
    public Text InfoSozaiText;
    public Text InfoShisetuText;
    /// <summary>
    /// Up to three ingredient icons with their owned counts, filled by DispSozaiPanel; a third slot
    /// that a recipe does not use gets BlankSprite and empty text.
    /// </summary>
    public Image InfoSozai1Image;
    public Image InfoSozai2Image;
    public Image InfoSozai3Image;
    public Image InfoShisetuImage;
    public Text InfoSozaiNum1Text;
    public Text InfoSozaiNum2Text;
    public Text InfoSozaiNum3Text;
    /// <summary>
    /// The single owned count of the facility panel, filled by DispShisetuPanel.
    /// </summary>
    public Text InfoSozaiNumText;

    /// <summary>
    /// Header bar: the Mamono and Shinko screens blank HeadImage and move HeadWordText off view,
    /// and the other screens restore both.
    /// </summary>
    public Image HeadImage;
    public Text HeadWordText;
    /// <summary>
    /// Floating "+amount" label that Update writes on each income tick and fades out over one
    /// second.
    /// </summary>
    public Text MaryokuAddText;
    /// <summary>
    /// Header status icons that show their effect sprite while the matching *EffTimer is above
    /// zero.
    /// </summary>
    public Image KougekiImage;
    public Image MaryokuImage;
    public Image JewelImage;
    /// <summary>
    /// Keeps the fractional remainder, so g_system_systemTimer gains exactly one for each full
    /// second of accumulated frame time.
    /// </summary>
    float SystemCntTimer = 0f;          // システム経過時間カウント用
    /// <summary>
    /// Reset after each save and advanced only on frames with no story step, so saves happen about
    /// every ten seconds of story-free play.
    /// </summary>
    float AutoSaveTimer = 0f;           // 自動セーブ用

    /// <summary>
    /// Every sprite below is loaded once in Start from a Resources path; a path that does not
    /// resolve leaves the field null.
    /// </summary>
    Sprite BlankSprite;                  // 空白用
    Sprite HeadSprite;                   // ヘッダー用
    Sprite KougekiNmlSprite;             // 攻撃(通常)用
    Sprite KougekiEffSprite;             // 攻撃(エフェクト)用
    Sprite MaryokuNmlSprite;             // 魔力(通常)用
    Sprite MaryokuEffSprite;             // 魔力(エフェクト)用
    Sprite JewelNmlSprite;               // 宝石(通常)用
    Sprite JewelEffSprite;               // 宝石(エフェクト)用
    Sprite Sozai1Sprite;                 // 工房素材1用
    Sprite Sozai2Sprite;                 // 工房素材2用
    Sprite Sozai3Sprite;                 // 工房素材3用
    Sprite ItemJewelSprite;              // 宝石用

    /// <summary>
    /// Current screen: 1 Maou, 2 Mamono, 3 Shinko, 4 Kenkyu, 5 Oshioki, 6 Shop. Only the Disp*Gamen
    /// methods change it, and the menu buttons compare against it to tell a real switch from a
    /// repeated press.
    /// </summary>
    short SelectGamen = 1;       // 現在のゲーム画面
    /// <summary>
    /// Overlay state: 0 none, 1 settings, 2 item bag, 3 info dialog. Dialogs set 3 only when the
    /// value was 0 and reset it to 0 only from 3, so a dialog opened over settings or the bag
    /// leaves that overlay's value in place; taps reach the game area only while it is 0.
    /// </summary>
    short SetteiGamen = 0;          // 現在の設定画面

    /// <summary>
    /// Static, so shared by every instance of this class. Only indices 0, 1, 2, 3, 7, 8, 10, 11 and
    /// 12 are filled, each by its own SndSe3*Play method, so different monster sounds can overlap.
    /// </summary>
    private static AudioSource[] audioSourceSe3 = new AudioSource[18];    // モンスターの攻撃音(通常)

    /// <summary>
    /// Counts down from one second; it starts at zero, so the first story-free frame pays income at
    /// once.
    /// </summary>
    float AttackTimer = 0.0f;           // 通常の攻撃力計算用

    /// <summary>
    /// tapCnt counts forwarded taps, and Update resets it to zero once tapTimer shows more than two
    /// seconds since the last one.
    /// </summary>
    int tapCnt = 0;
    float tapTimer = 0.0f;
    /// <summary>
    /// Chooses which controller (1 Maou to 6 Shop, 7 Settei) receives the method named by
    /// ButtonYesFunc or ButtonNoFunc when the info dialog closes.
    /// </summary>
    short InfoGamen = 0;
    /// <summary>
    /// Method names sent by SendMessage when the dialog closes; an empty string means no callback.
    /// </summary>
    string ButtonYesFunc = "";
    string ButtonNoFunc = "";
    /// <summary>
    /// Set whenever a dialog opens or closes, or through setButtonFlag, so the release that pressed
    /// a UI button is not also taken as a tap on the game area; Update clears it on the next
    /// detected release.
    /// </summary>
    bool ButtonFlag = false;
    /// <summary>
    /// Facility kind remembered from DispShisetuPanel until YesInfoShisetu reads it.
    /// </summary>
    short ShisetuKind = 0;
    Image FlushImage;
    /// <summary>
    /// FlushKind holds the kind given to SetFlush; FlushTimer counts the two-second fade down to
    /// zero.
    /// </summary>
    short FlushKind = 0;
    float FlushTimer = 0f;

    /// <summary>
    /// Each Start creates a new sndObject, and the Snd* methods attach their AudioSources to it;
    /// the source references themselves are static and are created on first use.
    /// </summary>
    private static GameObject sndObject;
    private static AudioSource audioSourceCv;
    private static AudioSource audioSourceSe1;
    private static AudioSource audioSourceSe2;
    private static AudioSource audioSourceSe4;
    private static AudioSource audioSourceBgm;

    /// <summary>
    /// Pending reward: ShowRewardAdKind sets it, and Update clears it once the ad reports the video
    /// was viewed. Values 1 to 9 choose the receiver and the message.
    /// </summary>
    short RewardAdKind = 0;
    short AdVideoState = 0;     // 0:準備中 1:表示準備完了 2:リワード取得

    /// <summary>
    /// These effect timers count down in seconds; SkillEffTimer instead counts up to one second
    /// between skill particle bursts.
    /// </summary>
    float AddTextTimer = 0f;
    float SkillEffTimer = 0f;
    float KougekiEffTimer = 0f;
    float MaryokuEffTimer = 0f;
    float JewelEffTimer = 0f;
    /// <summary>
    /// While true, the six screen-switch buttons return at once; it is set only through
    /// setActionFlag.
    /// </summary>
    bool ActionFlag = false;

    /// <summary>
    /// Unix epoch in UTC, used to turn the current time into whole seconds for the catch-up on
    /// resume.
    /// </summary>
    readonly static System.DateTime dtUnixEpoch = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

    void Start()
    {
        // Cached because Update recolours this image on every frame of a flash.
        FlushImage = FlushPanel.GetComponent<Image>();
        // The scene opens on the Maou screen with the common bar, matching SelectGamen's initial
        // value of 1; every other panel is parked.
        MaouPanel.transform.localPosition = new Vector2(0, 0);
        MamonoPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuPanel.transform.localPosition = new Vector2(5000, 5000);
        OshiokiPanel.transform.localPosition = new Vector2(5000, 5000);
        ShopPanel.transform.localPosition = new Vector2(5000, 5000);
        CommonPanel.transform.localPosition = new Vector2(0, 0);
        ItemPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
        FlushPanel.transform.localPosition = new Vector2(5000, 5000);

        BlankSprite = Resources.Load<Sprite>("Image/common/blank");
        HeadSprite = Resources.Load<Sprite>("Image/common/bar-head");
        KougekiNmlSprite = Resources.Load<Sprite>("Image/common/bar-head-status-b");
        KougekiEffSprite = Resources.Load<Sprite>("Image/common/bar-head-status-b-2");
        MaryokuNmlSprite = Resources.Load<Sprite>("Image/common/bar-head-atatus-d-1");
        MaryokuEffSprite = Resources.Load<Sprite>("Image/common/bar-head-atatus-d-2");
        JewelNmlSprite = Resources.Load<Sprite>("Image/common/bar-head-atatus-c-1");
        JewelEffSprite = Resources.Load<Sprite>("Image/common/bar-head-atatus-c-2");
        Sozai1Sprite = Resources.Load<Sprite>("Image/kenkyu/icon-sozai-k1");
        Sozai2Sprite = Resources.Load<Sprite>("Image/kenkyu/icon-sozai-k2");
        Sozai3Sprite = Resources.Load<Sprite>("Image/kenkyu/icon-sozai-k3");
        ItemJewelSprite = Resources.Load<Sprite>("Image/shop/icon-item-68");

        // The header starts in the same state that DispMaouGamen sets.
        HeadImage.sprite = HeadSprite;
        HeadWordText.text = "魔王の間";
        MaryokuAddText.text = "";

        sndObject = new GameObject("Sound");

        // The BGM starts here only when g_info_gameStage is nonzero; with stage 0, this method
        // plays no track.
        if (TitleControll.g_info_gameStage != 0)
        {
            SndBgmPlay("yamiyo");
        }
    }

    void Update()
    {
        // Example: frames of 0.6 s and 0.5 s add up to 1.1, one tick is added and 0.1 carries
        // over. This runs during story steps as well, so the stored clock keeps pace with real
        // time for the catch-up on resume.
        SystemCntTimer += Time.deltaTime;
        if(SystemCntTimer >= 1.0f)
        {
            SystemCntTimer -= 1.0f;
            TitleControll.g_system_systemTimer++;
        }

        tapTimer += Time.deltaTime;
        if(tapTimer > 2.0f)
        {
            tapCnt = 0;
        }

        // Alpha is FlushTimer / 2, so with the two-second timer it falls from 1, through 0.5 at
        // one second, to 0. All six kinds fade the same way and differ only in the particle colour
        // that SetFlush chose.
        if(FlushTimer > 0f)
        {
            FlushTimer -= Time.deltaTime;
            if(FlushKind == 1)
            {
                FlushImage.color = new Color(255f, 255f, 255f, FlushTimer / 2f);
            }
            else if (FlushKind == 2)
            {
                FlushImage.color = new Color(255f, 255f, 255f, FlushTimer / 2f);
            }
            else if (FlushKind == 3)
            {
                FlushImage.color = new Color(255f, 255f, 255f, FlushTimer / 2f);
            }
            else if (FlushKind == 4)
            {
                FlushImage.color = new Color(255f, 255f, 255f, FlushTimer / 2f);
            }
            else if (FlushKind == 5)
            {
                FlushImage.color = new Color(255f, 255f, 255f, FlushTimer / 2f);
            }
            else if (FlushKind == 6)
            {
                FlushImage.color = new Color(255f, 255f, 255f, FlushTimer / 2f);
            }

            // Parks the panel once the fade ends, so it no longer covers the screen.
            if (FlushTimer <= 0f)
            {
                FlushPanel.transform.localPosition = new Vector2(5000, 5000);
            }
        }
        if(AddTextTimer > 0f)
        {
            // Brightness and alpha fall together: at AddTextTimer 1 the colour is (1,1,1,1), and
            // at 0.5 it is (0.75,0.75,0.75,0.5).
            MaryokuAddText.color = new Color(0.5f + AddTextTimer/2f, 0.5f + AddTextTimer / 2f, 0.5f + AddTextTimer / 2f, AddTextTimer);
            AddTextTimer -= Time.deltaTime;
        }
        // Counts up on every frame and fires at most one burst per second; during story step 26
        // the timer keeps growing without firing or resetting.
        SkillEffTimer += Time.deltaTime;
        if(SkillEffTimer >= 1f)
        {
            if(TalkObject.GetStoryStep() != 26)
            {
                SkillEffTimer = 0f;

                // Each set bit of g_info_skillActive replays its own particle, so several active
                // skills burst together.
                if((TitleControll.g_info_skillActive & 1) != 0)
                {
                    Skill1Particle.Play();
                }
                if ((TitleControll.g_info_skillActive & 2) != 0)
                {
                    Skill2Particle.Play();
                }
                if ((TitleControll.g_info_skillActive & 4) != 0)
                {
                    Skill3Particle.Play();
                }
                if ((TitleControll.g_info_skillActive & 8) != 0)
                {
                    Skill4Particle.Play();
                }
                if ((TitleControll.g_info_skillActive & 16) != 0)
                {
                    Skill5Particle.Play();
                }
                if ((TitleControll.g_info_skillActive & 32) != 0)
                {
                    Skill6Particle.Play();
                }
            }
        }

        // While any story step is active, everything below is skipped: no autosave, no income, no
        // header effects, no ad rewards, no notices and no tap handling.
        if (TalkObject.GetStoryStep() != 0)
        {
            return;
        }

        AutoSaveTimer += Time.deltaTime;
        if(AutoSaveTimer > 10.0f)
        {
            AutoSaveTimer = 0.0f;
            TitleControll.SaveGameData();
        }
        // Adds g_info_attackCnt to g_info_maryokuCnt once a second. Example: with an attackCnt of
        // 25 the total grows by 25, and the label shows "+" followed by TitleControll.ChgStrNum5's
        // text for 25.
        AttackTimer -= Time.deltaTime;
        if(AttackTimer <= 0.0f)
        {
            TitleControll.g_info_maryokuCnt += TitleControll.g_info_attackCnt;
            // The timer is set back to a full second rather than having one second added, so a
            // long frame pays only once and the overshoot is dropped.
            AttackTimer = 1.0f;
            // A zero attack value still ticks but shows no label.
            if(TitleControll.g_info_attackCnt > 0)
            {
                MaryokuAddText.text = "+" + TitleControll.ChgStrNum5(TitleControll.g_info_attackCnt, true);
                AddTextTimer = 1f;
            }
        }

        // The effect sprite is reassigned on every frame while the timer runs, and the normal
        // sprite returns on the frame the timer crosses zero; SetKougekiEff, SetMaryokuEff and
        // SetJewelEff start these timers.
        if(KougekiEffTimer> 0f)
        {
            KougekiImage.sprite = KougekiEffSprite;
            KougekiEffTimer -= Time.deltaTime;
            if(KougekiEffTimer <= 0f)
            {
                KougekiImage.sprite = KougekiNmlSprite;
            }
        }
        if (MaryokuEffTimer > 0f)
        {
            MaryokuImage.sprite = MaryokuEffSprite;
            MaryokuEffTimer -= Time.deltaTime;
            if (MaryokuEffTimer <= 0f)
            {
                MaryokuImage.sprite = MaryokuNmlSprite;
            }
        }
        if (JewelEffTimer > 0f)
        {
            JewelImage.sprite = JewelEffSprite;
            JewelEffTimer -= Time.deltaTime;
            if (JewelEffTimer <= 0f)
            {
                JewelImage.sprite = JewelNmlSprite;
            }
        }

        // Rewards are paid here by polling rather than in an ad callback. RewardAdKind waits until
        // getAdVideoView reports a viewed video; then kind 1 goes to MaouObject, kinds 2 to 4 to
        // ShopObject and kinds 5 to 9 to ShinkoObject, each as OnAdVideoReward followed by the
        // kind number.
        if (RewardAdKind != 0)
        {
            if (adMobObj.getAdVideoView())
            {
                if (RewardAdKind == 1)
                {
                    MaouObject.SendMessage("OnAdVideoReward1");

                }
                else if (RewardAdKind == 2)
                {
                    ShopObject.SendMessage("OnAdVideoReward2");
                }
                else if (RewardAdKind == 3)
                {
                    ShopObject.SendMessage("OnAdVideoReward3");
                }
                else if (RewardAdKind == 4)
                {
                    ShopObject.SendMessage("OnAdVideoReward4");
                }
                else if (RewardAdKind == 5)
                {
                    ShinkoObject.SendMessage("OnAdVideoReward5");
                }
                else if (RewardAdKind == 6)
                {
                    ShinkoObject.SendMessage("OnAdVideoReward6");
                }
                else if (RewardAdKind == 7)
                {
                    ShinkoObject.SendMessage("OnAdVideoReward7");
                }
                else if (RewardAdKind == 8)
                {
                    ShinkoObject.SendMessage("OnAdVideoReward8");
                }
                else if (RewardAdKind == 9)
                {
                    ShinkoObject.SendMessage("OnAdVideoReward9");
                }
                // Cleared after any viewed video, so a kind outside 1 to 9 is dropped with no
                // reward and each video pays at most once.
                RewardAdKind = 0;
            }
        }

        // Material bits 1, 2 and 4 match g_info_sozai1Timer to g_info_sozai3Timer; an active bit
        // whose timer has reached zero asks the Kenkyu screen for its notice, and this repeats
        // every frame until the timer or the bit changes.
        if((TitleControll.g_info_sozaiActive & 1) != 0)
        {
            if(TitleControll.g_info_sozai1Timer <= 0f)
            {
                KenkyuObject.KenkyuIconNotice();
            }
        }
        if ((TitleControll.g_info_sozaiActive & 2) != 0)
        {
            if (TitleControll.g_info_sozai2Timer <= 0f)
            {
                KenkyuObject.KenkyuIconNotice();
            }
        }
        if ((TitleControll.g_info_sozaiActive & 4) != 0)
        {
            if (TitleControll.g_info_sozai3Timer <= 0f)
            {
                KenkyuObject.KenkyuIconNotice();
            }
        }

        // From stage 2 on, a castle HP of zero or less raises the Shinko notice on every frame.
        if (TitleControll.g_info_gameStage >= 2)
        {
            // 敵城へダメージ
            if (TitleControll.g_info_castleHp <= 0)
            {
                ShinkoObject.ShinkoIconNotice();
            }
        }
        // A zero vector means no release this frame, so a release exactly at the screen origin is
        // ignored.
        Vector2 mousePos = new Vector2(0.0f, 0.0f);
        // Only releases count, not presses. Both a mouse release and the end of the first touch
        // are accepted, and the touch wins when both happen in the same frame.
        if (Input.GetMouseButtonUp(0))
        {
            mousePos = Input.mousePosition;
        }
        if (Input.touchCount > 0)
        {
            Touch tc = Input.GetTouch(0);
            if (tc.phase == TouchPhase.Ended)
            {
                mousePos.x = tc.position.x;
                mousePos.y = tc.position.y;
            }
        }
        // Taps are forwarded only on screens 1, 3 and 5, only with no overlay (SetteiGamen 0) and
        // only when ButtonFlag is clear.
        if (mousePos != Vector2.zero)
        {
            if (SelectGamen == 1)
            {
                if (SetteiGamen == 0)
                {
                    if (!ButtonFlag)
                    {
                        // Maou hit area in screen fractions, with the origin at the bottom left: x
                        // from 10% to 90% with y from 55% to 85%, plus a narrower band of x from
                        // 10% to 75% for y from 40% to 55%. On a 1080 x 1920 screen the main box
                        // is x 108 to 972, y 1056 to 1632.
                        if ((mousePos.x >= Screen.width * 0.10) && (mousePos.x <= Screen.width * 0.90))
                        {
                            if ((mousePos.y >= Screen.height * 0.55) && (mousePos.y <= Screen.height * 0.85))
                            {
                                MaouObject.SendMessage("TapMaou");
                                tapCnt++;
                                tapTimer = 0.0f;
                            }
                            else if ((mousePos.y >= Screen.height * 0.40) && (mousePos.y <= Screen.height * 0.55))
                            {
                                // The lower band stops at 75% of the width, so releases at its
                                // right end are not counted.
                                if ((mousePos.x >= Screen.width * 0.10) && (mousePos.x <= Screen.width * 0.75))
                                {
                                    MaouObject.SendMessage("TapMaou");
                                    tapCnt++;
                                    tapTimer = 0.0f;
                                }
                            }

                        }
                    }
                }
            }
            else if (SelectGamen == 3)
            {
                if (SetteiGamen == 0)
                {
                    if (!ButtonFlag)
                    {
                        // ゲーム画面
                        if ((mousePos.x >= Screen.width * 0.10) && (mousePos.x <= Screen.width * 0.90))
                        {
                            // Shinko hit area: x from 10% to 90%, y from 30% to 80%.
                            if ((mousePos.y >= Screen.height * 0.30) && (mousePos.y <= Screen.height * 0.80))
                            {
                                // The position is passed relative to the screen centre, and
                                // Screen.width and Screen.height are ints, so /2 is integer
                                // division; a release at (700, 1000) on a 1080 x 1920 screen gives
                                // (160, 40). It is set before TapShinko is sent, so the handler
                                // sees this tap's position.
                                ShinkoObject.SetTapPos(mousePos.x- Screen.width / 2, mousePos.y - Screen.height / 2);

                                ShinkoObject.SendMessage("TapShinko");
                                tapCnt++;
                                tapTimer = 0.0f;
                            }
                        }
                    }
                }
            }
            else if (SelectGamen == 5)
            {
                if (SetteiGamen == 0)
                {
                    if (!ButtonFlag)
                    {
                        if ((mousePos.x >= Screen.width * 0.10) && (mousePos.x <= Screen.width * 0.90))
                        {
                            // Oshioki hit area: x from 10% to 90%, y from 25% to 80%; unlike
                            // Shinko, raw screen coordinates are passed.
                            if ((mousePos.y >= Screen.height * 0.25) && (mousePos.y <= Screen.height * 0.80))
                            {
                                OshiokiObject.setTapPos(mousePos.x, mousePos.y);
                                OshiokiObject.SendMessage("TapOshioki");
                                tapCnt++;
                                tapTimer = 0.0f;
                            }
                        }
                    }
                }
            }
            // Cleared after any release, forwarded or not, so only one release is swallowed after
            // a UI button press.
            ButtonFlag = false;
        }

    }

    /// <summary>
    /// メニュー用ボタン処理(魔王の間)
    /// </summary>
    public void ButtonMaou()
    {
        // Pattern shared by the screen buttons: return while ActionFlag is set; on a real switch,
        // drop a reward video that has not loaded and play the select sound and the screen's BGM;
        // stop the Shinko effects when leaving screen 3; show the screen; then request a new
        // reward ad if none is loaded. Pressing the current screen's button again only redraws it,
        // with no sound.
        if (ActionFlag == true)
        {
            return;
        }

        if (SelectGamen != 1)
        {
            // Destroying an unloaded video before the switch and requesting one after it means
            // each screen change restarts a pending reward-ad load.
            if(adMobObj.isVideoLoaded() == false)
            {
                adMobObj.destroyAdVideo();
            }
            SndSe1Play("select");
            SndBgmPlay("yamiyo");
        }

        // EffectStop runs only when leaving the Shinko screen.
        if (SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        DispMaouGamen();

        // ロードしてない場合
        if (adMobObj.isVideoLoaded() == false)
        {
            adMobObj.RequestRewardAd();
        }

    }

    /// <summary>
    /// メニュー用ボタン処理(魔物の館)
    /// </summary>
    public void ButtonMamono()
    {
        int Cnt, Num;

        if (ActionFlag == true)
        {
            return;
        }
        if (SelectGamen != 2)
        {
            if (adMobObj.isVideoLoaded() == false)
            {
                adMobObj.destroyAdVideo();
            }
            SndSe1Play("select");

            SndBgmPlay("maounoshiro");
            // 説明
            Num = 0;
            // Sums the first 18 entries of g_info_monsterRank; a sum of zero, for example all
            // entries at 0, selects one of the tutorials below.
            for (Cnt = 0; Cnt < 18; Cnt++)
            {
                Num += TitleControll.g_info_monsterRank[Cnt];
            }
            if (Num == 0)
            {
                // With g_info_maryokuCnt below 100, the first tutorial appears on every switch to
                // this screen; from 100 on, the second appears once, guarded by bit value 16
                // (1<<4) of g_info_tutorialState.
                if(TitleControll.g_info_maryokuCnt < 100)
                {
                    TalkObject.TutorialMamono1Set();
                }
                else if((TitleControll.g_info_tutorialState & 1<<4) == 0)
                {
                    TalkObject.TutorialMamono2Set();
                    TitleControll.g_info_tutorialState |= 1<<4;
                }
            }
        }
        if (SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        DispMamonoGamen();

        // ロードしてない場合
        if (adMobObj.isVideoLoaded() == false)
        {
            adMobObj.RequestRewardAd();
        }

    }

    /// <summary>
    /// メニュー用ボタン処理(宸考の車)
    /// </summary>
    public void ButtonShinko()
    {
        if (ActionFlag == true)
        {
            return;
        }
        if (SelectGamen != 3)
        {
            if (adMobObj.isVideoLoaded() == false)
            {
                adMobObj.destroyAdVideo();
            }
            SndSe1Play("select");
            // On the odd stages 1 to 9 the current BGM keeps playing; stage 10 and stage 8 each
            // get their own track, and every other stage, including 0 and the other even ones,
            // plays totsugeki.
            if ((TitleControll.g_info_gameStage == 1) ||
                (TitleControll.g_info_gameStage == 3) ||
                (TitleControll.g_info_gameStage == 5) ||
                (TitleControll.g_info_gameStage == 7) ||
                (TitleControll.g_info_gameStage == 9))
            {
            }
            else if (TitleControll.g_info_gameStage == 10)
            {
                SndBgmPlay("ryunomai");
            }
            else if (TitleControll.g_info_gameStage == 8)
            {
                SndBgmPlay("zangyousenshi");
            }
            else
            {
                SndBgmPlay("totsugeki");
            }
        }
        DispShinkoGamen();

        // ロードしてない場合
        if (adMobObj.isVideoLoaded() == false)
        {
            adMobObj.RequestRewardAd();
        }
    }

    /// <summary>
    /// メニュー用ボタン処理(魔導研究所)
    /// </summary>
    public void ButtonKenkyu()
    {
        if (ActionFlag == true)
        {
            return;
        }
        // Runs on every press, from any screen, and again below when leaving screen 3.
        ShinkoObject.EffectStop();

        if (SelectGamen != 4)
        {
            if (adMobObj.isVideoLoaded() == false)
            {
                adMobObj.destroyAdVideo();
            }
            SndSe1Play("select");

            SndBgmPlay("anshishokunoyume");
            // 説明
            if ((TitleControll.g_info_tutorialState & 2) == 0)       // チュートリアル済みチェック(宝飾作成)
            {
                // Bit value 2 is set right after the tutorial is shown, so it appears only once
                // per save state.
                TalkObject.TutorialKenkyuSet();
                TitleControll.g_info_tutorialState |= 2;
            }
        }
        if (SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        DispKenkyuGamen();

        // ロードしてない場合
        if (adMobObj.isVideoLoaded() == false)
        {
            adMobObj.RequestRewardAd();
        }
    }

    /// <summary>
    /// メニュー用ボタン処理(魔王の還る部屋)
    /// </summary>
    public void ButtonOshioki()
    {
        if (ActionFlag == true)
        {
            return;
        }
        if (SelectGamen != 5)
        {
            if (adMobObj.isVideoLoaded() == false)
            {
                adMobObj.destroyAdVideo();
            }
            SndSe1Play("select");

            SndBgmPlay("yuuhitokobuta");
        }
        if (SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        DispOshiokiGamen();

        // ロードしてない場合
        if (adMobObj.isVideoLoaded() == false)
        {
            adMobObj.RequestRewardAd();
        }

    }

    /// <summary>
    /// メニュー用ボタン処理(闇の取引所)
    /// </summary>
    public void ButtonShop()
    {
        if (ActionFlag == true)
        {
            return;
        }
        if (SelectGamen != 6)
        {
            if (adMobObj.isVideoLoaded() == false)
            {
                adMobObj.destroyAdVideo();
            }
            SndSe1Play("select");

            SndBgmPlay("amayonofukurou");
        }
        if (SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        DispShopGamen();

        // ロードしてない場合
        if (adMobObj.isVideoLoaded() == false)
        {
            adMobObj.RequestRewardAd();
        }
    }

    /// <summary>
    /// メニュー用ボタン処理(アイテム袋)
    /// </summary>
    public void ButtonItem()
    {
        // Opens the item bag over the current screen without changing SelectGamen or checking
        // ActionFlag; SetteiGamen 2 keeps taps from reaching the game area while the bag is open.
        SetteiGamen = 2;
        SndSe1Play("select");
        if (SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        // The bag's contents are refreshed before the panel moves into view.
        ItemObject.DspUpdate();
        ItemPanel.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// メニュー用ボタン処理(設定)
    /// </summary>
    public void ButtonSettei()
    {
        // Settings overlay. No method in this class sets SetteiGamen back from 1; setSetteiGamen
        // is the way to clear it and let game-area taps through again.
        SetteiGamen = 1;
        SndSe1Play("select");
        if(SelectGamen == 3)
        {
            ShinkoObject.EffectStop();
        }
        SetteiPanel.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// 画面表示(魔王の間)
    /// </summary>
    public void DispMaouGamen()
    {
        // Only changes SelectGamen, the panels and the header; sound, BGM and ad handling belong
        // to ButtonMaou, so a direct call switches screens silently.
        SelectGamen = 1;
        MaouPanel.transform.localPosition = new Vector2(0, 0);
        MamonoPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuPanel.transform.localPosition = new Vector2(5000, 5000);
        OshiokiPanel.transform.localPosition = new Vector2(5000, 5000);
        ShopPanel.transform.localPosition = new Vector2(5000, 5000);
        // Every screen except Shinko calls releaseFocus; DispShinkoGamen calls setFocus instead.
        ShinkoObject.releaseFocus();

        HeadImage.sprite = HeadSprite;
        HeadWordText.text = "魔王の間";
        HeadWordText.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// 画面表示(魔物の館)
    /// </summary>
    public void DispMamonoGamen()
    {
        // DspUpdate(0) refreshes the Mamono panel each time it is shown.
        SelectGamen = 2;
        MaouPanel.transform.localPosition = new Vector2(5000, 5000);
        MamonoPanel.transform.localPosition = new Vector2(0, 0);
        ShinkoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuPanel.transform.localPosition = new Vector2(5000, 5000);
        OshiokiPanel.transform.localPosition = new Vector2(5000, 5000);
        ShopPanel.transform.localPosition = new Vector2(5000, 5000);
        MamonoObject.DspUpdate(0);
        ShinkoObject.releaseFocus();

        // Mamono and Shinko hide the header with the blank sprite, empty text and the text moved
        // off view; the other screens restore HeadSprite and move the text back to (0,0).
        HeadImage.sprite = BlankSprite;
        HeadWordText.text = "";
        HeadWordText.transform.localPosition = new Vector2(5000, 5000);

    }

    /// <summary>
    /// 画面表示(宸考の車)
    /// </summary>
    public void DispShinkoGamen()
    {
        SelectGamen = 3;
        MaouPanel.transform.localPosition = new Vector2(5000, 5000);
        MamonoPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoPanel.transform.localPosition = new Vector2(0, 0);
        KenkyuPanel.transform.localPosition = new Vector2(5000, 5000);
        OshiokiPanel.transform.localPosition = new Vector2(5000, 5000);
        ShopPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoObject.setFocus();

        HeadImage.sprite = BlankSprite;
        HeadWordText.text = "";
        HeadWordText.transform.localPosition = new Vector2(5000, 5000);
    }

    /// <summary>
    /// 画面表示(魔導研究所)
    /// </summary>
    public void DispKenkyuGamen()
    {
        SelectGamen = 4;
        MaouPanel.transform.localPosition = new Vector2(5000, 5000);
        MamonoPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuPanel.transform.localPosition = new Vector2(0, 0);
        OshiokiPanel.transform.localPosition = new Vector2(5000, 5000);
        ShopPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoObject.releaseFocus();

        HeadImage.sprite = HeadSprite;
        HeadWordText.text = "魔導研究所";
        HeadWordText.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// 画面表示(魔王の還る部屋)
    /// </summary>
    public void DispOshiokiGamen()
    {
        SelectGamen = 5;
        MaouPanel.transform.localPosition = new Vector2(5000, 5000);
        MamonoPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuPanel.transform.localPosition = new Vector2(5000, 5000);
        OshiokiPanel.transform.localPosition = new Vector2(0, 0);
        ShopPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoObject.releaseFocus();

        HeadImage.sprite = HeadSprite;
        HeadWordText.text = "おしおき部屋";
        HeadWordText.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// 画面表示(闇の取引所)
    /// </summary>
    public void DispShopGamen()
    {
        SelectGamen = 6;
        MaouPanel.transform.localPosition = new Vector2(5000, 5000);
        MamonoPanel.transform.localPosition = new Vector2(5000, 5000);
        ShinkoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuPanel.transform.localPosition = new Vector2(5000, 5000);
        OshiokiPanel.transform.localPosition = new Vector2(5000, 5000);
        ShopPanel.transform.localPosition = new Vector2(0, 0);
        ShinkoObject.releaseFocus();

        HeadImage.sprite = HeadSprite;
        HeadWordText.text = "闇の取引所";
        HeadWordText.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// Opens the info dialog. Kind 2 shows msg on the warning panel; kind 3 shows msg on the
    /// confirm panel between a fixed lead-in and tail about monsters damaging the enemy castle and
    /// magic gained; any other kind shows msg alone on the confirm panel. gamen (1 to 7) and the
    /// two method names choose the callback that CloseInfoPanel, YesInfoPanel or NoInfoPanel will
    /// send.
    /// </summary>
    public void DispInfoPanel(short kind, short gamen, string msg, string funcYes, string funcNo)
    {
        // Set on opening, so the release that opened this dialog is not also taken as a game tap.
        ButtonFlag = true;
        InfoGamen = gamen;
        // Only a free state becomes 3; over settings (1) or the bag (2) the value is kept, so
        // closing the dialog leaves that overlay's state in place.
        if(SetteiGamen == 0)
        {
            SetteiGamen = 3;
        }
        ButtonYesFunc = funcYes;
        ButtonNoFunc = funcNo;
        InfoPanel.transform.localPosition = new Vector2(0, 0);
        if(kind == 2)
        {
            InfoConformPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoWarnPanel.transform.localPosition = new Vector2(0, 0);
            InfoSozaiPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoShisetuPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoLoginPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoWarnText.text = msg;
        }
        else if (kind == 3)
        {
            InfoConformPanel.transform.localPosition = new Vector2(0, 0);
            InfoWarnPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoSozaiPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoShisetuPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoLoginPanel.transform.localPosition = new Vector2(5000, 5000);

            InfoConformText.text = "魔王様が休んでいる間にモンスター達が敵城にダメージを与え";
            InfoConformText2.text = msg;
            InfoConformText3.text = "の魔力を獲得しました";
        }
        else
        {
            InfoConformPanel.transform.localPosition = new Vector2(0, 0);
            InfoWarnPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoSozaiPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoShisetuPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoLoginPanel.transform.localPosition = new Vector2(5000, 5000);
            InfoConformText.text = msg;
            InfoConformText2.text = "";
            InfoConformText3.text = "";
        }
    }

    /// <summary>
    /// Closes the dialog and sends ButtonYesFunc through the same InfoGamen routing as
    /// YesInfoPanel; the two methods differ only in name.
    /// </summary>
    public void CloseInfoPanel()
    {
        SndSe1Play("select");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
        ButtonFlag = true;
        // An empty name skips the callback, and an InfoGamen outside 1 to 7 sends nothing.
        if (ButtonYesFunc != "")
        {
            if (InfoGamen == 1)
            {
                MaouObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 2)
            {
                MamonoObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 3)
            {
                ShinkoObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 4)
            {
                KenkyuObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 5)
            {
                OshiokiObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 6)
            {
                ShopObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 7)
            {
                SetteiObject.SendMessage(ButtonYesFunc);
            }
        }
    }

    /// <summary>
    /// The overlay state is reset before the callback runs, so a callback that opens another dialog
    /// sets SetteiGamen to 3 again.
    /// </summary>
    public void YesInfoPanel()
    {
        SndSe1Play("select");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
        ButtonFlag = true;
        if (ButtonYesFunc != "")
        {
            if (InfoGamen == 1)
            {
                MaouObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 2)
            {
                MamonoObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 3)
            {
                ShinkoObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 4)
            {
                KenkyuObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 5)
            {
                OshiokiObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 6)
            {
                ShopObject.SendMessage(ButtonYesFunc);
            }
            else if (InfoGamen == 7)
            {
                SetteiObject.SendMessage(ButtonYesFunc);
            }
        }

    }

    /// <summary>
    /// Plays the cancel sound and sends ButtonNoFunc with the same InfoGamen routing as the yes
    /// path.
    /// </summary>
    public void NoInfoPanel()
    {
        SndSe1Play("cancel");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
        ButtonFlag = true;
        if (ButtonNoFunc != "")
        {
            if (InfoGamen == 1)
            {
                MaouObject.SendMessage(ButtonNoFunc);
            }
            else if (InfoGamen == 2)
            {
                MamonoObject.SendMessage(ButtonNoFunc);
            }
            else if (InfoGamen == 3)
            {
                ShinkoObject.SendMessage(ButtonNoFunc);
            }
            else if (InfoGamen == 4)
            {
                KenkyuObject.SendMessage(ButtonNoFunc);
            }
            else if (InfoGamen == 5)
            {
                OshiokiObject.SendMessage(ButtonNoFunc);
            }
            else if (InfoGamen == 6)
            {
                ShopObject.SendMessage(ButtonNoFunc);
            }
            else if (InfoGamen == 7)
            {
                SetteiObject.SendMessage(ButtonNoFunc);
            }
        }
    }

    /// <summary>
    /// Material dialog: msg plus up to three icons with owned counts, each count green when enough
    /// is held and red otherwise. kind picks the recipe through a chain of ranges in which the
    /// first match wins, so the order matters: 0 to 6, 7 to 13 and 14 to 20 are three groups of
    /// seven that reuse items 1 to 7 with materials 1, 2 and 3, and 21 to 36 are single recipes
    /// with fixed item numbers. A kind above 36 opens the panel without changing icons or counts,
    /// so the previous values stay.
    /// </summary>
    public void DispSozaiPanel(string msg, int kind)
    {
        if (SetteiGamen == 0)
        {
            SetteiGamen = 3;
        }
        InfoPanel.transform.localPosition = new Vector2(0, 0);
        InfoConformPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoWarnPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoSozaiPanel.transform.localPosition = new Vector2(0, 0);
        InfoShisetuPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoLoginPanel.transform.localPosition = new Vector2(5000, 5000);

        InfoSozaiText.text = msg;
        // The item number is kind + 1 for both icon and count. Example: kind 3 shows item 4 with
        // g_info_itemNum[4], and material 1 with g_info_sozai1Cnt.
        if(kind <= 6)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(kind+1);
            InfoSozai2Image.sprite = Sozai1Sprite;
            InfoSozai3Image.sprite = BlankSprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[1 + kind].ToString() + "個所持】";
            // Most slots turn green at one or more; a few recipes below use higher thresholds.
            if (TitleControll.g_info_itemNum[1 + kind] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_sozai1Cnt.ToString() + "個所持】";
            if (TitleControll.g_info_sozai1Cnt > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "";
        }
        else if(kind <= 13)
        {
            // kind - 6 equals 1 + kind - 7, so icon and count use the same item; kind 10 shows
            // item 4 with material 2.
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(kind-6);
            InfoSozai2Image.sprite = Sozai2Sprite;
            InfoSozai3Image.sprite = BlankSprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[1+kind-7].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[1+kind-7] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_sozai2Cnt.ToString() + "個所持】";
            if (TitleControll.g_info_sozai2Cnt > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "";
        }
        else if (kind <= 20)
        {
            // kind - 13 and 1 + kind - 14 agree: kind 15 shows item 2 with material 3.
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(kind - 13);
            InfoSozai2Image.sprite = Sozai3Sprite;
            InfoSozai3Image.sprite = BlankSprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[1 + kind-14].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[1 + kind - 14] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_sozai3Cnt.ToString() + "個所持】";
            if (TitleControll.g_info_sozai3Cnt > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "";
        }
        else if (kind <= 21)
        {
            // Kind 21 uses item 0 with material 1.
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(0);
            InfoSozai2Image.sprite = Sozai1Sprite;
            InfoSozai3Image.sprite = BlankSprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[0].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[0] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_sozai1Cnt.ToString() + "個所持】";
            if (TitleControll.g_info_sozai1Cnt > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "";
        }
        else if (kind <= 22)
        {
            // Kind 22 pairs item 32 with item 8 and leaves the third slot blank.
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(32);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(8);
            InfoSozai3Image.sprite = BlankSprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[32].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[32] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[8].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[8] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "";
        }
        else if (kind <= 23)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(32);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(9);
            InfoSozai3Image.sprite = BlankSprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[32].ToString() + "個所持】";
            // Green here needs at least two of item 32, one more than in the kind 22 recipe.
            if (TitleControll.g_info_itemNum[32] > 1)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[9].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[9] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "";
        }
        else if (kind <= 24)
        {
            // Kinds 24 to 32 each use three fixed items and no material.
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(11);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(12);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(14);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[11].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[11] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[12].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[12] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[14].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[14] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 25)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(13);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(15);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(16);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[13].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[13] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[15].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[15] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[16].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[16] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 26)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(11);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(14);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(17);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[11].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[11] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[14].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[14] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[17].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[17] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 27)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(18);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(19);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(21);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[18].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[18] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[19].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[19] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[21].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[21] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 28)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(20);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(22);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(23);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[20].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[20] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[22].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[22] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[23].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[23] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 29)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(18);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(21);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(24);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[18].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[18] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[21].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[21] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[24].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[24] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 30)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(25);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(26);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(28);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[25].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[25] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[26].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[26] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[28].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[28] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 31)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(27);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(29);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(30);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[27].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[27] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[29].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[29] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[30].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[30] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 32)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(25);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(28);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(31);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[25].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[25] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[28].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[28] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[31].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[31] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 33)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(33);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(34);
            // The third slot shows material 3, green at one or more.
            InfoSozai3Image.sprite = Sozai3Sprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[33].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[33] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[34].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[34] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_sozai3Cnt.ToString() + "個所持】";
            if (TitleControll.g_info_sozai3Cnt > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 34)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(39);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(40);
            InfoSozai3Image.sprite = Sozai2Sprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[39].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[39] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[40].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[40] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_sozai2Cnt.ToString() + "個所持】";
            // Material 2 turns green only above 4, that is at five or more.
            if (TitleControll.g_info_sozai2Cnt > 4)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind <= 35)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(35);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(36);
            InfoSozai3Image.sprite = ItemObject.GetItemSprite(37);

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[35].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[35] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[36].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[36] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_itemNum[37].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[37] > 0)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if(kind <= 36)
        {
            InfoSozai1Image.sprite = ItemObject.GetItemSprite(42);
            InfoSozai2Image.sprite = ItemObject.GetItemSprite(43);
            InfoSozai3Image.sprite = Sozai3Sprite;

            InfoSozaiNum1Text.text = "【" + TitleControll.g_info_itemNum[42].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[42] > 0)
            {
                InfoSozaiNum1Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum1Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum2Text.text = "【" + TitleControll.g_info_itemNum[43].ToString() + "個所持】";
            if (TitleControll.g_info_itemNum[43] > 0)
            {
                InfoSozaiNum2Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum2Text.color = new Color(1f, 0f, 0f, 1f);
            }
            InfoSozaiNum3Text.text = "【" + TitleControll.g_info_sozai3Cnt.ToString() + "個所持】";
            // Material 3 turns green only above 2, that is at three or more.
            if (TitleControll.g_info_sozai3Cnt > 2)
            {
                InfoSozaiNum3Text.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNum3Text.color = new Color(1f, 0f, 0f, 1f);
            }
        }
    }

    /// <summary>
    /// Confirming closes the dialog and asks the Kenkyu controller, through SendMessage, to check
    /// the materials itself; the counts shown in the dialog only inform the player.
    /// </summary>
    public void YesInfoSozai()
    {
        SndSe1Play("select");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
        KenkyuObject.SendMessage("CheckNeedSozai");
    }

    /// <summary>
    /// Cancel only closes the dialog; nothing is sent.
    /// </summary>
    public void NoInfoSozai()
    {
        SndSe1Play("cancel");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
    }

    /// <summary>
    /// Facility dialog: kind 1 shows material 1 and turns green above 9 (ten or more), kind 2 does
    /// the same with material 2, and any other kind shows jewels, green at 100 or more. kind is
    /// kept in ShisetuKind for YesInfoShisetu.
    /// </summary>
    public void DispShisetuPanel(string msg, short kind)
    {
        ShisetuKind = kind;
        if (SetteiGamen == 0)
        {
            SetteiGamen = 3;
        }
        InfoPanel.transform.localPosition = new Vector2(0, 0);
        InfoConformPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoWarnPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoSozaiPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoShisetuPanel.transform.localPosition = new Vector2(0, 0);
        InfoLoginPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoShisetuText.text = msg;
        if (kind == 1)
        {
            InfoShisetuImage.sprite = Sozai1Sprite;
            InfoSozaiNumText.text = "【" + TitleControll.g_info_sozai1Cnt.ToString() + "個所持】";
            if(TitleControll.g_info_sozai1Cnt > 9)
            {
                InfoSozaiNumText.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNumText.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else if (kind == 2)
        {
            InfoShisetuImage.sprite = Sozai2Sprite;
            InfoSozaiNumText.text = "【" + TitleControll.g_info_sozai2Cnt.ToString() + "個所持】";
            if (TitleControll.g_info_sozai2Cnt > 9)
            {
                InfoSozaiNumText.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNumText.color = new Color(1f, 0f, 0f, 1f);
            }
        }
        else
        {
            InfoShisetuImage.sprite = ItemJewelSprite;
            InfoSozaiNumText.text = "【" + TitleControll.g_info_jewelCnt.ToString() + "個所持】";
            if (TitleControll.g_info_jewelCnt > 99)
            {
                InfoSozaiNumText.color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                InfoSozaiNumText.color = new Color(1f, 0f, 0f, 1f);
            }
        }
    }

    public void YesInfoShisetu()
    {
        SndSe1Play("select");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);

        // Kind 1 sends Sozai2Active, kind 2 sends Sozai3Active and any other kind sends
        // Sozai1Active, all to the Kenkyu controller.
        if (ShisetuKind == 1)
        {
            KenkyuObject.SendMessage("Sozai2Active");
        }
        else if (ShisetuKind == 2)
        {
            KenkyuObject.SendMessage("Sozai3Active");
        }
        else
        {
            KenkyuObject.SendMessage("Sozai1Active");
        }
    }

    public void NoInfoShisetu()
    {
        SndSe1Play("cancel");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
    }

    /// <summary>
    /// Shows the login sub-panel without setting any text; CloseLoginPanel closes it with no
    /// callback.
    /// </summary>
    public void DispLoginPanel()
    {
        if (SetteiGamen == 0)
        {
            SetteiGamen = 3;
        }
        InfoPanel.transform.localPosition = new Vector2(0, 0);
        InfoConformPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoWarnPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoSozaiPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoShisetuPanel.transform.localPosition = new Vector2(5000, 5000);
        InfoLoginPanel.transform.localPosition = new Vector2(0, 0);
    }

    public void CloseLoginPanel()
    {
        SndSe1Play("select");
        if (SetteiGamen == 3)
        {
            SetteiGamen = 0;
        }
        InfoPanel.transform.localPosition = new Vector2(5000, 5000);
    }
    /// <summary>
    /// Starts a screen flash: shows FlushPanel, plays Eff1Particle tinted by kind (1 white, 2 blue,
    /// 3 yellow, 4 green, 5 magenta, 6 red) and starts the two-second fade. A kind outside 1 to 6
    /// shows the panel without setting FlushTimer, so Update hides it only if an earlier fade is
    /// still running.
    /// </summary>
    public void SetFlush(short kind)
    {
        FlushKind = kind;
        FlushPanel.transform.localPosition = new Vector2(0, 0);
        // The particle is moved back to (0,0,-1) on every call.
        Eff1Particle.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
        if(kind == 1)
        {
            FlushTimer = 2f;
            // startColor is written through the MainModule struct, which passes the change on to
            // the particle system; it affects particles emitted afterwards.
            ParticleSystem.MainModule main = Eff1Particle.GetComponent<ParticleSystem>().main;
            main.startColor = new Color(1f,1f,1f,1f);
            Eff1Particle.Play();
        }
        else if(kind == 2)
        {
            FlushTimer = 2f;
            ParticleSystem.MainModule main = Eff1Particle.GetComponent<ParticleSystem>().main;
            main.startColor = new Color(0.3f,0.3f,1f,1f);
            Eff1Particle.Play();
        }
        else if (kind == 3)
        {
            FlushTimer = 2f;
            ParticleSystem.MainModule main = Eff1Particle.GetComponent<ParticleSystem>().main;
            main.startColor = new Color(1f, 1f, 0.3f, 1f);
            Eff1Particle.Play();
        }
        else if (kind == 4)
        {
            FlushTimer = 2f;
            ParticleSystem.MainModule main = Eff1Particle.GetComponent<ParticleSystem>().main;
            main.startColor = new Color(0.3f, 1f, 0.3f, 1f);
            Eff1Particle.Play();
        }
        else if (kind == 5)
        {
            FlushTimer = 2f;
            ParticleSystem.MainModule main = Eff1Particle.GetComponent<ParticleSystem>().main;
            main.startColor = new Color(1f, 0.3f, 1f, 1f);
            Eff1Particle.Play();
        }
        else if (kind == 6)
        {
            FlushTimer = 2f;
            ParticleSystem.MainModule main = Eff1Particle.GetComponent<ParticleSystem>().main;
            main.startColor = new Color(1f, 0.3f, 0.3f, 1f);
            Eff1Particle.Play();
        }
    }

    /// <summary>
    /// Seconds to show the effect sprite; a new call replaces the remaining time rather than adding
    /// to it.
    /// </summary>
    public void SetKougekiEff(float val)
    {
        KougekiEffTimer = val;
    }
    public void SetMaryokuEff(float val)
    {
        MaryokuEffTimer = val;
    }
    public void SetJewelEff(float val)
    {
        JewelEffTimer = val;
    }
    public short getSelectGamen()
    {
        return (SelectGamen);
    }
    /// <summary>
    /// Lets other controllers set or clear the overlay state; a value of 0 lets game-area taps
    /// through again.
    /// </summary>
    public void setSetteiGamen(short prm)
    {
        SetteiGamen = prm;
    }
    public short getSetteiGamen()
    {
        return (SetteiGamen);
    }
    public void setButtonFlag()
    {
        ButtonFlag = true;
    }
    /// <summary>
    /// True blocks the six screen-switch buttons until it is set back to false.
    /// </summary>
    public void setActionFlag(bool prm)
    {
        ActionFlag = prm;
    }

    /// <summary>
    /// Plays a one-shot effect from Resources/Sound/SE/key only when g_settei_se is 1. The source
    /// is created on first use and kept in a static field, so all calls share one channel and a new
    /// clip cuts off the one still playing. The clip is loaded by name on every call, and a name
    /// that does not resolve gives a null clip.
    /// </summary>
    public void SndSe1Play(string key)
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe1 == null)
        {
            audioSourceSe1 = sndObject.AddComponent<AudioSource>();
            audioSourceSe1.loop = false;
            audioSourceSe1.playOnAwake = false;
        }

        audioSourceSe1.clip = Resources.Load("Sound/SE/" + key) as AudioClip;
        audioSourceSe1.Play ();
    }

    /// <summary>
    /// Does nothing when the source was never created.
    /// </summary>
    public void SndSE1Stop()
    {
        if (audioSourceSe1 == null)
        {
            return;
        }
        audioSourceSe1.Stop();
    }

    /// <summary>
    /// A second effect channel, separate from Se1, so two effects can overlap.
    /// </summary>
    public void SndSe2Play(string key)
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe2 == null)
        {
            audioSourceSe2 = sndObject.AddComponent<AudioSource>();
            audioSourceSe2.loop = false;
            audioSourceSe2.playOnAwake = false;
        }

        audioSourceSe2.clip = Resources.Load("Sound/SE/" + key) as AudioClip;
        audioSourceSe2.Play();
    }

    public void SndSE2Stop()
    {
        if (audioSourceSe2 == null)
        {
            return;
        }
        audioSourceSe2.Stop();
    }

    /// <summary>
    /// Monster attack sounds: each type has its own slot in audioSourceSe3, with its clip loaded
    /// once when the slot is created, so replaying a type restarts only that slot while different
    /// types overlap. Several types share the clip files Attack1-1, Attack2-1, Attack1-2 and
    /// Attack2-2, but never a slot.
    /// </summary>
    public void SndSe3SlimePlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[0] == null)
        {
            audioSourceSe3[0] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[0].loop = false;
            audioSourceSe3[0].playOnAwake = false;
            audioSourceSe3[0].clip = Resources.Load("Sound/SE/Attack1-1") as AudioClip;
        }

        audioSourceSe3[0].Play();
    }
    public void SndSe3BeastPlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[1] == null)
        {
            audioSourceSe3[1] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[1].loop = false;
            audioSourceSe3[1].playOnAwake = false;
            audioSourceSe3[1].clip = Resources.Load("Sound/SE/Attack2-1") as AudioClip;
        }

        audioSourceSe3[1].Play();
    }
    public void SndSe3UndeadPlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[2] == null)
        {
            audioSourceSe3[2] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[2].loop = false;
            audioSourceSe3[2].playOnAwake = false;
            audioSourceSe3[2].clip = Resources.Load("Sound/SE/Attack1-1") as AudioClip;
        }

        audioSourceSe3[2].Play();
    }
    public void SndSe3KumaPlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[3] == null)
        {
            audioSourceSe3[3] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[3].loop = false;
            audioSourceSe3[3].playOnAwake = false;
            audioSourceSe3[3].clip = Resources.Load("Sound/SE/Attack1-1") as AudioClip;
        }

        audioSourceSe3[3].Play();
    }
    public void SndSe3FreezePlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[7] == null)
        {
            audioSourceSe3[7] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[7].loop = false;
            audioSourceSe3[7].playOnAwake = false;
            audioSourceSe3[7].clip = Resources.Load("Sound/SE/Attack2-2") as AudioClip;
        }

        audioSourceSe3[7].Play();
    }
    public void SndSe3DragonPlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[8] == null)
        {
            audioSourceSe3[8] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[8].loop = false;
            audioSourceSe3[8].playOnAwake = false;
            audioSourceSe3[8].clip = Resources.Load("Sound/SE/Attack1-2") as AudioClip;
        }

        audioSourceSe3[8].Play();
    }
    public void SndSe3KimoPlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[10] == null)
        {
            audioSourceSe3[10] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[10].loop = false;
            audioSourceSe3[10].playOnAwake = false;
            audioSourceSe3[10].clip = Resources.Load("Sound/SE/Attack2-1") as AudioClip;
        }

        audioSourceSe3[10].Play();
    }
    public void SndSe3MachinePlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[11] == null)
        {
            audioSourceSe3[11] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[11].loop = false;
            audioSourceSe3[11].playOnAwake = false;
            audioSourceSe3[11].clip = Resources.Load("Sound/SE/Attack2-2") as AudioClip;
        }

        audioSourceSe3[11].Play();
    }
    public void SndSe3KyojinPlay()
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe3[12] == null)
        {
            audioSourceSe3[12] = sndObject.AddComponent<AudioSource>();
            audioSourceSe3[12].loop = false;
            audioSourceSe3[12].playOnAwake = false;
            audioSourceSe3[12].clip = Resources.Load("Sound/SE/Attack1-2") as AudioClip;
        }

        audioSourceSe3[12].Play();
    }

    /// <summary>
    /// The volume is set on every call and stays on the shared source until the next call changes
    /// it.
    /// </summary>
    public void SndSe4Play(string key, float vol)
    {
        if (TitleControll.g_settei_se != 1)
        {
            return;
        }
        if (audioSourceSe4 == null)
        {
            audioSourceSe4 = sndObject.AddComponent<AudioSource>();
            audioSourceSe4.loop = false;
            audioSourceSe4.playOnAwake = false;
        }
        audioSourceSe4.volume = vol;

        audioSourceSe4.clip = Resources.Load("Sound/SE/" + key) as AudioClip;
        audioSourceSe4.Play();
    }

    public void SndSE4Stop()
    {
        if (audioSourceSe4 == null)
        {
            return;
        }
        audioSourceSe4.Stop();
    }

    /// <summary>
    /// Looping BGM channel. With BGM turned off it returns before touching the source, so it
    /// neither starts a track nor stops one already playing. Passing the current key restarts that
    /// track from the beginning.
    /// </summary>
    public void SndBgmPlay(string key)
    {
        if (TitleControll.g_settei_bgm != 1)
        {
            return;
        }
        if (audioSourceBgm == null)
        {
            audioSourceBgm = sndObject.AddComponent<AudioSource>();
            audioSourceBgm.loop = true;
            audioSourceBgm.playOnAwake = false;
        }

        audioSourceBgm.clip = Resources.Load("Sound/BGM/" + key) as AudioClip;
        audioSourceBgm.Play();
    }
    public void SndBgmStop()
    {
        if (audioSourceBgm == null)
        {
            return;
        }
        audioSourceBgm.Stop();
    }


    /// <summary>
    /// Voice channel, gated by g_settei_cv and separate from the effect channels.
    /// </summary>
    public void SndCvPlay(string key)
    {
        if (TitleControll.g_settei_cv != 1)
        {
            return;
        }
        if (audioSourceCv == null)
        {
            audioSourceCv = sndObject.AddComponent<AudioSource>();
            audioSourceCv.loop = false;
            audioSourceCv.playOnAwake = false;
        }

        audioSourceCv.clip = Resources.Load("Sound/CV/" + key) as AudioClip;
        audioSourceCv.Play();
    }

    public void SndCvStop()
    {
        if (audioSourceCv == null)
        {
            return;
        }
        audioSourceCv.Stop();
    }

    public void ShowAdInterstitial()
    {
        adMobObj.ShowInterstitial();
    }

    /// <summary>
    /// Records kind even when ShowAdVideo returns false, and returns that result unchanged; Update
    /// pays only after getAdVideoView reports a viewed video.
    /// </summary>
    public bool ShowRewardAdKind(short kind)
    {
        bool flag;
        flag = adMobObj.ShowAdVideo();

        RewardAdKind = kind;

        return (flag);
    }

    /// <summary>
    /// Nothing is saved in this method before TitleScene loads.
    /// </summary>
    public void ButtonTitle()
    {
        SceneManager.LoadScene("TitleScene");
    }

    public void ButtonShare()
    {
        string TouitterText = "スマホゲーム「放置魔王」無料配信中！";
        string URL = "https://play.google.com/store/apps/details?id=YOUR_APP_ID";

        // Shares fixed text, a store address and share.jpg from StreamingAssets; a coroutine is
        // used because the file is read through WWW, which has to be awaited.
        StartCoroutine(Share(TouitterText, URL, Application.streamingAssetsPath + "/share.jpg"));
    }

    /// <summary>
    /// Waits for the WWW load, writes the bytes to shareimage.jpg in the temporary cache and passes
    /// that file path to SocialConnector.Share; each share overwrites the previous cached file.
    /// </summary>
    IEnumerator Share(string text, string url, string streamAssetsImagePath)
    {
        WWW www = new WWW(streamAssetsImagePath);
        yield return www;


        //save
        var imagePath = Application.temporaryCachePath + "/shareimage.jpg";
        File.WriteAllBytes(imagePath, www.bytes);

        SocialConnector.SocialConnector.Share(text, url, imagePath);

    }

    /// <summary>
    /// Releases the interstitial when this scene object is destroyed, for example when ButtonTitle
    /// loads another scene.
    /// </summary>
    void OnDestroy()
    {
        adMobObj.DestoroyInterstitial();
    }

    /// <summary>
    /// A pause saves the game; a resume replays the time spent away. The elapsed seconds are
    /// current Unix time minus g_system_systemTimer, which Update advances once per second while
    /// the app runs. If the clock reads earlier than the stored time, the title scene loads and no
    /// catch-up runs.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        // posNum and treasureNum are declared outside the loop, so the ten-second drop counter and
        // the last slot found carry across simulated seconds.
        ulong Cnt;
        int Cnt2;
        ulong diffTime = 0;
        int	posNum = 0;
        int	treasureNum = 0;

        // リジューム？
        if (pauseStatus == true)
        {
            // Saving on pause makes the stored data match the moment the app left the foreground.
            TitleControll.SaveGameData();
        }
        else
        {
            // Local time is converted to UTC before the UTC epoch is subtracted, and the cast to
            // ulong drops fractions of a second.
            System.DateTime dtNow = System.DateTime.Now;
            // 現在時刻を1970年1月1日 00:00:00からの経過秒数に変換
            ulong nowSystemTimer = (ulong)(dtNow.ToUniversalTime() - dtUnixEpoch).TotalSeconds;

            // The clock is behind the stored value, so the catch-up is skipped and the title scene
            // loads with g_system_systemTimer left unchanged.
            if (nowSystemTimer < TitleControll.g_system_systemTimer)
            {
                SceneManager.LoadScene("TitleScene");
            }
            else
            {
                // 経過時間取得
                diffTime = nowSystemTimer - TitleControll.g_system_systemTimer;

                // 24時間以上か
                if (diffTime > 86400)
                {
                    // The catch-up is capped at 86400 seconds (24 hours); 30 hours away counts as
                    // 24.
                    diffTime = 86400;
                }

                // One iteration per second of absence, so a full day runs 86400 iterations within
                // this single call.
                for (Cnt = 0; Cnt < diffTime; Cnt++)
                {
                    // HP減少
                    if (TitleControll.g_info_castleHp > 0)
                    {
                        // 宸考も減らすとき
                        if ((TitleControll.g_info_gameStage == 2) ||
                            (TitleControll.g_info_gameStage == 4) ||
                            (TitleControll.g_info_gameStage == 6) ||
                            (TitleControll.g_info_gameStage == 8) ||
                            (TitleControll.g_info_gameStage == 10))
                        {
                            // On the even stages 2 to 10, the castle loses the previous second's
                            // attack value and is floored at zero. Order matters: damage uses the
                            // old g_info_attackCnt, which is then recomputed and added to
                            // g_info_maryokuCnt.
                            TitleControll.g_info_castleHp -= (long)TitleControll.g_info_attackCnt;
                            if (TitleControll.g_info_castleHp < 0)
                            {
                                TitleControll.g_info_castleHp = 0;
                            }
                        }

                        // 通常攻撃力計算
                        TitleControll.g_info_attackCnt = MamonoControll.CalcTotalAttackValue(true);

                        // Income is earned only while castle HP is above zero; once it reaches
                        // zero, later simulated seconds add nothing, but the timers below still
                        // run.
                        TitleControll.g_info_maryokuCnt += TitleControll.g_info_attackCnt;
                    }

                    // スキル効果時間判定
                    if (TitleControll.g_info_skill1Timer > 0.0f)
                    {
                        // Each timer counts down by one per simulated second and stops once it is
                        // at or below zero.
                        TitleControll.g_info_skill1Timer--;
                    }
                    if (TitleControll.g_info_skill2Timer > 0.0f)
                    {
                        TitleControll.g_info_skill2Timer--;
                    }
                    if (TitleControll.g_info_skill3Timer > 0.0f)
                    {
                        TitleControll.g_info_skill3Timer--;
                    }
                    if (TitleControll.g_info_skill4Timer > 0.0f)
                    {
                        TitleControll.g_info_skill4Timer--;
                    }
                    if (TitleControll.g_info_skill5Timer > 0.0f)
                    {
                        TitleControll.g_info_skill5Timer--;
                    }
                    if (TitleControll.g_info_skill6Timer > 0.0f)
                    {
                        TitleControll.g_info_skill6Timer--;
                    }
                    // skill て猛
                    if ((TitleControll.g_info_skillActive & 1) != 0)
                    {
                        // When an active skill's timer runs out, its bit is cleared and the timer
                        // is refilled with the matching SKILL*_DISABLE_TIME, which the same timer
                        // then counts down. The mask 0xFFFE clears bit value 1 and keeps the other
                        // bits of the low sixteen.
                        if (TitleControll.g_info_skill1Timer <= 0.0f)
                        {
                            TitleControll.g_info_skillActive &= 0xFFFE;
                            TitleControll.g_info_skill1Timer = TitleControll.SKILL1_DISABLE_TIME;
                        }
                    }
                    // skill 雷帝
                    if ((TitleControll.g_info_skillActive & 2) != 0)
                    {
                        if (TitleControll.g_info_skill2Timer <= 0.0f)
                        {
                            TitleControll.g_info_skillActive &= 0xFFFD;
                            TitleControll.g_info_skill2Timer = TitleControll.SKILL2_DISABLE_TIME;
                        }
                    }
                    // skill 獲得
                    if ((TitleControll.g_info_skillActive & 4) != 0)
                    {
                        if (TitleControll.g_info_skill3Timer <= 0.0f)
                        {
                            TitleControll.g_info_skillActive &= 0xFFFB;
                            TitleControll.g_info_skill3Timer = TitleControll.SKILL3_DISABLE_TIME;
                        }
                    }
                    // skill 魔力解放
                    if ((TitleControll.g_info_skillActive & 8) != 0)
                    {
                        if (TitleControll.g_info_skill4Timer <= 0.0f)
                        {
                            TitleControll.g_info_skillActive &= 0xFFF7;
                            TitleControll.g_info_skill4Timer = TitleControll.SKILL4_DISABLE_TIME;
                        }
                    }
                    // skill 再生
                    if ((TitleControll.g_info_skillActive & 16) != 0)
                    {
                        if (TitleControll.g_info_skill5Timer <= 0.0f)
                        {
                            TitleControll.g_info_skillActive &= 0xFFEF;
                            TitleControll.g_info_skill5Timer = TitleControll.SKILL5_DISABLE_TIME;
                        }
                    }
                    // skill 極致
                    if ((TitleControll.g_info_skillActive & 32) != 0)
                    {
                        if (TitleControll.g_info_skill6Timer <= 0.0f)
                        {
                            TitleControll.g_info_skillActive &= 0xFFDF;
                            TitleControll.g_info_skill6Timer = TitleControll.SKILL6_DISABLE_TIME;
                        }
                    }

                    // skill リセット
                    if (TitleControll.g_info_skillResetTimer > 0.0f)
                    {
                        // The reset, material and shop timers count down the same way, with no bit
                        // change when they expire.
                        TitleControll.g_info_skillResetTimer--;
                    }

                    // sozai発見時間判定
                    if (TitleControll.g_info_sozai1Timer > 0.0f)
                    {
                        TitleControll.g_info_sozai1Timer--;
                    }
                    if (TitleControll.g_info_sozai2Timer > 0.0f)
                    {
                        TitleControll.g_info_sozai2Timer--;
                    }
                    if (TitleControll.g_info_sozai3Timer > 0.0f)
                    {
                        TitleControll.g_info_sozai3Timer--;
                    }

                    // Shop買い物Timer
                    if (TitleControll.g_info_shop1Timer > 0.0f)
                    {
                        TitleControll.g_info_shop1Timer--;
                    }
                    if (TitleControll.g_info_shop2Timer > 0.0f)
                    {
                        TitleControll.g_info_shop2Timer--;
                    }
                    if (TitleControll.g_info_gatyaTimer > 0.0f)
                    {
                        TitleControll.g_info_gatyaTimer--;
                    }

                    // アイテム入手
                    if (TitleControll.g_info_gameStage >= 2)
                    {
                        // From stage 2 on, every tenth simulated second makes one drop attempt;
                        // 3600 seconds away give 360 attempts.
                        treasureNum++;
                        if (treasureNum >= 10)
                        {
                            treasureNum = 0;
                            if (posNum < TitleControll.g_info_itemStkMax)
                            {
                                // Takes the first clear bit among the five lowest bits of
                                // g_info_itemStkState; if all five are set, posNum keeps its
                                // previous value and the check below decides.
                                for (Cnt2 = 0; Cnt2 < 5; Cnt2++)
                                {
                                    if ((TitleControll.g_info_itemStkState & (1 << Cnt2)) == 0)
                                    {
                                        posNum = Cnt2;
                                        break;
                                    }
                                }
                                if (posNum < TitleControll.g_info_itemStkMax)
                                {
                                    // A successful LotTreasureDrop marks the slot as taken, so the
                                    // next attempt looks for the next free slot.
                                    if (TitleControll.LotTreasureDrop() == true)
                                    {
                                        TitleControll.g_info_itemStkState |= (1 << posNum);
                                    }
                                }
                            }
                        }
                    }
                }
                // The stored time jumps to now even when more than 24 hours were cut off, so the
                // excess is never paid later.
                TitleControll.g_system_systemTimer = nowSystemTimer;
                // setAdEndTimer(1.0f) is called after every completed catch-up.
                ShinkoObject.setAdEndTimer(1.0f);
            }
        }
    }
}
