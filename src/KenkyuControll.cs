/*
 * Runs a research screen where three unlockable facilities each produce one base material on a
 * countdown, and where collected materials are combined into 37 crafted materials. All persistent
 * state lives in static fields of TitleControll: the unlock bitmask g_info_sozaiActive, one timer
 * and one stock count per facility, the jewel count, and the g_info_itemNum and g_info_itemFlag
 * arrays. Update advances the three timers every frame and, only while screen 4 is shown outside
 * the story, redraws the facilities and the 37-item list and animates the familiar's wings and
 * tail. Button handlers show confirmation panels through GcObject; the unlock, shortening and
 * crafting methods then change the shared counts. The jewel cost is computed when a button is
 * pressed and kept in NeedJewel, so Sozai1Short, Sozai2Short and Sozai3Short spend the value from
 * the latest press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using System;
using UnityEngine.UI;

/// <summary>
/// SozaiKind carries the recipe chosen in ButtonMake over to CheckNeedSozai, and NeedJewel carries
/// one jewel cost, shared by all three facilities, from a button press over to the matching Short
/// method. arraySozaiName and arraySozaiNeed are parallel: entry k is the name and the input list
/// of recipe k. SozaiPanelImage, SozaiText and SozaiSprite are indexed the same way, 0 to 36, and
/// every one of their 37 entries is used by DspUpdate.
/// </summary>
public class KenkyuControll : MonoBehaviour
{

	// ゲーム制御スクリプト
	public GameControll GcObject;

	// トークスクリプト
	public TalkControll TalkObject;

	// 使い魔の羽
	public GameObject TsukaimaPanel;

	// 使い魔の羽画像
	public Image TsukaimaWingImage;

	// 使い魔の尻尾画像
	public Image TsukaimaTailImage;

	// 素材ボタン1
	public Button Sozai1fButton;

	// 素材ボタン2
	public Button Sozai2fButton;

	// 素材ボタン3
	public Button Sozai3fButton;

	// お知らせ画像
	public Image NoticeImage;

	// 素材ボタン画像1
	Image Sozai1fImage;

	// 素材ボタン画像2
	Image Sozai2fImage;

	// 素材ボタン画像3
	Image Sozai3fImage;

	// 素材ボタンテキスト1
	Text Sozai1fText;

	// 素材ボタンテキスト2
	Text Sozai2fText;

	// 素材ボタンテキスト3
	Text Sozai3fText;

	// 素材記号
	int SozaiKind = 0;

	// 必要ジュエル数
	int NeedJewel = 0;

	// 羽固定猶予時間保存
	float TsukaimaWingTimer;

	// 羽の状態（0:収納 1:出現）
	short TsukaimaWingState;

	// 空の画像
	Sprite BlankSprite;

	// 研究施設1
	Sprite Sozai1fSprite;

	// 研究施設2
	Sprite Sozai2fSprite;

	// 研究施設3
	Sprite Sozai3fSprite;

	// 使い魔の羽（収納）
	Sprite TsukaimaWing1Sprite;

	// 使い魔の羽（展開）
	Sprite TsukaimaWing2Sprite;

	// 使い魔の尻尾（収納）
	Sprite TsukaimaTail1Sprite;

	// 使い魔の尻尾（展開）
	Sprite TsukaimaTail2Sprite;

	// 未入手状態の素材
	Sprite QuestionSozaiSprite;

	// 素材名
	static string[] arraySozaiName = {
		"再生の素",
		"力の素",
		"闇の素",
		"体力の素",
		"素早さの素",
		"魔力の素",
		"まもりの素",
		"リバイブリキッド",
		"パワーリキッド",
		"ダークリキッド",
		"スタミナリキッド",
		"スピードリキッド",
		"マジックリキッド",
		"シールドリキッド",
		"再生のオーブ",
		"力のオーブ",
		"闇のオーブ",
		"体力のオーブ",
		"素早さのオーブ",
		"魔力のオーブ",
		"まもりのオーブ",
		"魔界合金",
		"デビルミスリル",
		"ドラゴンオリハルコン",
		"エナジーカプセル",
		"デビルカプセル",
		"ドラゴンカプセル",
		"エナジーリキッド",
		"デビルリキッド",
		"ドラゴンリキッド",
		"エナジーオーブ",
		"デビルオーブ",
		"ドラゴンオーブ",
		"魔導エンジン",
		"秘密の巨人化薬",
		"禁断の果実",
		"神化の秘宝"
	};

	// 素材要求
	static string[] arraySozaiNeed = {
		"プヨモンの肉片 ×1\n魔力の実 ×1",
		"魔犬の牙 ×1\n魔力の実 ×1",
		"がいこつ兵の骨 ×1\n魔力の実 ×1",
		"クマタロウの手 ×1\n魔力の実 ×1",
		"いっかくキメラの羽 ×1\n魔力の実 ×1",
		"ベビーデビルのしっぽ ×1\n魔力の実 ×1",
		"ヤングドラゴンのうろこ ×1\n魔力の実 ×1",
		"プヨモンの肉片 ×1\n魔力のしずく ×1",
		"魔犬の牙 ×1\n魔力のしずく ×1",
		"がいこつ兵の骨 ×1\n魔力のしずく ×1",
		"クマタロウの手 ×1\n魔力のしずく ×1",
		"いっかくキメラの羽 ×1\n魔力のしずく ×1",
		"ベビーデビルのしっぽ ×1\n魔力のしずく ×1",
		"ヤングドラゴンのうろこ ×1\n魔力のしずく ×1",
		"プヨモンの肉片 ×1\n魔力の結晶 ×1",
		"魔犬の牙 ×1\n魔力の結晶 ×1",
		"がいこつ兵の骨 ×1\n魔力の結晶 ×1",
		"クマタロウの手 ×1\n魔力の結晶 ×1",
		"いっかくキメラの羽 ×1\n魔力の結晶 ×1",
		"ベビーデビルのしっぽ ×1\n魔力の結晶 ×1",
		"ヤングドラゴンのうろこ ×1\n魔力の結晶 ×1",
		"戦士の盾 ×1\n魔力の実 ×1",
		"魔界合金 ×1\n商人の宝石 ×1",
		"魔界合金 ×2\n商人の秘宝 ×1",
		"再生の素 ×1\n力の素 ×1\n体力の素 ×1",
		"闇の素 ×1\n素早さの素 ×1\n魔力の素 ×1",
		"再生の素 ×1\n体力の素 ×1\nまもりの素 ×1",
		"リバイブリキッド ×1\nパワーリキッド ×1\nスタミナリキッド ×1",
		"ダークリキッド ×1\nスピードリキッド ×1\nマジックリキッド ×1",
		"リバイブリキッド ×1\nスタミナリキッド ×1\nシールドリキッド ×1",
		"再生のオーブ ×1\n力のオーブ ×1\n体力のオーブ ×1",
		"闇のオーブ ×1\n素早さのオーブ ×1\n魔力のオーブ ×1",
		"再生のオーブ ×1\n体力のオーブ ×1\nまもりのオーブ ×1",
		"デビルミスリル ×1\nドラゴンオリハルコン ×1\n魔力の結晶 ×1",
		"デビルリキッド ×1\nドラゴンリキッド ×1\n魔力のしずく ×5",
		"エナジーカプセル ×1\nデビルカプセル ×1\nドラゴンカプセル ×1",
		"デビルオーブ ×1\nドラゴンオーブ ×1\n魔力の結晶 ×3"
	};

	// 素材パネル画像
	public Image[] SozaiPanelImage = new Image[37];

	// 素材パネルテキスト
	public Text[] SozaiText = new Text[37];

	// 素材イメージ
	Sprite[] SozaiSprite = new Sprite[37];

	// 起動スクリプト
	void Start()
	{
		int i = 0;

		// 初期化
		BlankSprite = Resources.Load<Sprite>("Image/common/blank");
		// Each sprite is loaded once here from a Resources path, and DspUpdate and the wing
		// animation then swap these cached references.
		Sozai1fSprite = Resources.Load<Sprite>("Image/kenkyu/obj-kenkyu-01");
		Sozai2fSprite = Resources.Load<Sprite>("Image/kenkyu/obj-kenkyu-02");
		Sozai3fSprite = Resources.Load<Sprite>("Image/kenkyu/obj-kenkyu-03");
		TsukaimaWing1Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-wing1");
		TsukaimaWing2Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-wing2");
		TsukaimaTail1Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-tail1");
		TsukaimaTail2Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-tail2");
		QuestionSozaiSprite = Resources.Load<Sprite>("Image/kenkyu/questionmark-sozai");
		// GetComponentInChildren checks the button's own GameObject before its children, so each
		// facility image and label is the first matching component found in that order.
		Sozai1fImage = Sozai1fButton.GetComponentInChildren<Image>();
		Sozai2fImage = Sozai2fButton.GetComponentInChildren<Image>();
		Sozai3fImage = Sozai3fButton.GetComponentInChildren<Image>();
		Sozai1fText = Sozai1fButton.GetComponentInChildren<Text>();
		Sozai2fText = Sozai2fButton.GetComponentInChildren<Text>();
		Sozai3fText = Sozai3fButton.GetComponentInChildren<Text>();
		// The notice starts at (5000, 5000), far from the (60, 60) spot that KenkyuIconNotice uses
		// to show it. Collecting a facility's output puts it back here.
		NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
		for(i = 0; i < 37; i ++){
			// Icon files are numbered from 12, so panel i loads "icon-sozai-(i+12)". For example,
			// panel 0 loads icon-sozai-12 and panel 36 loads icon-sozai-48.
			SozaiSprite[i] = Resources.Load<Sprite>("Image/kenkyu/icon-sozai-" + (i + 12).ToString());
		}
		// Update only redraws on screen 4 outside the story, so this first call fills in the
		// buttons and list before any such frame.
		DspUpdate();
	}

	// Update is called once per frame
	void Update()
	{
		// The countdowns run before the early returns below, so production keeps going during the
		// story and on other screens while this component is active. A timer can end slightly
		// below zero, because the last subtraction can pass zero; every check elsewhere uses ">
		// 0f", so a negative value counts as ready.
		if(TitleControll.g_info_sozai1Timer > 0f){
			TitleControll.g_info_sozai1Timer -= Time.deltaTime;
		}
		if(TitleControll.g_info_sozai2Timer > 0f){
			TitleControll.g_info_sozai2Timer -= Time.deltaTime;
		}
		if(TitleControll.g_info_sozai3Timer > 0f){
			TitleControll.g_info_sozai3Timer -= Time.deltaTime;
		}
		// チュートリアルは処理しない
		if(TalkObject.GetStoryStep() != 0)
		{
			// A non-zero story step ends the frame here, after the timers have already advanced.
			return;
		}

		// 研究画面でないなら処理しない
		if(GcObject.getSelectGamen() != 4)
		{
			// Display refresh and the wing animation happen only when GcObject reports screen 4.
			return;
		}
		// The list is rebuilt every frame so that the countdown text and the counts follow the
		// shared state without any explicit notification.
		DspUpdate();

		// 使い魔の羽毛処理
		TsukaimaWingTimer -= Time.deltaTime;
		// This is a two-state loop. State 0 (folded sprites) lasts 0.5 s, and state 1 (spread
		// sprites) lasts between 1.5 and 2.5 s. The timer starts at its default of 0, so the first
		// frame shown here goes straight to state 1.
		if(TsukaimaWingState == 0){
			if(TsukaimaWingTimer < 0f){
				TsukaimaWingState = 1;
				// Random.value lies in [0, 1], so the spread pose holds for 1.5 to 2.5 seconds.
				TsukaimaWingTimer = UnityEngine.Random.value + 1.5f;
				TsukaimaWingImage.sprite = TsukaimaWing2Sprite;
				TsukaimaTailImage.sprite = TsukaimaTail2Sprite;
				// Both branches put the panel at the same (20, -160), so only the sprites change
				// between the two states.
				TsukaimaPanel.transform.localPosition = new Vector2(20f, -160f);
			}
		}else{
			if(TsukaimaWingTimer < 0f){
				TsukaimaWingState = 0;
				// The folded pose always lasts a fixed half second before the timer runs out
				// again.
				TsukaimaWingTimer = 0.5f;
				TsukaimaWingImage.sprite = TsukaimaWing1Sprite;
				TsukaimaTailImage.sprite = TsukaimaTail1Sprite;
				TsukaimaPanel.transform.localPosition = new Vector2(20f, -160f);
			}
		}

	}

	// 表示更新
	public void DspUpdate()
	{
		int i = 0;

		// 研究施設1
		if((TitleControll.g_info_sozaiActive & 1) == 0){
			// Bit 1 of g_info_sozaiActive marks facility 1 as unlocked. While the bit is clear,
			// the button is disabled and blank. Facilities 2 and 3 use bits 2 and 4 in the same
			// way.
			Sozai1fButton.interactable = false;
			Sozai1fImage.sprite = BlankSprite;
			Sozai1fText.text = string.Empty;
		}else
		if(TitleControll.g_info_sozai1Timer > 0f){
			// While the timer is running, the button stays pressable, so that the player can be
			// offered a jewel shortcut, and the label shows the remaining time.
			Sozai1fButton.interactable = true;
			Sozai1fImage.sprite = BlankSprite;
			// The label is "完成まで" plus a line break plus the remaining time formatted by
			// TitleControll.ChgStrTime.
			Sozai1fText.text = "完成まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_sozai1Timer);
		}else{
			// The timer has reached zero or below: the facility sprite appears, which marks the
			// output as ready to collect through ButtonSozai1f.
			Sozai1fButton.interactable = true;
			Sozai1fImage.sprite = Sozai1fSprite;
			Sozai1fText.text = string.Empty;
		}

		// 研究施設2
		if((TitleControll.g_info_sozaiActive & 2) == 0){
			// This is the same three-way choice for facility 2, keyed on bit 2 and
			// g_info_sozai2Timer.
			Sozai2fButton.interactable = false;
			Sozai2fImage.sprite = BlankSprite;
			Sozai2fText.text = string.Empty;
		}else
		if(TitleControll.g_info_sozai2Timer > 0f){
			Sozai2fButton.interactable = true;
			Sozai2fImage.sprite = BlankSprite;
			Sozai2fText.text = "完成まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_sozai2Timer);
		}else{
			Sozai2fButton.interactable = true;
			Sozai2fImage.sprite = Sozai2fSprite;
			Sozai2fText.text = string.Empty;
		}

		// 研究施設3
		if((TitleControll.g_info_sozaiActive & 4) == 0){
			// This is the same three-way choice for facility 3, keyed on bit 4 and
			// g_info_sozai3Timer.
			Sozai3fButton.interactable = false;
			Sozai3fImage.sprite = BlankSprite;
			Sozai3fText.text = string.Empty;
		}else
		if(TitleControll.g_info_sozai3Timer > 0f){
			Sozai3fButton.interactable = true;
			Sozai3fImage.sprite = BlankSprite;
			Sozai3fText.text = "完成まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_sozai3Timer);
		}else{
			Sozai3fButton.interactable = true;
			Sozai3fImage.sprite = Sozai3fSprite;
			Sozai3fText.text = string.Empty;
		}

		// 素材一覧の表示
		for(i = 0; i < 37; i ++){
			// Crafted items occupy item slots 11 to 47, so panel i reads slot i+11. An item that
			// has never been obtained (flag 0) shows a question-mark icon and "？？？？？" even if its
			// count is non-zero.
			if(TitleControll.g_info_itemFlag[(i + 11)] == 0){
				SozaiPanelImage[i].sprite = QuestionSozaiSprite;
				SozaiText[i].text = "？？？？？";
			}else{
				SozaiPanelImage[i].sprite = SozaiSprite[i];
				// For example, panel 0 with g_info_itemNum[11] == 3 shows "再生の素【3】".
				SozaiText[i].text = GetSozaiName(i) + "【" + TitleControll.g_info_itemNum[(11 + i)].ToString() + "】";
			}
		}
	}

	// 素材作成ボタン
	// 素材記号
	public void ButtonMake(int kind)
	{
		string strneed = string.Empty;
		// ButtonMake only asks for confirmation; nothing is checked or spent here.
		GcObject.SndSe1Play("select");
		// The chosen recipe is stored so that CheckNeedSozai can read it later, since that method
		// takes no arguments.
		SozaiKind = kind;
		strneed = GetSozaiNeed(kind);
		// For kind 22, the panel text is "魔界合金 ×1\n商人の宝石 ×1" followed by the question prompt, and
		// kind is passed on to the panel as well.
		GcObject.DispSozaiPanel(strneed + "\nで素材作成しますか？", kind);
	}

	// 素材をチェックして足りていれば作成する
	void CheckNeedSozai()
	{
		// CheckNeedSozai works in two passes over SozaiKind. The first pass sets enable only if
		// every input of the recipe is in stock. The second pass, which runs only when enable is
		// true, subtracts the inputs and adds one unit of the product. A kind outside 0 to 36
		// matches no branch, so enable stays false and the method reports missing materials.
		bool enable = false;
		string strneed = string.Empty;

		// 素材1
		if(SozaiKind == 0){
			// Kinds 0 to 6 each use one of item slots 1 to 7 together with one unit from facility
			// 1's stock, g_info_sozai1Cnt.
			if(TitleControll.g_info_itemNum[1] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[1] < 1){
				strneed += "プヨモンの肉片\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材2
		if(SozaiKind == 1){
			if(TitleControll.g_info_itemNum[2] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[2] < 1){
				strneed += "魔犬の牙\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材3
		if(SozaiKind == 2){
			if(TitleControll.g_info_itemNum[3] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[3] < 1){
				strneed += "がいこつ兵の骨\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材4
		if(SozaiKind == 3){
			if(TitleControll.g_info_itemNum[4] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[4] < 1){
				strneed += "クマタロウの手\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材5
		if(SozaiKind == 4){
			if(TitleControll.g_info_itemNum[5] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[5] < 1){
				strneed += "いっかくキメラの翼\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材6
		if(SozaiKind == 5){
			if(TitleControll.g_info_itemNum[6] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[6] < 1){
				strneed += "ベビーデビルのしっぽ\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材7
		if(SozaiKind == 6){
			if(TitleControll.g_info_itemNum[7] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[7] < 1){
				strneed += "ヤングドラゴンのうろこ\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材8
		if(SozaiKind == 7){
			// Kinds 7 to 13 repeat slots 1 to 7 but draw on facility 2's stock, g_info_sozai2Cnt.
			if(TitleControll.g_info_itemNum[1] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[1] < 1){
				strneed += "プヨモンの肉片\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材9
		if(SozaiKind == 8){
			if(TitleControll.g_info_itemNum[2] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[2] < 1){
				strneed += "魔犬の牙\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材10
		if(SozaiKind == 9){
			if(TitleControll.g_info_itemNum[3] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[3] < 1){
				strneed += "がいこつ兵の骨\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材11
		if(SozaiKind == 10){
			if(TitleControll.g_info_itemNum[4] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[4] < 1){
				strneed += "クマタロウの手\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材12
		if(SozaiKind == 11){
			if(TitleControll.g_info_itemNum[5] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[5] < 1){
				strneed += "いっかくキメラの翼\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材13
		if(SozaiKind == 12){
			if(TitleControll.g_info_itemNum[6] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[6] < 1){
				strneed += "ベビーデビルのしっぽ\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材14
		if(SozaiKind == 13){
			if(TitleControll.g_info_itemNum[7] >= 1 && TitleControll.g_info_sozai2Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[7] < 1){
				strneed += "ヤングドラゴンのうろこ\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 1){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材15
		if(SozaiKind == 14){
			// Kinds 14 to 20 repeat slots 1 to 7 but draw on facility 3's stock, g_info_sozai3Cnt.
			if(TitleControll.g_info_itemNum[1] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[1] < 1){
				strneed += "プヨモンの肉片\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材16
		if(SozaiKind == 15){
			if(TitleControll.g_info_itemNum[2] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[2] < 1){
				strneed += "魔犬の牙\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材17
		if(SozaiKind == 16){
			if(TitleControll.g_info_itemNum[3] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[3] < 1){
				strneed += "がいこつ兵の骨\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材18
		if(SozaiKind == 17){
			if(TitleControll.g_info_itemNum[4] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[4] < 1){
				strneed += "クマタロウの手\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材19
		if(SozaiKind == 18){
			if(TitleControll.g_info_itemNum[5] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[5] < 1){
				strneed += "いっかくキメラの翼\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材20
		if(SozaiKind == 19){
			if(TitleControll.g_info_itemNum[6] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[6] < 1){
				strneed += "ベビーデビルのしっぽ\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材21
		if(SozaiKind == 20){
			if(TitleControll.g_info_itemNum[7] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[7] < 1){
				strneed += "ヤングドラゴンのうろこ\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材22
		if(SozaiKind == 21){
			// Kind 21 is the only recipe that uses item slot 0, together with facility 1's stock.
			// Its product lands in slot 32, and kinds 22 and 23 consume that slot.
			if(TitleControll.g_info_itemNum[0] >= 1 && TitleControll.g_info_sozai1Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[0] < 1){
				strneed += "戦士の盾\n";
			}
			if(TitleControll.g_info_sozai1Cnt < 1){
				strneed += "魔力の実\n";
			}
		}else
		// 素材23
		if(SozaiKind == 22){
			// Kind 22 needs one unit of slot 32 (the product of kind 21) and one unit of slot 8.
			// It uses no facility stock.
			if(TitleControll.g_info_itemNum[32] >= 1 && TitleControll.g_info_itemNum[8] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[32] < 1){
				strneed += "魔界合金\n";
			}
			if(TitleControll.g_info_itemNum[8] < 1){
				strneed += "商人の宝石\n";
			}
		}else
		// 素材24
		if(SozaiKind == 23){
			// Kind 23 requires at least 2 units of slot 32. This matches the "-= 2" in the
			// spending pass, so the count cannot drop below zero.
			if(TitleControll.g_info_itemNum[32] >= 2 && TitleControll.g_info_itemNum[9] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[32] < 2){
				strneed += "魔界合金\n";
			}
			if(TitleControll.g_info_itemNum[9] < 1){
				strneed += "商人の秘宝\n";
			}
		}else
		// 素材25
		if(SozaiKind == 24){
			// From kind 24 onward, recipes combine three earlier crafted products. For example,
			// kind 24 takes slots 11, 12 and 14, which are the products of kinds 0, 1 and 3.
			if(TitleControll.g_info_itemNum[11] >= 1 && TitleControll.g_info_itemNum[12] >= 1 &&
TitleControll.g_info_itemNum[14] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[11] < 1){
				strneed += "再生の素\n";
			}
			if(TitleControll.g_info_itemNum[12] < 1){
				strneed += "力の素\n";
			}
			if(TitleControll.g_info_itemNum[14] < 1){
				strneed += "体力の素\n";
			}
		}else
		// 素材26
		if(SozaiKind == 25){
			if(TitleControll.g_info_itemNum[13] >= 1 && TitleControll.g_info_itemNum[15] >= 1 &&
TitleControll.g_info_itemNum[16] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[13] < 1){
				strneed += "闇の素\n";
			}
			if(TitleControll.g_info_itemNum[15] < 1){
				strneed += "素早さの素\n";
			}
			if(TitleControll.g_info_itemNum[16] < 1){
				strneed += "魔力の素\n";
			}
		}else
		// 素材27
		if(SozaiKind == 26){
			if(TitleControll.g_info_itemNum[11] >= 1 && TitleControll.g_info_itemNum[14] >= 1 &&
TitleControll.g_info_itemNum[17] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[11] < 1){
				strneed += "再生の素\n";
			}
			if(TitleControll.g_info_itemNum[14] < 1){
				strneed += "体力の素\n";
			}
			if(TitleControll.g_info_itemNum[17] < 1){
				strneed += "まもりの素\n";
			}
		}else
		// 素材28
		if(SozaiKind == 27){
			if(TitleControll.g_info_itemNum[18] >= 1 && TitleControll.g_info_itemNum[19] >= 1 &&
TitleControll.g_info_itemNum[21] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[18] < 1){
				strneed += "リバイブリキッド\n";
			}
			if(TitleControll.g_info_itemNum[19] < 1){
				strneed += "パワーリキッド\n";
			}
			if(TitleControll.g_info_itemNum[21] < 1){
				strneed += "スタミナリキッド\n";
			}
		}else
		// 素材29
		if(SozaiKind == 28){
			if(TitleControll.g_info_itemNum[20] >= 1 && TitleControll.g_info_itemNum[22] >= 1 &&
TitleControll.g_info_itemNum[23] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[20] < 1){
				strneed += "ダークリキッド\n";
			}
			if(TitleControll.g_info_itemNum[22] < 1){
				strneed += "スピードリキッド\n";
			}
			if(TitleControll.g_info_itemNum[23] < 1){
				strneed += "マジックリキッド\n";
			}
		}else
		// 素材30
		if(SozaiKind == 29){
			if(TitleControll.g_info_itemNum[18] >= 1 && TitleControll.g_info_itemNum[21] >= 1 &&
TitleControll.g_info_itemNum[24] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[18] < 1){
				strneed += "リバイブリキッド\n";
			}
			if(TitleControll.g_info_itemNum[21] < 1){
				strneed += "スタミナリキッド\n";
			}
			if(TitleControll.g_info_itemNum[24] < 1){
				strneed += "シールドリキッド\n";
			}
		}else
		// 素材31
		if(SozaiKind == 30){
			if(TitleControll.g_info_itemNum[25] >= 1 && TitleControll.g_info_itemNum[26] >= 1 &&
TitleControll.g_info_itemNum[28] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[25] < 1){
				strneed += "再生のオーブ\n";
			}
			if(TitleControll.g_info_itemNum[26] < 1){
				strneed += "力のオーブ\n";
			}
			if(TitleControll.g_info_itemNum[28] < 1){
				strneed += "体力のオーブ\n";
			}
		}else
		// 素材32
		if(SozaiKind == 31){
			if(TitleControll.g_info_itemNum[27] >= 1 && TitleControll.g_info_itemNum[29] >= 1 &&
TitleControll.g_info_itemNum[30] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[27] < 1){
				strneed += "闇のオーブ\n";
			}
			if(TitleControll.g_info_itemNum[29] < 1){
				strneed += "素早さのオーブ\n";
			}
			if(TitleControll.g_info_itemNum[30] < 1){
				strneed += "魔力のオーブ\n";
			}
		}else
		// 素材33
		if(SozaiKind == 32){
			if(TitleControll.g_info_itemNum[25] >= 1 && TitleControll.g_info_itemNum[28] >= 1 &&
TitleControll.g_info_itemNum[31] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[25] < 1){
				strneed += "再生のオーブ\n";
			}
			if(TitleControll.g_info_itemNum[28] < 1){
				strneed += "体力のオーブ\n";
			}
			if(TitleControll.g_info_itemNum[31] < 1){
				strneed += "まもりのオーブ\n";
			}
		}else
		// 素材34
		if(SozaiKind == 33){
			// Kind 33 combines the products of kinds 22 and 23 (slots 33 and 34) with one unit of
			// facility 3's stock.
			if(TitleControll.g_info_itemNum[33] >= 1 && TitleControll.g_info_itemNum[34] >= 1 && TitleControll.g_info_sozai3Cnt >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[33] < 1){
				strneed += "デビルミスリル\n";
			}
			if(TitleControll.g_info_itemNum[34] < 1){
				strneed += "ドラゴンオリハルコン\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 1){
				strneed += "魔力の結晶\n";
			}
		}else
		// 素材35
		if(SozaiKind == 34){
			// Kind 34 takes slots 39 and 40 (the products of kinds 28 and 29) and five units of
			// facility 2's stock. The threshold of 5 matches the "-= 5" applied on success.
			if(TitleControll.g_info_itemNum[39] >= 1 && TitleControll.g_info_itemNum[40] >= 1 && TitleControll.g_info_sozai2Cnt >= 5){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[39] < 1){
				strneed += "デビルドリキッド\n";
			}
			if(TitleControll.g_info_itemNum[40] < 1){
				strneed += "ドラゴンリキッド\n";
			}
			if(TitleControll.g_info_sozai2Cnt < 5){
				strneed += "魔力のしずく\n";
			}
		}else
		// 素材36
		if(SozaiKind == 35){
			if(TitleControll.g_info_itemNum[35] >= 1 && TitleControll.g_info_itemNum[36] >= 1 &&
TitleControll.g_info_itemNum[37] >= 1){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[35] < 1){
				strneed += "エナジーカプセル\n";
			}
			if(TitleControll.g_info_itemNum[36] < 1){
				strneed += "デビルカプセル\n";
			}
			if(TitleControll.g_info_itemNum[37] < 1){
				strneed += "ドラゴンカプセル\n";
			}
		}else
		// 素材37
		if(SozaiKind == 36){
			// Kind 36 takes slots 42 and 43 (the products of kinds 31 and 32) and three units of
			// facility 3's stock, matching the "-= 3" applied on success.
			if(TitleControll.g_info_itemNum[42] >= 1 && TitleControll.g_info_itemNum[43] >= 1
 && TitleControll.g_info_sozai3Cnt >= 3){
				enable = true;
			}
			// 素材が足りない場合は文字列を作る
			if(TitleControll.g_info_itemNum[42] < 1){
				strneed += "デビルオーブ\n";
			}
			if(TitleControll.g_info_itemNum[43] < 1){
				strneed += "ドラゴンオーブ\n";
			}
			if(TitleControll.g_info_sozai3Cnt < 3){
				strneed += "魔力の結晶\n";
			}
		}
		// 作成に成功
		if(enable == true){
			// Every success branch adds one unit to slot kind+11 and sets that slot's flag, so the
			// product becomes visible in DspUpdate's list, which reads slot i+11 for panel i.
			GcObject.SndSe1Play("get");
			// 素材1
			if(SozaiKind == 0){
				// For example, kind 0 turns slot 1 plus one facility 1 unit into slot 11. With
				// itemNum[1] at 2 and sozai1Cnt at 1, the results are 1, 0 and one more in slot
				// 11.
				TitleControll.g_info_itemNum[1] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[11] ++;
				TitleControll.g_info_itemFlag[11] = 1;
			}else
			// 素材2
			if(SozaiKind == 1){
				TitleControll.g_info_itemNum[2] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[12] ++;
				TitleControll.g_info_itemFlag[12] = 1;
			}else
			// 素材3
			if(SozaiKind == 2){
				TitleControll.g_info_itemNum[3] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[13] ++;
				TitleControll.g_info_itemFlag[13] = 1;
			}else
			// 素材4
			if(SozaiKind == 3){
				TitleControll.g_info_itemNum[4] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[14] ++;
				TitleControll.g_info_itemFlag[14] = 1;
			}else
			// 素材5
			if(SozaiKind == 4){
				TitleControll.g_info_itemNum[5] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[15] ++;
				TitleControll.g_info_itemFlag[15] = 1;
			}else
			// 素材6
			if(SozaiKind == 5){
				TitleControll.g_info_itemNum[6] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[16] ++;
				TitleControll.g_info_itemFlag[16] = 1;
			}else
			// 素材7
			if(SozaiKind == 6){
				TitleControll.g_info_itemNum[7] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[17] ++;
				TitleControll.g_info_itemFlag[17] = 1;
			}else
			// 素材8
			if(SozaiKind == 7){
				TitleControll.g_info_itemNum[1] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[18] ++;
				TitleControll.g_info_itemFlag[18] = 1;
			}else
			// 素材9
			if(SozaiKind == 8){
				TitleControll.g_info_itemNum[2] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[19] ++;
				TitleControll.g_info_itemFlag[19] = 1;
			}else
			// 素材10
			if(SozaiKind == 9){
				TitleControll.g_info_itemNum[3] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[20] ++;
				TitleControll.g_info_itemFlag[20] = 1;
			}else
			// 素材11
			if(SozaiKind == 10){
				TitleControll.g_info_itemNum[4] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[21] ++;
				TitleControll.g_info_itemFlag[21] = 1;
			}else
			// 素材12
			if(SozaiKind == 11){
				TitleControll.g_info_itemNum[5] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[22] ++;
				TitleControll.g_info_itemFlag[22] = 1;
			}else
			// 素材13
			if(SozaiKind == 12){
				TitleControll.g_info_itemNum[6] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[23] ++;
				TitleControll.g_info_itemFlag[23] = 1;
			}else
			// 素材14
			if(SozaiKind == 13){
				TitleControll.g_info_itemNum[7] --;
				TitleControll.g_info_sozai2Cnt --;
				TitleControll.g_info_itemNum[24] ++;
				TitleControll.g_info_itemFlag[24] = 1;
			}else
			// 素材15
			if(SozaiKind == 14){
				TitleControll.g_info_itemNum[1] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[25] ++;
				TitleControll.g_info_itemFlag[25] = 1;
			}else
			// 素材16
			if(SozaiKind == 15){
				TitleControll.g_info_itemNum[2] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[26] ++;
				TitleControll.g_info_itemFlag[26] = 1;
			}else
			// 素材17
			if(SozaiKind == 16){
				TitleControll.g_info_itemNum[3] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[27] ++;
				TitleControll.g_info_itemFlag[27] = 1;
			}else
			// 素材18
			if(SozaiKind == 17){
				TitleControll.g_info_itemNum[4] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[28] ++;
				TitleControll.g_info_itemFlag[28] = 1;
			}else
			// 素材19
			if(SozaiKind == 18){
				TitleControll.g_info_itemNum[5] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[29] ++;
				TitleControll.g_info_itemFlag[29] = 1;
			}else
			// 素材20
			if(SozaiKind == 19){
				TitleControll.g_info_itemNum[6] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[30] ++;
				TitleControll.g_info_itemFlag[30] = 1;
			}else
			// 素材21
			if(SozaiKind == 20){
				TitleControll.g_info_itemNum[7] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[31] ++;
				TitleControll.g_info_itemFlag[31] = 1;
			}else
			// 素材22
			if(SozaiKind == 21){
				TitleControll.g_info_itemNum[0] --;
				TitleControll.g_info_sozai1Cnt --;
				TitleControll.g_info_itemNum[32] ++;
				TitleControll.g_info_itemFlag[32] = 1;
			}else
			// 素材23
			if(SozaiKind == 22){
				TitleControll.g_info_itemNum[32] --;
				TitleControll.g_info_itemNum[8] --;
				TitleControll.g_info_itemNum[33] ++;
				TitleControll.g_info_itemFlag[33] = 1;
			}else
			// 素材24
			if(SozaiKind == 23){
				// This is the only recipe that spends two units of one input, which is why its
				// check above compares against 2.
				TitleControll.g_info_itemNum[32] -= 2;
				TitleControll.g_info_itemNum[9] --;
				TitleControll.g_info_itemNum[34] ++;
				TitleControll.g_info_itemFlag[34] = 1;
			}else
			// 素材25
			if(SozaiKind == 24){
				TitleControll.g_info_itemNum[11] --;
				TitleControll.g_info_itemNum[12] --;
				TitleControll.g_info_itemNum[14] --;
				TitleControll.g_info_itemNum[35] ++;
				TitleControll.g_info_itemFlag[35] = 1;
			}else
			// 素材26
			if(SozaiKind == 25){
				TitleControll.g_info_itemNum[13] --;
				TitleControll.g_info_itemNum[15] --;
				TitleControll.g_info_itemNum[16] --;
				TitleControll.g_info_itemNum[36] ++;
				TitleControll.g_info_itemFlag[36] = 1;
			}else
			// 素材27
			if(SozaiKind == 26){
				TitleControll.g_info_itemNum[11] --;
				TitleControll.g_info_itemNum[14] --;
				TitleControll.g_info_itemNum[17] --;
				TitleControll.g_info_itemNum[37] ++;
				TitleControll.g_info_itemFlag[37] = 1;
			}else
			// 素材28
			if(SozaiKind == 27){
				TitleControll.g_info_itemNum[18] --;
				TitleControll.g_info_itemNum[19] --;
				TitleControll.g_info_itemNum[21] --;
				TitleControll.g_info_itemNum[38] ++;
				TitleControll.g_info_itemFlag[38] = 1;
			}else
			// 素材29
			if(SozaiKind == 28){
				TitleControll.g_info_itemNum[20] --;
				TitleControll.g_info_itemNum[22] --;
				TitleControll.g_info_itemNum[23] --;
				TitleControll.g_info_itemNum[39] ++;
				TitleControll.g_info_itemFlag[39] = 1;
			}else
			// 素材30
			if(SozaiKind == 29){
				TitleControll.g_info_itemNum[18] --;
				TitleControll.g_info_itemNum[21] --;
				TitleControll.g_info_itemNum[24] --;
				TitleControll.g_info_itemNum[40] ++;
				TitleControll.g_info_itemFlag[40] = 1;
			}else
			// 素材31
			if(SozaiKind == 30){
				TitleControll.g_info_itemNum[25] --;
				TitleControll.g_info_itemNum[26] --;
				TitleControll.g_info_itemNum[28] --;
				TitleControll.g_info_itemNum[41] ++;
				TitleControll.g_info_itemFlag[41] = 1;
			}else
			// 素材32
			if(SozaiKind == 31){
				TitleControll.g_info_itemNum[27] --;
				TitleControll.g_info_itemNum[29] --;
				TitleControll.g_info_itemNum[30] --;
				TitleControll.g_info_itemNum[42] ++;
				TitleControll.g_info_itemFlag[42] = 1;
			}else
			// 素材33
			if(SozaiKind == 32){
				TitleControll.g_info_itemNum[25] --;
				TitleControll.g_info_itemNum[28] --;
				TitleControll.g_info_itemNum[31] --;
				TitleControll.g_info_itemNum[43] ++;
				TitleControll.g_info_itemFlag[43] = 1;
			}else
			// 素材34
			if(SozaiKind == 33){
				TitleControll.g_info_itemNum[33] --;
				TitleControll.g_info_itemNum[34] --;
				TitleControll.g_info_sozai3Cnt --;
				TitleControll.g_info_itemNum[44] ++;
				TitleControll.g_info_itemFlag[44] = 1;
			}else
			// 素材35
			if(SozaiKind == 34){
				TitleControll.g_info_itemNum[39] --;
				TitleControll.g_info_itemNum[40] --;
				// Five units of facility 2's stock are spent here, matching the ">= 5" check.
				TitleControll.g_info_sozai2Cnt -= 5;
				TitleControll.g_info_itemNum[45] ++;
				TitleControll.g_info_itemFlag[45] = 1;
			}else
			// 素材36
			if(SozaiKind == 35){
				TitleControll.g_info_itemNum[35] --;
				TitleControll.g_info_itemNum[36] --;
				TitleControll.g_info_itemNum[37] --;
				TitleControll.g_info_itemNum[46] ++;
				TitleControll.g_info_itemFlag[46] = 1;
			}else
			// 素材37
			if(SozaiKind == 36){
				TitleControll.g_info_itemNum[42] --;
				TitleControll.g_info_itemNum[43] --;
				// Three units of facility 3's stock are spent here, matching the ">= 3" check.
				TitleControll.g_info_sozai3Cnt -= 3;
				TitleControll.g_info_itemNum[47] ++;
				TitleControll.g_info_itemFlag[47] = 1;
			}
			// The message uses the product's name from arraySozaiName at the same index as
			// SozaiKind.
			GcObject.DispInfoPanel(1, 4, arraySozaiName[SozaiKind] + "を作成しました",
string.Empty, string.Empty);
		}else{
			// 素材が足りないので作成できない
			GcObject.DispInfoPanel(1, 4, "必要素材が足りません", string.Empty, string.Empty);
		}
	}

	// 素材名を取得する
	// 素材記号
	string GetSozaiName(int kind)
	{
		// An index outside 0..36 throws.
		return arraySozaiName[kind];
	}

	// 素材作成に必要な素材を取得する
	// 素材記号
	string GetSozaiNeed(int kind)
	{
		// This array is parallel to arraySozaiName, so the same kind gives the input list of the
		// recipe with that name.
		return arraySozaiNeed[kind];
	}

	// 素材ボタン押下
	public void ButtonSozai1()
	{
		// There are three cases. A locked facility offers an unlock for 100 jewels. A running
		// timer offers a jewel shortcut. A ready facility does nothing here, since collecting goes
		// through ButtonSozai1f.
		if((TitleControll.g_info_sozaiActive & 1) == 0){
			GcObject.DispInfoPanel(2, 4, "ジュエル100個で研究施設1を解放しますか？\n\n10分で魔力の" +
"実を1個生産", "Sozai1Active", string.Empty);
		}else
		if(TitleControll.g_info_sozai1Timer > 0f){
			// The cast to int happens before the division, so the cost is one jewel per started
			// minute. For example, 125.7 s becomes 125 / 60 = 2, plus 1, for a cost of 3 jewels,
			// and 59.9 s costs 1 jewel.
			NeedJewel = ((int)TitleControll.g_info_sozai1Timer / 60) + 1;
			// The "Sozai1Short" string passed with the prompt has the same name as the method that
			// spends NeedJewel.
			GcObject.DispInfoPanel(2, 4, "ジュエル" + TitleControll.ChgStrNum5((ulong)NeedJewel, true) + "個で時間短縮しますか？", "Sozai1Short", string.Empty);
		}
	}

	// 素材ボタン押下
	public void ButtonSozai2()
	{
		if((TitleControll.g_info_sozaiActive & 2) == 0){
			// Facilities 2 and 3 are unlocked through DispShisetuPanel with indexes 1 and 2 rather
			// than through the jewel prompt. Their costs are paid in stock from the previous
			// facility, as the two Active methods below show.
			GcObject.DispShisetuPanel("魔力の実10個で研究施設2を解放しますか？\n\n1時間で魔力のし" +
"ずくを1個生産", 1);
		}else
		if(TitleControll.g_info_sozai2Timer > 0f){
			NeedJewel = ((int)TitleControll.g_info_sozai2Timer / 60) + 1;
			GcObject.DispInfoPanel(2, 4, "ジュエル" + TitleControll.ChgStrNum5((ulong)NeedJewel, true) + "個で時間短縮しますか？", "Sozai2Short", string.Empty);
		}
	}

	// 素材ボタン押下
	public void ButtonSozai3()
	{
		if((TitleControll.g_info_sozaiActive & 4) == 0){
			GcObject.DispShisetuPanel("魔力のしずく10個で研究施設3を解放しますか？\n\n6時間で魔力の" +
"結晶を1個生産", 2);
		}else
		if(TitleControll.g_info_sozai3Timer > 0f){
			NeedJewel = ((int)TitleControll.g_info_sozai3Timer / 60) + 1;
			GcObject.DispInfoPanel(2, 4, "ジュエル" + TitleControll.ChgStrNum5((ulong)NeedJewel, true) + "個で時間短縮しますか？", "Sozai3Short", string.Empty);
		}
	}

	// 研究施設1解放
	void Sozai1Active()
	{
		// Unlocking costs 100 jewels. If the count is too low, nothing is deducted and a message
		// is shown instead.
		if(TitleControll.g_info_jewelCnt >= 100){
			GcObject.SndSe1Play("get");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_sozaiActive |= 1;
			// The unlock starts a full cycle, so the first unit becomes collectable only after
			// SOZAI1_TIME has run down.
			TitleControll.g_info_sozai1Timer = TitleControll.SOZAI1_TIME;
		}else{
			GcObject.DispInfoPanel(1, 4, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		}
	}

	// 研究施設2解放
	void Sozai2Active()
	{
		// Unlocking facility 2 spends 10 units of facility 1's output, so facility 1 must be
		// unlocked and collected from first.
		if(TitleControll.g_info_sozai1Cnt >= 10){
			GcObject.SndSe1Play("get");
			TitleControll.g_info_sozai1Cnt -= 10;
			TitleControll.g_info_sozaiActive |= 2;
			TitleControll.g_info_sozai2Timer = TitleControll.SOZAI2_TIME;
		}else{
			GcObject.DispInfoPanel(1, 4, "魔力の実が足りません\n\n研究施設1を解放して魔力の実を生産してください", string.Empty, string.Empty);
		}
	}

	// 研究施設3解放
	void Sozai3Active()
	{
		// Unlocking facility 3 spends 10 units of facility 2's output, in the same chained way.
		if(TitleControll.g_info_sozai2Cnt >= 10){
			GcObject.SndSe1Play("get");
			TitleControll.g_info_sozai2Cnt -= 10;
			TitleControll.g_info_sozaiActive |= 4;
			TitleControll.g_info_sozai3Timer = TitleControll.SOZAI3_TIME;
		}else{
			GcObject.DispInfoPanel(1, 4, "魔力のしずくが足りません\n\n研究施設2を解放して魔力のしずくを生産してください", string.Empty, string.Empty);
		}
	}

	// 素材ボタン1押下
	public void ButtonSozai1f()
	{
		// This is the main facility button. While its timer runs, it offers the jewel shortcut,
		// just as ButtonSozai1 does. When the timer is done, a press collects one unit and
		// restarts the cycle.
		if(TitleControll.g_info_sozai1Timer > 0f){
			// ジュエルで完成を早める
			NeedJewel = ((int)TitleControll.g_info_sozai1Timer / 60) + 1;
			GcObject.DispInfoPanel(2, 4, "ジュエル" + TitleControll.ChgStrNum5((ulong)NeedJewel, true) + "個で時間短縮しますか？", "Sozai1Short", string.Empty);
		}else{
			// 素材の出現
			GcObject.SndSe1Play("get");
			// Collecting restarts the countdown at once, so the next unit requires another full
			// SOZAI1_TIME. Units do not build up while output waits to be collected.
			TitleControll.g_info_sozai1Timer = TitleControll.SOZAI1_TIME;
			TitleControll.g_info_sozai1Cnt ++;
			// Collecting moves the notice back to its parked position, undoing KenkyuIconNotice.
			NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
		}
	}

	// 素材ボタン2押下
	public void ButtonSozai2f()
	{
		if(TitleControll.g_info_sozai2Timer > 0f){
			// ジュエルで完成を早める
			NeedJewel = ((int)TitleControll.g_info_sozai2Timer / 60) + 1;
			GcObject.DispInfoPanel(2, 4, "ジュエル" + TitleControll.ChgStrNum5((ulong)NeedJewel, true) + "個で時間短縮しますか？", "Sozai2Short", string.Empty);
		}else{
			// 素材2の出現
			GcObject.SndSe1Play("get");
			TitleControll.g_info_sozai2Timer = TitleControll.SOZAI2_TIME;
			TitleControll.g_info_sozai2Cnt ++;
			NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
		}
	}

	// 素材ボタン3押下
	public void ButtonSozai3f()
	{
		if(TitleControll.g_info_sozai3Timer > 0f){
			// ジュエルで完成を早める
			NeedJewel = ((int)TitleControll.g_info_sozai3Timer / 60) + 1;
			GcObject.DispInfoPanel(2, 4, "ジュエル" + TitleControll.ChgStrNum5((ulong)NeedJewel, true) + "個で時間短縮しますか？", "Sozai3Short", string.Empty);
		}else{
			// 素材3の出現
			GcObject.SndSe1Play("get");
			// The button is disabled at once here, but the next DspUpdate sets interactable back
			// to true, because the facility's bit is still set.
			Sozai3fButton.interactable = false;
			TitleControll.g_info_sozai3Timer = TitleControll.SOZAI3_TIME;
			TitleControll.g_info_sozai3Cnt ++;
			NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
		}
	}

	// 完成1短縮
	void Sozai1Short()
	{
		// NeedJewel comes from whichever facility button was pressed last, because the field is
		// shared by all three facilities. If jewels are short, nothing changes.
		if(TitleControll.g_info_jewelCnt >= NeedJewel){
			// ジュエルが足りるとき
			GcObject.SndSe1Play("powerup");
			// Setting the timer to zero only makes the output ready to collect. The stock count is
			// not raised until the player presses ButtonSozai1f.
			TitleControll.g_info_sozai1Timer = 0f;
			TitleControll.g_info_jewelCnt -= NeedJewel;
		}else{
			// ジュエルが足りないとき
			GcObject.DispInfoPanel(1, 4, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		}
	}

	// 完成2短縮
	void Sozai2Short()
	{
		if(TitleControll.g_info_jewelCnt >= NeedJewel){
			// ジュエルが足りるとき
			GcObject.SndSe1Play("powerup");
			// The same shortcut applies to facility 2: the timer is zeroed and NeedJewel jewels
			// are spent.
			TitleControll.g_info_sozai2Timer = 0f;
			TitleControll.g_info_jewelCnt -= NeedJewel;
		}else{
			// ジュエルが足りないとき
			GcObject.DispInfoPanel(1, 4, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		}
	}

	// 完成3短縮
	void Sozai3Short()
	{
		if(TitleControll.g_info_jewelCnt >= NeedJewel){
			// ジュエルが足りるとき
			GcObject.SndSe1Play("powerup");
			// The same shortcut applies to facility 3: the timer is zeroed and NeedJewel jewels
			// are spent.
			TitleControll.g_info_sozai3Timer = 0f;
			TitleControll.g_info_jewelCnt -= NeedJewel;
		}else{
			// ジュエルが足りないとき
			GcObject.DispInfoPanel(1, 4, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		}
	}

	// 研究お知らせを出す
	public void KenkyuIconNotice()
	{
		// The notice moves from (5000, 5000) to the visible (60, 60). Each of the three collect
		// buttons moves it back.
		NoticeImage.transform.localPosition = new Vector2(60f, 60f);
	}

}
