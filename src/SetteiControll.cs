/*
 * Runs an in-game panel that toggles three sound flags, opens play and story submenus, shows a
 * level-based status view and leads a three-step rebirth. All persistent state lives in static
 * fields on TitleControll, which these handlers read and write directly. GcObject supplies sounds,
 * screen state, dialogs and interstitial ads, and TalkObject starts whatever a play or story
 * button picks. Start must run first, because it loads every sprite and caches the Image
 * components that the toggle handlers and display refreshers use. Rebirth goes from ConformTensei1
 * to ConformTensei2 to ProcTensei through callback names passed to DispInfoPanel, then records a
 * medal in a value packed 4 bits per slot, saves and reloads the title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SetteiControll : MonoBehaviour
{
    //パネル切り替え
    public GameControll GcObject;
    /// <summary>
    /// Every play and story handler calls exactly one of this object's ...Set methods, and always
    /// as its last step, after both panels are hidden.
    /// </summary>
    public TalkControll TalkObject;
    /// <summary>
    /// Panels here are shown and hidden by moving them rather than deactivating them: local
    /// position (0,0) shows a panel and (5000,5000) moves it far away, so the objects and their
    /// components stay active while hidden.
    /// </summary>
    public GameObject SetteiPanel;
    public GameObject PlayPanel;
    public GameObject StoryPanel;
    public GameObject StatusPanel;

    //メインボタン
    public GameObject BgmButton;
    /// <summary>
    /// Start caches the Image components of these three toggle buttons, so each of these objects
    /// must carry an Image.
    /// </summary>
    public GameObject SeButton;
    public GameObject CvButton;

    //上部表示
    public Image SyougouImage;
    /// <summary>
    /// Every level branch in MaouDspUpdate sets both MaouImage and SyougouImage, so the portrait
    /// and the title always change together.
    /// </summary>
    public Image MaouImage;
    /// <summary>
    /// Kunsyo1Image to Kunsyo8Image show medal slots 1 to 8. They are read from the lowest to the
    /// highest 4-bit group of g_info_kunsyoState.
    /// </summary>
    public Image Kunsyo1Image;
    public Image Kunsyo2Image;
    public Image Kunsyo3Image;
    public Image Kunsyo4Image;
    public Image Kunsyo5Image;
    public Image Kunsyo6Image;
    public Image Kunsyo7Image;
    public Image Kunsyo8Image;
    public Text MaouGunText;
    public Text KunsyoBonusText;

    //ストーリー名前ボタンストーリー
    public Button StoryStart1Button;
    /// <summary>
    /// StoryDspUpdate enables these buttons from g_info_gameStage. The start of story N needs stage
    /// 2N, and the matching end button below needs 2N+1.
    /// </summary>
    public Button StoryStart2Button;
    public Button StoryStart3Button;
    public Button StoryStart4Button;
    public Button StoryStart5Button;

    //ストーリー名前ボタンストーリー
    public Button StoryEnd1Button;
    public Button StoryEnd2Button;
    public Button StoryEnd3Button;
    public Button StoryEnd4Button;
    public Button StoryEnd5Button;
    /// <summary>
    /// Enabled only when all five g_info_oshiokiLv entries are 5 or more.
    /// </summary>
    public Button EndingButton;

    //リソース
    private Image BgmButtonImage;
    /// <summary>
    /// These are filled in Start. The toggle handlers write to them, so none of those handlers may
    /// run before Start.
    /// </summary>
    private Image SeButtonImage;
    private Image CvButtonImage;
    private Sprite SetteiOnSprite;
    private Sprite SetteiOffSprite;
    private Sprite Maou1Sprite;
    private Sprite Maou2Sprite;
    private Sprite Maou3Sprite;
    private Sprite Maou4Sprite;
    private Sprite Maou5Sprite;
    private Sprite Maou6Sprite;
    private Sprite Maou7Sprite;
    private Sprite Maou8Sprite;
    private Sprite Maou9Sprite;
    private Sprite Maou10Sprite;
    private Sprite Syougou1Sprite;
    private Sprite Syougou2Sprite;
    private Sprite Syougou3Sprite;
    private Sprite Syougou4Sprite;
    private Sprite Syougou5Sprite;
    private Sprite Syougou6Sprite;
    private Sprite Syougou7Sprite;
    private Sprite Syougou8Sprite;
    private Sprite Syougou9Sprite;
    private Sprite Syougou10Sprite;
    private Sprite BlankSprite;
    private Sprite Medal1Sprite;
    private Sprite Medal2Sprite;
    private Sprite Medal3Sprite;
    private Sprite Medal4Sprite;

    // Use this for initialization
    void Start()
    {
        // Each sprite is loaded once here. Resources.Load returns null for a path it can't find,
        // which would leave the target Image with no sprite.
        Maou1Sprite = Resources.Load<Sprite>("Image/maou/maou01-1");
        Maou2Sprite = Resources.Load<Sprite>("Image/settei/maou02-1");
        Maou3Sprite = Resources.Load<Sprite>("Image/settei/maou03-1");
        Maou4Sprite = Resources.Load<Sprite>("Image/settei/maou04-1");
        Maou5Sprite = Resources.Load<Sprite>("Image/settei/maou05-1");
        Maou6Sprite = Resources.Load<Sprite>("Image/settei/maou06-1");
        Maou7Sprite = Resources.Load<Sprite>("Image/settei/maou07-1");
        Maou8Sprite = Resources.Load<Sprite>("Image/settei/maou08-1");
        Maou9Sprite = Resources.Load<Sprite>("Image/settei/maou09-1");
        Maou10Sprite = Resources.Load<Sprite>("Image/settei/maou10-1");
        // One on/off pair of sprites is shared by all three toggle buttons.
        SetteiOnSprite = Resources.Load<Sprite>("Image/settei/btn-on");
        SetteiOffSprite = Resources.Load<Sprite>("Image/settei/btn-off");
        Syougou1Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-01");
        Syougou2Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-02");
        Syougou3Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-03");
        Syougou4Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-04");
        Syougou5Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-05");
        Syougou6Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-06");
        Syougou7Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-07");
        Syougou8Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-08");
        Syougou9Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-09");
        Syougou10Sprite = Resources.Load<Sprite>("Image/settei/txt-syougou-10");
        // BlankSprite covers a medal slot whose 4-bit value is 0, or any value above 4.
        BlankSprite = Resources.Load<Sprite>("Image/common/blank");
        Medal1Sprite = Resources.Load<Sprite>("Image/settei/item-medal-01");
        Medal2Sprite = Resources.Load<Sprite>("Image/settei/item-medal-02");
        Medal3Sprite = Resources.Load<Sprite>("Image/settei/item-medal-03");
        Medal4Sprite = Resources.Load<Sprite>("Image/settei/item-medal-04");

        //メインボタン設定
        BgmButtonImage = BgmButton.GetComponent<Image>();
        // The components are cached so the toggle handlers can swap sprites without looking them
        // up on each tap.
        SeButtonImage = SeButton.GetComponent<Image>();
        CvButtonImage = CvButton.GetComponent<Image>();

        // BGM
        if (TitleControll.g_settei_bgm == 1)
        {
            // A saved flag counts as on only when it is exactly 1. Any other value, including 0,
            // shows the off sprite.
            BgmButtonImage.sprite = SetteiOnSprite;
        }
        else
        {
            BgmButtonImage.sprite = SetteiOffSprite;
        }

        // SE
        if (TitleControll.g_settei_se == 1)
        {
            SeButtonImage.sprite = SetteiOnSprite;
        }
        else
        {
            SeButtonImage.sprite = SetteiOffSprite;
        }

        // CV
        if (TitleControll.g_settei_cv == 1)
        {
            CvButtonImage.sprite = SetteiOnSprite;
        }
        else
        {
            CvButtonImage.sprite = SetteiOffSprite;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    ////////////////////////////////////////////////////////////////
    //魔王情報表示
    ////////////////////////////////////////////////////////////////
    private void MaouDspUpdate()
    {
        // Called only from ButtonMaou, each time the status panel opens, so the display reflects
        // the globals at that moment and does not update while the panel stays open.
        int i;
        int j;

        //魔王画像
        if (TitleControll.g_info_maouLv < 40)
        {
            // Levels fall into 40-wide bands. Below 40 uses set 1, and each further 40 levels
            // moves up one set, up to set 10 for 360 or more. For example, level 150 fails <120
            // but passes <160, giving set 4.
            MaouImage.sprite = Maou1Sprite;
            SyougouImage.sprite = Syougou1Sprite;
        }
        else if (TitleControll.g_info_maouLv < 80)
        {
            MaouImage.sprite = Maou2Sprite;
            SyougouImage.sprite = Syougou2Sprite;
        }
        else if (TitleControll.g_info_maouLv < 120)
        {
            MaouImage.sprite = Maou3Sprite;
            SyougouImage.sprite = Syougou3Sprite;
        }
        else if (TitleControll.g_info_maouLv < 160)
        {
            MaouImage.sprite = Maou4Sprite;
            SyougouImage.sprite = Syougou4Sprite;
        }
        else if (TitleControll.g_info_maouLv < 200)
        {
            MaouImage.sprite = Maou5Sprite;
            SyougouImage.sprite = Syougou5Sprite;
        }
        else if (TitleControll.g_info_maouLv < 240)
        {
            MaouImage.sprite = Maou6Sprite;
            SyougouImage.sprite = Syougou6Sprite;
        }
        else if (TitleControll.g_info_maouLv < 280)
        {
            MaouImage.sprite = Maou7Sprite;
            SyougouImage.sprite = Syougou7Sprite;
        }
        else if (TitleControll.g_info_maouLv < 320)
        {
            MaouImage.sprite = Maou8Sprite;
            SyougouImage.sprite = Syougou8Sprite;
        }
        else if (TitleControll.g_info_maouLv < 360)
        {
            MaouImage.sprite = Maou9Sprite;
            SyougouImage.sprite = Syougou9Sprite;
        }
        else
        {
            MaouImage.sprite = Maou10Sprite;
            SyougouImage.sprite = Syougou10Sprite;
        }

        //勲章画像
        if ((TitleControll.g_info_kunsyoState & 0x0000000F) == 0x00000001)
        {
            // Each slot masks one 4-bit group and maps the values 1 to 4 to Medal1Sprite to
            // Medal4Sprite. For example, a state of 0x00000321 gives slot 1 value 1, slot 2 value
            // 2 and slot 3 value 3.
            Kunsyo1Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0000000F) == 0x00000002)
        {
            Kunsyo1Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0000000F) == 0x00000003)
        {
            Kunsyo1Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0000000F) == 0x00000004)
        {
            Kunsyo1Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo1Image.sprite = BlankSprite;
        }
        // This is the same test shifted by 4 bits: the mask 0x000000F0 keeps slot 2, and the
        // compared constants are 1 to 4 shifted left by 4.
        if ((TitleControll.g_info_kunsyoState & 0x000000F0) == 0x00000010)
        {
            Kunsyo2Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x000000F0) == 0x00000020)
        {
            Kunsyo2Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x000000F0) == 0x00000030)
        {
            Kunsyo2Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x000000F0) == 0x00000040)
        {
            Kunsyo2Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo2Image.sprite = BlankSprite;
        }
        if ((TitleControll.g_info_kunsyoState & 0x00000F00) == 0x00000100)
        {
            Kunsyo3Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x00000F00) == 0x00000200)
        {
            Kunsyo3Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x00000F00) == 0x00000300)
        {
            Kunsyo3Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x00000F00) == 0x00000400)
        {
            Kunsyo3Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo3Image.sprite = BlankSprite;
        }
        if ((TitleControll.g_info_kunsyoState & 0x0000F000) == 0x00001000)
        {
            Kunsyo4Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0000F000) == 0x00002000)
        {
            Kunsyo4Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0000F000) == 0x00003000)
        {
            Kunsyo4Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0000F000) == 0x00004000)
        {
            Kunsyo4Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo4Image.sprite = BlankSprite;
        }
        if ((TitleControll.g_info_kunsyoState & 0x000F0000) == 0x00010000)
        {
            Kunsyo5Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x000F0000) == 0x00020000)
        {
            Kunsyo5Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x000F0000) == 0x00030000)
        {
            Kunsyo5Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x000F0000) == 0x00040000)
        {
            Kunsyo5Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo5Image.sprite = BlankSprite;
        }
        if ((TitleControll.g_info_kunsyoState & 0x00F00000) == 0x00100000)
        {
            Kunsyo6Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x00F00000) == 0x00200000)
        {
            Kunsyo6Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x00F00000) == 0x00300000)
        {
            Kunsyo6Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x00F00000) == 0x00400000)
        {
            Kunsyo6Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo6Image.sprite = BlankSprite;
        }
        if ((TitleControll.g_info_kunsyoState & 0x0F000000) == 0x01000000)
        {
            Kunsyo7Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0F000000) == 0x02000000)
        {
            Kunsyo7Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0F000000) == 0x03000000)
        {
            Kunsyo7Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0x0F000000) == 0x04000000)
        {
            Kunsyo7Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo7Image.sprite = BlankSprite;
        }
        // 0xF0000000 is above the range of int. The L suffix makes the mask and all compared
        // values long, so the top group is tested as ordinary positive numbers.
        if ((TitleControll.g_info_kunsyoState & 0xF0000000L) == 0x10000000L)
        {
            Kunsyo8Image.sprite = Medal1Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0xF0000000L) == 0x20000000L)
        {
            Kunsyo8Image.sprite = Medal2Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0xF0000000L) == 0x30000000L)
        {
            Kunsyo8Image.sprite = Medal3Sprite;
        }
        else if ((TitleControll.g_info_kunsyoState & 0xF0000000L) == 0x40000000L)
        {
            Kunsyo8Image.sprite = Medal4Sprite;
        }
        else
        {
            Kunsyo8Image.sprite = BlankSprite;
        }

        //魔王情報
        i = 0;
        j = 0;
        // Sums the first 18 entries of g_info_monsterRank, so the array must hold at least 18
        // entries.
        while (i < 18)
        {
            j += TitleControll.g_info_monsterRank[i];
            i++;
        }
        // The total is shown against a fixed 72 that is written in the text, not computed from the
        // array.
        MaouGunText.text = "魔王軍　" + j.ToString() + "/" + "72";
        // The bonus percentage is shown as stored; nothing in this class writes g_info_kunsyoBns.
        KunsyoBonusText.text = "勲章ボーナス　" + TitleControll.g_info_kunsyoBns.ToString() + "%";

    }


    ////////////////////////////////////////////////////////////////
    //ストーリー情報表示
    ////////////////////////////////////////////////////////////////
    private void StoryDspUpdate()
    {
        //エンディングボタン設定
        if ((TitleControll.g_info_oshiokiLv[0] >= 5) && (TitleControll.g_info_oshiokiLv[1] >= 5) &&
           (TitleControll.g_info_oshiokiLv[2] >= 5) && (TitleControll.g_info_oshiokiLv[3] >= 5) && (TitleControll.g_info_oshiokiLv[4] >= 5))
        {
            // The ending needs each of the five g_info_oshiokiLv entries at 5 or more. A single
            // entry below 5 keeps the button disabled.
            EndingButton.interactable = true;
        }
        else
        {
            EndingButton.interactable = false;
        }

        //ストーリー5エンド
        if (TitleControll.g_info_gameStage >= 11)
        {
            // Buttons unlock in pairs as g_info_gameStage rises. For example, stage 7 enables
            // starts 1 to 3 and ends 1 to 3 (end 3 needs 7), but start 4 needs 8, so stories 4 and
            // 5 stay locked.
            StoryEnd5Button.interactable = true;
        }
        else
        {
            StoryEnd5Button.interactable = false;
        }
        if (TitleControll.g_info_gameStage >= 10)
        {
            StoryStart5Button.interactable = true;
        }
        else
        {
            StoryStart5Button.interactable = false;
        }

        //ストーリー4エンド
        if (TitleControll.g_info_gameStage >= 9)
        {
            StoryEnd4Button.interactable = true;
        }
        else
        {
            StoryEnd4Button.interactable = false;
        }
        if (TitleControll.g_info_gameStage >= 8)
        {
            StoryStart4Button.interactable = true;
        }
        else
        {
            StoryStart4Button.interactable = false;
        }

        //ストーリー3エンド
        if (TitleControll.g_info_gameStage >= 7)
        {
            StoryEnd3Button.interactable = true;
        }
        else
        {
            StoryEnd3Button.interactable = false;
        }
        if (TitleControll.g_info_gameStage >= 6)
        {
            StoryStart3Button.interactable = true;
        }
        else
        {
            StoryStart3Button.interactable = false;
        }

        //ストーリー２エンド
        if (TitleControll.g_info_gameStage >= 5)
        {
            StoryEnd2Button.interactable = true;
        }
        else
        {
            StoryEnd2Button.interactable = false;
        }
        if (TitleControll.g_info_gameStage >= 4)
        {
            StoryStart2Button.interactable = true;
        }
        else
        {
            StoryStart2Button.interactable = false;
        }

        //ストーリー１エンド
        if (TitleControll.g_info_gameStage >= 3)
        {
            StoryEnd1Button.interactable = true;
        }
        else
        {
            StoryEnd1Button.interactable = false;
        }
        // Story 1 start is the lowest unlock, at stage 2, so at stage 0 or 1 every button set here
        // is disabled. The opening has no button field, so this method never locks it.
        if (TitleControll.g_info_gameStage >= 2)
        {
            StoryStart1Button.interactable = true;
        }
        else
        {
            StoryStart1Button.interactable = false;
        }
    }


    ////////////////////////////////////////////////////////////////
    //ボタン設定
    ////////////////////////////////////////////////////////////////

    public void ButtonClose()
    {
        //セットアップ
        GcObject.setSetteiGamen(0);
        // Closing first resets the screen state with setSetteiGamen(0), then plays the cancel
        // sound and requests an interstitial ad.
        GcObject.SndSe1Play("cancel");
        GcObject.ShowAdInterstitial();

        // SaveGameData runs on every close, after the toggle handlers may have changed
        // TitleControll flags.
        TitleControll.SaveGameData();

        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);
    }

    /// <summary>
    /// Opens the play submenu over this panel. SetteiPanel stays where it is, so ButtonPlayBack
    /// only has to move PlayPanel away.
    /// </summary>
    public void ButtonPlay()
    {
        //プレイモード設定
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// Each ButtonPlay handler runs the same steps in order: stop the BGM, reset the screen state,
    /// play the select sound, hide PlayPanel and SetteiPanel, and only then hand off to the
    /// matching TalkObject method.
    /// </summary>
    public void ButtonPlayMaou()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.PlayMaouSet();
    }

    /// <summary>
    /// Same steps as ButtonPlayMaou, ending in PlayMamonoSet.
    /// </summary>
    public void ButtonPlayMamono()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.PlayMamonoSet();
    }

    /// <summary>
    /// Same steps as ButtonPlayMaou, ending in PlayShinkoSet.
    /// </summary>
    public void ButtonPlayShinko()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.PlayShinkoSet();
    }

    /// <summary>
    /// Same steps as ButtonPlayMaou, ending in PlayKenkyuSet.
    /// </summary>
    public void ButtonPlayKenkyu()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.PlayKenkyuSet();
    }

    /// <summary>
    /// Same steps as ButtonPlayMaou, ending in PlayOshiokiSet.
    /// </summary>
    public void ButtonPlayOshioki()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.PlayOshiokiSet();
    }

    /// <summary>
    /// Same steps as ButtonPlayMaou, ending in PlayShopSet.
    /// </summary>
    public void ButtonPlayShop()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.PlayShopSet();
    }

    /// <summary>
    /// Only PlayPanel moves away, which returns to SetteiPanel underneath without resetting the
    /// screen state or touching the BGM.
    /// </summary>
    public void ButtonPlayBack()
    {
        //セットアップ
        GcObject.SndSe1Play("cancel");

        PlayPanel.transform.localPosition = new Vector2(5000, 5000);
    }

    /// <summary>
    /// StoryDspUpdate runs before the panel is shown, so the button states match g_info_gameStage
    /// and g_info_oshiokiLv at the moment the panel opens.
    /// </summary>
    public void ButtonStory()
    {
        //ストーリーモード設定
        GcObject.SndSe1Play("select");
        StoryDspUpdate();
        StoryPanel.transform.localPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// The opening has no unlock check. Like the play handlers, it stops the BGM and hides both
    /// panels before calling TalkObject.
    /// </summary>
    public void ButtonStoryOpening()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryOpeningSet();
    }

    /// <summary>
    /// The StoryStart and StoryEnd handlers share one sequence and differ only in which TalkObject
    /// method they call. StoryDspUpdate decides which of their buttons are enabled.
    /// </summary>
    public void ButtonStoryStart1()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryStart1Set();
    }

    public void ButtonStoryEnd1()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryEnd1Set();
    }

    public void ButtonStoryStart2()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryStart2Set();
    }

    public void ButtonStoryEnd2()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryEnd2Set();
    }

    public void ButtonStoryStart3()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryStart3Set();
    }

    public void ButtonStoryEnd3()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryEnd3Set();
    }

    public void ButtonStoryStart4()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryStart4Set();
    }

    public void ButtonStoryEnd4()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryEnd4Set();
    }

    public void ButtonStoryStart5()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryStart5Set();
    }

    public void ButtonStoryEnd5()
    {
        //魔王領BGM
        GcObject.SndBgmStop();

        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryEnd5Set();
    }

    /// <summary>
    /// The button is enabled only when the ending condition in StoryDspUpdate holds. StoryPanel and
    /// SetteiPanel are hidden before StoryEndingSet takes over.
    /// </summary>
    public void ButtonStoryEnding()
    {
        //魔王領BGM
        GcObject.SndBgmStop();
        GcObject.setSetteiGamen(0);
        GcObject.SndSe1Play("select");

        //BGM　エンディング
        GcObject.SndBgmStop();
        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
        SetteiPanel.transform.localPosition = new Vector2(5000, 5000);

        TalkObject.StoryEndingSet();
    }

    /// <summary>
    /// Hides only StoryPanel, returning to SetteiPanel without a screen-state reset.
    /// </summary>
    public void ButtonStoryBack()
    {
        //セットアップ

        GcObject.SndSe1Play("cancel");

        StoryPanel.transform.localPosition = new Vector2(5000, 5000);
    }


    //BGMボタン設定
    public void ButtonBgm()
    {
        // Switches g_settei_bgm between 1 and 0. Any stored value other than 1 counts as off and
        // becomes 1.
        if (TitleControll.g_settei_bgm == 1)
        {
            TitleControll.g_settei_bgm = 0;
            BgmButtonImage.sprite = SetteiOffSprite;

            GcObject.SndSe1Play("cancel");
            GcObject.SndBgmStop();
        }
        else
        {
            TitleControll.g_settei_bgm = 1;
            BgmButtonImage.sprite = SetteiOnSprite;

            GcObject.SndSe1Play("select");

            // Turning the BGM back on restarts the track for the current screen, chosen from
            // getSelectGamen: values 1 to 6 each pick a track, and screen 3 also checks
            // g_info_gameStage. Any other value leaves the music silent.
            if (GcObject.getSelectGamen() == 1)
            {
                GcObject.SndBgmPlay("yamiyo");
            }
            else if (GcObject.getSelectGamen() == 2)
            {
                GcObject.SndBgmPlay("maounoshiro");
            }
            else if (GcObject.getSelectGamen() == 3)
            {
                // On screen 3, stage 10 and stage 8 each get their own track. Every other stage,
                // such as 9, falls through to the default.
                if (TitleControll.g_info_gameStage == 10)
                {
                    GcObject.SndBgmPlay("ryunomai");
                }
                else if (TitleControll.g_info_gameStage == 8)
                {
                    GcObject.SndBgmPlay("zangyousenshi");
                }
                else
                {
                    GcObject.SndBgmPlay("totsugeki");
                }
            }
            else if (GcObject.getSelectGamen() == 4)
            {
                GcObject.SndBgmPlay("anshishokunoyume");
            }
            else if (GcObject.getSelectGamen() == 5)
            {
                GcObject.SndBgmPlay("yuuhitokobuta");
            }
            else if (GcObject.getSelectGamen() == 6)
            {
                GcObject.SndBgmPlay("amayonofukurou");
            }
        }
    }

    //SEボタン設定
    public void ButtonSe()
    {
        // Turning SE off plays no sound. Turning it on plays the select sound after the flag has
        // been set to 1.
        if (TitleControll.g_settei_se == 1)
        {
            TitleControll.g_settei_se = 0;
            SeButtonImage.sprite = SetteiOffSprite;
        }
        else
        {
            TitleControll.g_settei_se = 1;
            SeButtonImage.sprite = SetteiOnSprite;
            GcObject.SndSe1Play("select");
        }
    }

    //CVボタン設定
    public void ButtonCv()
    {
        // Unlike SE, the voice toggle plays a sound in both directions: cancel when switching off
        // and select when switching on.
        if (TitleControll.g_settei_cv == 1)
        {
            TitleControll.g_settei_cv = 0;
            CvButtonImage.sprite = SetteiOffSprite;
            GcObject.SndSe1Play("cancel");
        }
        else
        {
            TitleControll.g_settei_cv = 1;
            CvButtonImage.sprite = SetteiOnSprite;
            GcObject.SndSe1Play("select");
        }
    }

    //ステータスボタン設定
    public void ButtonMaou()
    {
        //ステータス設定
        GcObject.SndSe1Play("select");
        // Refreshes the portrait, title, medals and totals before moving StatusPanel into view.
        MaouDspUpdate();
        StatusPanel.transform.localPosition = new Vector2(0, 0);
    }


    //魔王転生YESボタン
    public void ButtonMaouTensei()
    {
        //セットアップ

        GcObject.SndSe1Play("select");

        // This is step 1 of 3 of rebirth. The callback string names the private method
        // ConformTensei1. The three private rebirth methods are referenced in this class only
        // through such strings, so renaming one means changing its string too.
        GcObject.DispInfoPanel(2, 7, "転生してゲームをはじめからやり直しますか？" + "\n" + "ジュエル、アイテム、ジュエルによる解放以外はリセットされますが、魔王レベルに応じた勲章を獲得できます" + "\n" + "(1/3)", "ConformTensei1", string.Empty);
    }

    /// <summary>
    /// Step 2 uses the same level thresholds that ProcTensei uses for the medal grade, so the
    /// previewed bonus matches what will be stored. For example, level 300 passes &gt;=280 but not
    /// &gt;=360, giving 20% here and grade 2 there.
    /// </summary>
    private void ConformTensei1()
    {
        // Below level 200 no branch fires, so the dialog shows 0% with the no-medal text.
        int LvBonus = 0;
        string BonusText = "勲章なし";

        //ボーナス判定
        if (TitleControll.g_info_maouLv >= 440)
        {
            LvBonus = 50;
            BonusText = "SP勲章";
        }
        else if (TitleControll.g_info_maouLv >= 360)
        {
            LvBonus = 30;
            BonusText = "金勲章";
        }
        else if (TitleControll.g_info_maouLv >= 280)
        {
            LvBonus = 20;
            BonusText = "銀勲章";
        }
        else if (TitleControll.g_info_maouLv >= 200)
        {
            LvBonus = 10;
            BonusText = "銅勲章";
        }

        // The callback leads on to ConformTensei2 for the final confirmation.
        GcObject.DispInfoPanel(1, 7, "現在の勲章ボーナスは" + "\n" + LvBonus.ToString() + "％です(" + BonusText + ")"
            + "\n\n" + "ボーナスはタップ時の獲得魔力、魔物攻撃力に加算されます" + "\n" + "(2/3)", "ConformTensei2", string.Empty);

    }
    /// <summary>
    /// Step 3 is the last confirmation. Its callback, ProcTensei, performs the reset.
    /// </summary>
    private void ConformTensei2()
    {
        GcObject.DispInfoPanel(2, 7, "ジュエル、アイテム、スキルレベル、研究所解放、宝箱ストック、勲章"
            + "以外はリセットされます" + "\n" + "(勲章は最大8個まで)" + "\n" + "\n" + "本当にいいですか？" + "\n" + "(3/3)", "ProcTensei", string.Empty);
    }
    /// <summary>
    /// Appends a medal for the current level, then clears and saves the data and reloads the title
    /// scene. The medal is written into g_info_kunsyoState before ClearSaveData and SaveGameData
    /// run.
    /// </summary>
    private void ProcTensei()
    {
        int i = 0;
        int KunsyoCnt = 0;
        // Lv is the grade written into the next slot: 4, 3, 2 or 1 for levels from 440, 360, 280
        // or 200 upward. Below 200 it stays 0.
        int Lv = 0;

        //勲章ボーナス判定
        if (TitleControll.g_info_maouLv >= 440)
        {
            Lv = 4;
        }
        else if (TitleControll.g_info_maouLv >= 360)
        {
            Lv = 3;
        }
        else if (TitleControll.g_info_maouLv >= 280)
        {
            Lv = 2;
        }
        else if (TitleControll.g_info_maouLv >= 200)
        {
            Lv = 1;
        }
        i = 0;
        // Counts the slots whose 4-bit group is non-zero. For example, 0x00000321 gives 3.
        while (i < 8)
        {
            if ((TitleControll.g_info_kunsyoState & (0x0F << (i * 4))) != 0)
            {
                KunsyoCnt = KunsyoCnt + 1;
            }
            i = i + 1;
        }
        // The new grade goes into the slot whose index equals the count. That is the first empty
        // slot only while the filled slots run from slot 1 upward without gaps, which is the
        // layout this method builds. With all 8 slots used, nothing is written.
        if (KunsyoCnt < 8)
        {
            // Example: a count of 3 and level 300 give Lv 2, and 2 << 12 is 0x2000, turning
            // 0x00000321 into 0x00002321. When Lv is 0 the OR changes nothing, so the slot stays
            // empty and no medal is added.
            TitleControll.g_info_kunsyoState |= Lv << (KunsyoCnt * 4);
        }

        //セットアップ
        GcObject.setSetteiGamen(0);
        // ClearSaveData is told this is a rebirth. The save that follows stores the cleared state
        // together with the new medal before the scene changes.
        TitleControll.ClearSaveData(true);	//転生True
        TitleControll.SaveGameData();

        // Loading TitleScene in single mode unloads the current scene, this object included.
        SceneManager.LoadScene("TitleScene", LoadSceneMode.Single);
    }

    /// <summary>
    /// Hides only StatusPanel, leaving SetteiPanel in place.
    /// </summary>
    public void ButtonMaouBack()
    {
        //セットアップ
        GcObject.SndSe1Play("cancel");

        StatusPanel.transform.localPosition = new Vector2(5000, 5000);
    }

    //データ読み込みボタン
    public void ButtonData1()
    {
        // Both data buttons only show a notice dialog with no callback. They read and write no
        // game data.
        GcObject.SndSe1Play("select");

        GcObject.DispInfoPanel(1, 7, "アップデートをお待ちください", string.Empty, string.Empty);
    }
    public void ButtonData2()
    {
        // Shows the same notice as ButtonData1.
        GcObject.SndSe1Play("select");

        GcObject.DispInfoPanel(1, 7, "アップデートをお待ちください", string.Empty, string.Empty);
    }

    //タイトル戻るボタン
    public void ButtonTitle()
    {
        // Returns to the title with no sound or ad: it resets the screen state, saves, then loads
        // TitleScene, replacing this scene.
        GcObject.setSetteiGamen(0);
        TitleControll.SaveGameData();
        SceneManager.LoadScene("TitleScene", LoadSceneMode.Single);
    }


}
