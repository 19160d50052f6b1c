/*
 * Runs one game screen around a tappable character: each tap adds TapMaryokuValue to the shared
 * TitleControll.g_info_maryokuCnt, and that total is spent on level-ups of
 * TitleControll.g_info_maouLv, either by a single press or by holding the level button. Nearly all
 * lasting state lives in static TitleControll fields, such as levels, skill timers, the
 * g_info_skillActive bit mask and jewel counts; this class keeps only per-screen animation and
 * display state. Start loads sprites and first texts, and Update then ticks the skill timers,
 * floating tap numbers, tap-combo effect, hold-to-level logic, button states and the idle
 * animations every frame. Skill, upgrade and reset actions go through a confirmation step:
 * GcObject.DispInfoPanel receives the name of a method here as a string, such as "Skill1Proc",
 * "Skill1Up" or "AdSkillReset", so those private methods have no direct caller in this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaouControll : MonoBehaviour {

	public GameControll GcObject;
	public TalkControll TalkObject;
	public Text MaouLvText;
	public Text MaouTapText;
	public Text MaouNextText;
	/// <summary>
	/// Ten floating "+value" labels used as a ring buffer together with TapState, TapTimer and
	/// TapDspValue, all indexed by TapIdx, so up to ten tap numbers can rise on screen at once.
	/// </summary>
	public Text[] TapValueText = new Text[10];
	public Button MaouLvButton;
	public GameObject MaouPanel;
	public GameObject TsukaimaPanel;
	public Image MaouImage;
	public Image LvUpImage;
	public Image OhraImage;
	public Image TsukaimaWingImage;
	public Image TsukaimaTailImage;
	public Text Skill1LvText;
	public Text Skill1InfoText;
	public Text Skill2LvText;
	public Text Skill2InfoText;
	public Text Skill3LvText;
	public Text Skill3InfoText;
	public Text Skill4LvText;
	public Text Skill4InfoText;
	public Text Skill5LvText;
	public Text Skill5InfoText;
	public Text Skill6LvText;
	public Text Skill6InfoText;
	public Button Skill1Button;
	public Button Skill2Button;
	public Button Skill3Button;
	public Button Skill4Button;
	public Button Skill5Button;
	public Button Skill6Button;
	public Button SkillResetButton;
	public Button Skill1UpButton;
	public Button Skill2UpButton;
	public Button Skill3UpButton;
	public Button Skill4UpButton;
	public Button Skill5UpButton;
	public Button Skill6UpButton;
	public Text Skill1UpText;
	public Text Skill2UpText;
	public Text Skill3UpText;
	public Text Skill4UpText;
	public Text Skill5UpText;
	public Text Skill6UpText;

	/// <summary>
	/// Maryoku added per tap, manual or automatic. It is recomputed through
	/// TitleControll.CalcTapMaryokuValue(1) after every level-up and when skill 2 starts or ends.
	/// </summary>
	private ulong TapMaryokuValue;
	/// <summary>
	/// Cost of the next level from CalcNeedMaryokuValue. It is stored as long and cast to ulong
	/// wherever it is compared with or subtracted from g_info_maryokuCnt.
	/// </summary>
	private long NeedMaryokuValue;
	/// <summary>
	/// Walk-cycle phase 0 to 3. OhraUpdate also reads it: phases 0 and 3 use the right-facing
	/// sprites and mirror the effect image.
	/// </summary>
	private short MaouState;
	private float MaouTimer;
	/// <summary>
	/// Two-phase toggle for the familiar's wing and tail frames, timed by TsukaimaWingTimer.
	/// </summary>
	private short TsukaimaWingState;
	private float TsukaimaWingTimer;
	/// <summary>
	/// Per-slot state: 0 idle, 1 queued by a tap and waiting for Update to show it, 2 rising and
	/// fading.
	/// </summary>
	private short[] TapState = new short[10];
	private float[] TapTimer = new float[10];
	/// <summary>
	/// Value captured at tap time, so a later change of TapMaryokuValue does not alter numbers
	/// already on screen.
	/// </summary>
	private ulong[] TapDspValue = new ulong[10];
	/// <summary>
	/// Tap-combo effect stage. 0 is none; 1 to 6 are reached by steady tapping; 10 is the
	/// three-second effect a skill starts. Every stage except 10 expires after 0.3 s without a tap.
	/// </summary>
	private short OhraState;
	/// <summary>
	/// Index 0 to 5 into the three Ohra sprite arrays, in the colour order built in Start.
	/// </summary>
	private short OhraKind;
	/// <summary>
	/// Toggles between 0 and 1 on each tap in stages 4 to 6, so the large and normal sprites
	/// alternate.
	/// </summary>
	private short OhraCycle;
	private float OhraTimer;
	/// <summary>
	/// Taps counted inside the current combo stage. The stage advances when this passes 5, that is
	/// on the sixth tap after entering it.
	/// </summary>
	private short TapCnt;
	/// <summary>
	/// Next ring-buffer slot. It wraps from 9 back to 0, so an eleventh tap in flight reuses the
	/// oldest slot.
	/// </summary>
	private short TapIdx;
	private Text Skill1Text;
	private Text Skill2Text;
	private Text Skill3Text;
	private Text Skill4Text;
	private Text Skill5Text;
	private Text Skill6Text;
	private Text SkillResetText;
	/// <summary>
	/// One-second countdown between automatic taps while skill 1 is active; Skill1Proc resets it to
	/// 1.0.
	/// </summary>
	private float AutoTapTimer;
	private Sprite BlankSprite;
	private Sprite Maou1RightSprite;
	private Sprite Maou1LeftSprite;
	private Sprite Maou1RightWalk1Sprite;
	private Sprite Maou1RightWalk2Sprite;
	private Sprite Maou1LeftWalk1Sprite;
	private Sprite Maou1LeftWalk2Sprite;
	private Sprite TsukaimaWing1Sprite;
	private Sprite TsukaimaWing2Sprite;
	private Sprite TsukaimaTail1Sprite;
	private Sprite TsukaimaTail2Sprite;
	private Sprite LvUpSprite;
	/// <summary>
	/// Three sprite sets, each indexed by OhraKind; OhraUpdate chooses between them by its kind and
	/// size arguments.
	/// </summary>
	private Sprite[] Ohra1lSprite = new Sprite[6];
	private Sprite[] Ohra3lSprite = new Sprite[6];
	private Sprite[] Ohra4lSprite = new Sprite[6];
	/// <summary>
	/// Hold state of the level button. 0 means not held; ButtonMaouLvOn sets it to 1.0 and Update
	/// adds frame time. Past 2.5, which is 1.5 s of holding, Update performs one level-up every
	/// frame while funds last.
	/// </summary>
	private float ButtonOnTimer;
	/// <summary>
	/// Remaining time of the 0.3 s level-up flash on LvUpImage.
	/// </summary>
	private float LevelUpTimer;
	/// <summary>
	/// Limits the level-up sound during hold-to-level to at most once per 0.5 s, while levels still
	/// rise every frame.
	/// </summary>
	private float RendaTimer;

	/// <summary>
	/// Setup runs once: sprite loading, label lookup and the first display. Update relies on all
	/// sprite fields and the Skill*Text labels being filled here.
	/// </summary>
	void Start () {

		int idx = 0;

        BlankSprite = Resources.Load<Sprite>("Image/common/blank");
        Maou1RightSprite = Resources.Load<Sprite>("Image/maou/maou01-2");
        Maou1LeftSprite = Resources.Load<Sprite>("Image/maou/maou01-1");
		Maou1RightWalk1Sprite = Resources.Load<Sprite>("Image/maou/maou01-walk22");
		Maou1RightWalk2Sprite = Resources.Load<Sprite>("Image/maou/maou01-walk12");
		Maou1LeftWalk1Sprite = Resources.Load<Sprite>("Image/maou/maou01-walk21");
		Maou1LeftWalk2Sprite = Resources.Load<Sprite>("Image/maou/maou01-walk11");
        TsukaimaWing1Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-wing1");
        TsukaimaWing2Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-wing2");
        TsukaimaTail1Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-tail1");
        TsukaimaTail2Sprite = Resources.Load<Sprite>("Image/maou/tsukaima-tail2");
        LvUpSprite = Resources.Load<Sprite>("Image/maou/bar-maou-01-ef");
		// Builds the resource names "ohra_" + colour letter + "1l", "3l" or "4l" for six colours.
		// The loop index becomes the array index, so the colour order here is what every OhraKind
		// value selects.
		for (idx = 0; idx < 6; idx++) {
			string Kind = string.Empty;
			if (idx == 0) {
				Kind = "w";
			} else if (idx == 1) {
				Kind = "b";
			} else if (idx == 2) {
				Kind = "y";
			} else if (idx == 3) {
				Kind = "g";
			} else if (idx == 4) {
				Kind = "r";
			} else if (idx == 5) {
				Kind = "p";
			}
			Ohra1lSprite[idx] = Resources.Load<Sprite>("Image/maou/ohra_" + Kind + "1l");
			Ohra3lSprite[idx] = Resources.Load<Sprite>("Image/maou/ohra_" + Kind + "3l");
			Ohra4lSprite[idx] = Resources.Load<Sprite>("Image/maou/ohra_" + Kind + "4l");
		};

		// Each skill button's own child Text is used as its status line. Update rewrites these
		// every frame, showing the unlock level, remaining time, or nothing.
		Skill1Text = Skill1Button.GetComponentInChildren<Text>();
		Skill2Text = Skill2Button.GetComponentInChildren<Text>();
		Skill3Text = Skill3Button.GetComponentInChildren<Text>();
		Skill4Text = Skill4Button.GetComponentInChildren<Text>();
		Skill5Text = Skill5Button.GetComponentInChildren<Text>();
		Skill6Text = Skill6Button.GetComponentInChildren<Text>();
		SkillResetText = SkillResetButton.GetComponentInChildren<Text>();

		Skill1Text.text = string.Empty;
		Skill2Text.text = string.Empty;
		Skill3Text.text = string.Empty;
		Skill4Text.text = string.Empty;
		Skill5Text.text = string.Empty;
		Skill6Text.text = string.Empty;
		SkillResetText.text = "スキル\nリセット";

		// BlankSprite is the "nothing shown" state for both effect images; Update and its timers
		// restore it when an effect ends.
		OhraImage.sprite = BlankSprite;
		LvUpImage.sprite = BlankSprite;

        // Initial per-tap value, cost and labels for the saved level. The level button starts
        // disabled and is enabled by Update once the balance covers NeedMaryokuValue.
        TapMaryokuValue = TitleControll.CalcTapMaryokuValue(1);
        NeedMaryokuValue = CalcNeedMaryokuValue(TitleControll.g_info_maouLv);
        MaouLvText.text = "魔王レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_maouLv, true);
        MaouTapText.text = TitleControll.ChgStrNum5(TapMaryokuValue, true) + "魔力/タップ";
        MaouNextText.text = TitleControll.ChgStrNum5((ulong)NeedMaryokuValue, true) + "魔力必要";
		MaouLvButton.interactable = false;

		// Clears all ten tap slots so no stale numbers show.
		for (idx = 0; idx < 10; idx++) {
			TapValueText[idx].text = string.Empty;
			TapState[idx] = 0;
			TapTimer[idx] = 0.0f;
			TapDspValue[idx] = 0;
		}

		// Fills the six skill level and description texts from the saved skill levels.
		DspUpdate();
	}

	void Update () {

		int idx = 0;

		// チュートリアル中
		if (TalkObject.GetStoryStep() != 0) {
			return;
		}

		// スキル残り時間のチェック
		if (TitleControll.g_info_skill1Timer > 0.0f) {
			TitleControll.g_info_skill1Timer -= Time.deltaTime;
			// AutoTapTimer only moves while skill1Timer is above 0, and an automatic tap fires
			// only while the skill is still active. This gives one AutoTapMaou call per second of
			// active time.
			AutoTapTimer -= Time.deltaTime;
			if ((TitleControll.g_info_skillActive & 0x0001) != 0) {
				if (TitleControll.g_info_skill1Timer <= 0.0f) {
					TitleControll.g_info_skill1Timer = TitleControll.SKILL1_DISABLE_TIME;
					TitleControll.g_info_skillActive &= 0xFFFE;
				} else if (AutoTapTimer <= 0.0f) {
					AutoTapMaou();
					AutoTapTimer = 1.0f;
				}
			}
		}
		if (TitleControll.g_info_skill2Timer > 0.0f) {
			TitleControll.g_info_skill2Timer -= Time.deltaTime;
			if ((TitleControll.g_info_skillActive & 0x0002) != 0) {
				if (TitleControll.g_info_skill2Timer <= 0.0f) {
					TitleControll.g_info_skill2Timer = TitleControll.SKILL2_DISABLE_TIME;
					TitleControll.g_info_skillActive &= 0xFFFD;
					// The bit is cleared before the per-tap value is recomputed, mirroring
					// Skill2Proc, which recomputes right after setting it. The label is refreshed
					// here because nothing else updates it when the skill ends.
					TapMaryokuValue = TitleControll.CalcTapMaryokuValue(1);
					MaouTapText.text = TitleControll.ChgStrNum5(TapMaryokuValue, true) + "魔力/タップ";
				}
			}
		}
		if (TitleControll.g_info_skill3Timer > 0.0f) {
			TitleControll.g_info_skill3Timer -= Time.deltaTime;
			if ((TitleControll.g_info_skillActive & 0x0004) != 0) {
				if (TitleControll.g_info_skill3Timer <= 0.0f) {
					TitleControll.g_info_skill3Timer = TitleControll.SKILL3_DISABLE_TIME;
					TitleControll.g_info_skillActive &= 0xFFFB;
                    // Same ordering as for skill 2: the bit is cleared first, then
                    // g_info_attackCnt is recomputed with
                    // MamonoControll.CalcTotalAttackValue(true).
                    TitleControll.g_info_attackCnt = MamonoControll.CalcTotalAttackValue(true);
				}
			}
		}
		if (TitleControll.g_info_skill4Timer > 0.0f) {
			TitleControll.g_info_skill4Timer -= Time.deltaTime;
			if ((TitleControll.g_info_skillActive & 0x0008) != 0) {
				if (TitleControll.g_info_skill4Timer <= 0.0f) {
					TitleControll.g_info_skill4Timer = TitleControll.SKILL4_DISABLE_TIME;
					TitleControll.g_info_skillActive &= 0xFFF7;
				}
			}
		}
		if (TitleControll.g_info_skill5Timer > 0.0f) {
			TitleControll.g_info_skill5Timer -= Time.deltaTime;
			if ((TitleControll.g_info_skillActive & 0x0010) != 0) {
				if (TitleControll.g_info_skill5Timer <= 0.0f) {
					TitleControll.g_info_skill5Timer = TitleControll.SKILL5_DISABLE_TIME;
					TitleControll.g_info_skillActive &= 0xFFEF;
				}
			}
		}
		if (TitleControll.g_info_skill6Timer > 0.0f) {
			TitleControll.g_info_skill6Timer -= Time.deltaTime;
			if ((TitleControll.g_info_skillActive & 0x0020) != 0) {
				if (TitleControll.g_info_skill6Timer <= 0.0f) {
					TitleControll.g_info_skill6Timer = TitleControll.SKILL6_DISABLE_TIME;
					TitleControll.g_info_skillActive &= 0xFFDF;
				}
			}
		}
		// The reset cooldown runs down every frame without a floor and goes negative. It is only
		// ever tested as greater than 0, and OnAdVideoReward1 reloads it.
		TitleControll.g_info_skillResetTimer -= Time.deltaTime;

		// タップメッセージ更新
		for (idx = 0; idx < 10; idx++) {
			// This decrement also runs for idle slots. That does no harm, because entering state 2
			// sets the timer to 1.0.
			TapTimer[idx] -= Time.deltaTime;
			if (TapState[idx] == 1) {
				TapState[idx] = 2;
				TapTimer[idx] = 1.0f;
				TapValueText[idx].text = "+" + TitleControll.ChgStrNum5(TapDspValue[idx], true);
				TapValueText[idx].transform.localPosition = new Vector2(0.0f, 220.0f);
				TapValueText[idx].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			} else if (TapState[idx] == 2) {
				if (TapTimer[idx] < 0.0f) {
					TapState[idx] = 0;
					TapTimer[idx] = 0.0f;
					TapValueText[idx].text = string.Empty;
				} else {
					TapValueText[idx].transform.localPosition = new Vector2(0.0f, 220.0f + (100.0f * (1.0f - TapTimer[idx] / 1.0f)));
					TapValueText[idx].color = new Color((0.5f + TapTimer[idx] / 2.0f), (0.5f + TapTimer[idx] / 2.0f), (0.5f + TapTimer[idx] / 2.0f), TapTimer[idx]);
				}
			}
		}

		// おしおき画像更新
		if (OhraState == 1) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		} else if (OhraState == 2) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		} else if (OhraState == 3) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		} else if (OhraState == 4) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		} else if (OhraState == 5) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		} else if (OhraState == 6) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		} else if (OhraState == 10) {
			OhraTimer += Time.deltaTime;
			if (OhraTimer >= 3.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			} else {
				if ((OhraTimer % 1.0f) >= 0.5f) {
					OhraUpdate(3, 4);
				} else {
					OhraUpdate(3, 0);
				}
			}
		} else if (OhraState == 11) {
			OhraTimer -= Time.deltaTime;
			if (OhraTimer <= 0.0f) {
				OhraState = 0;
				OhraImage.sprite = BlankSprite;
			}
		}

		// タッチ終了時の長押しキャンセル
		if (Input.touchCount > 0) {
			if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                ButtonOnTimer = 0.0f;
			}
		}
		
		// レベルアップ演出Timer
        if (LevelUpTimer > 0.0f) {
            LevelUpTimer -= Time.deltaTime;
            if (LevelUpTimer <= 0.0f) {
                LvUpImage.sprite = BlankSprite;
            }
        }

		// 連打対策
        if (RendaTimer > 0.0f) {
            RendaTimer -= Time.deltaTime;
        }

		// 続きから再開は待ち
		if (GcObject.getSelectGamen() != 1) {
            ButtonOnTimer = 0.0f; //ボタン長押しのクリア
			return;
		}

		// ログインボーナス
        if (TitleControll.g_info_getMaryokuCnt > 0) {
            GcObject.DispInfoPanel(3, 1, TitleControll.ChgStrNum5(TitleControll.g_info_getMaryokuCnt, true), "checkLogInBns", string.Empty);
            TitleControll.g_info_getMaryokuCnt = 0;
        }

        // 魔王レベルボタン有効化
        if ((TitleControll.g_info_maryokuCnt >= (ulong)NeedMaryokuValue) && (TitleControll.g_info_maouLv < 10000)) {
            MaouLvButton.interactable = true;
        } else {
            MaouLvButton.interactable = false;
            ButtonOnTimer = 0.0f; //ボタン長押しのクリア
        }
        // Hold-to-level: after the 1.5 s threshold, every frame that can afford it buys one level.
        // A long hold can therefore climb many levels per second, with cost and per-tap value
        // recomputed after each one. The sound is limited by RendaTimer.
        if (ButtonOnTimer > 0.0f) {
            ButtonOnTimer += Time.deltaTime;
            if (ButtonOnTimer > 2.5f && (TitleControll.g_info_maryokuCnt >= (ulong)NeedMaryokuValue) && (TitleControll.g_info_maouLv < 10000)) {
                //長押し
                if (RendaTimer <= 0.0f) {
                    RendaTimer = 0.5f;
                    GcObject.SndSe1Play("kyoka");
                }
                // The check above guarantees the balance covers NeedMaryokuValue, so this unsigned
                // subtraction cannot wrap.
                TitleControll.g_info_maryokuCnt -= (ulong)NeedMaryokuValue;
                TitleControll.g_info_maouLv++;
                TapMaryokuValue = TitleControll.CalcTapMaryokuValue(1);
                NeedMaryokuValue = CalcNeedMaryokuValue(TitleControll.g_info_maouLv);
                LvUpImage.sprite = LvUpSprite;
                LevelUpTimer = 0.3f;
                MaouLvText.text = "魔王レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_maouLv, true);
                MaouTapText.text = TitleControll.ChgStrNum5(TapMaryokuValue, true) + "魔力/タップ";
                MaouNextText.text = TitleControll.ChgStrNum5((ulong)NeedMaryokuValue, true) + "魔力必要";
            }
        }

		// ボタン更新用
        if (TitleControll.g_info_maouLv < 10) {
            Skill1Button.interactable = false;
			Skill1UpButton.interactable = false;
			Skill1UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			Skill1Text.text = "魔王レベル\n10で解放";
        } else if (TitleControll.g_info_skill1Timer > 0) {
            Skill1Button.interactable = false;
			// Upgrades stay possible while the skill is running or cooling down. Only the locked
			// case and the maximum level disable the upgrade button.
			if (TitleControll.g_info_skill1Lv >= 16) {
				Skill1UpText.text = "MAX";
				Skill1UpButton.interactable = false;
				Skill1UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill1UpText.text = "レベル\nアップ";
				Skill1UpButton.interactable = true;
				Skill1UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			if ((TitleControll.g_info_skillActive & 0x0001) != 0) {
				Skill1Text.text = "残り時間\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill1Timer);
			} else {
				Skill1Text.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill1Timer);
			}
        } else {
			Skill1Button.interactable = true;
			Skill1Text.text = string.Empty;
			if (TitleControll.g_info_skill1Lv >= 16) {
				Skill1UpText.text = "MAX";
				Skill1UpButton.interactable = false;
				Skill1UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill1UpText.text = "レベル\nアップ";
				Skill1UpButton.interactable = true;
				Skill1UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
        }
        if (TitleControll.g_info_maouLv < 20) {
            Skill2Button.interactable = false;
			Skill2UpButton.interactable = false;
			Skill2UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			Skill2Text.text = "魔王レベル\n20で解放";
        } else if (TitleControll.g_info_skill2Timer > 0) {
            Skill2Button.interactable = false;
			if (TitleControll.g_info_skill2Lv >= 10) {
				Skill2UpText.text = "MAX";
				Skill2UpButton.interactable = false;
				Skill2UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill2UpText.text = "レベル\nアップ";
				Skill2UpButton.interactable = true;
				Skill2UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			if ((TitleControll.g_info_skillActive & 0x0002) != 0) {
				Skill2Text.text = "残り時間\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill2Timer);
			} else {
				Skill2Text.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill2Timer);
			}
        } else {
			Skill2Button.interactable = true;
			Skill2Text.text = string.Empty;
			if (TitleControll.g_info_skill2Lv >= 10) {
				Skill2UpText.text = "MAX";
				Skill2UpButton.interactable = false;
				Skill2UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill2UpText.text = "レベル\nアップ";
				Skill2UpButton.interactable = true;
				Skill2UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
        }
        if (TitleControll.g_info_maouLv < 30) {
            Skill3Button.interactable = false;
			Skill3UpButton.interactable = false;
			Skill3UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			Skill3Text.text = "魔王レベル\n30で解放";
        } else if (TitleControll.g_info_skill3Timer > 0) {
            Skill3Button.interactable = false;
			if (TitleControll.g_info_skill3Lv >= 10) {
				Skill3UpText.text = "MAX";
				Skill3UpButton.interactable = false;
				Skill3UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill3UpText.text = "レベル\nアップ";
				Skill3UpButton.interactable = true;
				Skill3UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			if ((TitleControll.g_info_skillActive & 0x0004) != 0) {
				Skill3Text.text = "残り時間\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill3Timer);
			} else {
				Skill3Text.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill3Timer);
			}
        } else {
			Skill3Button.interactable = true;
			Skill3Text.text = string.Empty;
			if (TitleControll.g_info_skill3Lv >= 10) {
				Skill3UpText.text = "MAX";
				Skill3UpButton.interactable = false;
				Skill3UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill3UpText.text = "レベル\nアップ";
				Skill3UpButton.interactable = true;
				Skill3UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
        }
        if (TitleControll.g_info_maouLv < 40) {
            Skill4Button.interactable = false;
			Skill4UpButton.interactable = false;
			Skill4UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			Skill4Text.text = "魔王レベル\n40で解放";
        } else if (TitleControll.g_info_skill4Timer > 0) {
            Skill4Button.interactable = false;
			if (TitleControll.g_info_skill4Lv >= 10) {
				Skill4UpText.text = "MAX";
				Skill4UpButton.interactable = false;
				Skill4UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill4UpText.text = "レベル\nアップ";
				Skill4UpButton.interactable = true;
				Skill4UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			if ((TitleControll.g_info_skillActive & 0x0008) != 0) {
				Skill4Text.text = "残り時間\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill4Timer);
			} else {
				Skill4Text.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill4Timer);
			}
        } else {
			Skill4Button.interactable = true;
			Skill4Text.text = string.Empty;
			if (TitleControll.g_info_skill4Lv >= 10) {
				Skill4UpText.text = "MAX";
				Skill4UpButton.interactable = false;
				Skill4UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill4UpText.text = "レベル\nアップ";
				Skill4UpButton.interactable = true;
				Skill4UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
       }
		if (TitleControll.g_info_maouLv < 50) {
            Skill5Button.interactable = false;
			Skill5UpButton.interactable = false;
			Skill5UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			Skill5Text.text = "魔王レベル\n50で解放";
        } else if (TitleControll.g_info_skill5Timer > 0) {
            Skill5Button.interactable = false;
			if (TitleControll.g_info_skill5Lv >= 10) {
				Skill5UpText.text = "MAX";
				Skill5UpButton.interactable = false;
				Skill5UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill5UpText.text = "レベル\nアップ";
				Skill5UpButton.interactable = true;
				Skill5UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			if ((TitleControll.g_info_skillActive & 0x0010) != 0) {
				Skill5Text.text = "残り時間\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill5Timer);
			} else {
				Skill5Text.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill5Timer);
			}
        } else {
			Skill5Button.interactable = true;
			Skill5Text.text = string.Empty;
			if (TitleControll.g_info_skill5Lv >= 10) {
				Skill5UpText.text = "MAX";
				Skill5UpButton.interactable = false;
				Skill5UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill5UpText.text = "レベル\nアップ";
				Skill5UpButton.interactable = true;
				Skill5UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}
        if (TitleControll.g_info_maouLv < 60) {
            Skill6Button.interactable = false;
			Skill6UpButton.interactable = false;
			Skill6UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			Skill6Text.text = "魔王レベル\n60で解放";
        } else if (TitleControll.g_info_skill6Timer > 0) {
            Skill6Button.interactable = false;
			if (TitleControll.g_info_skill6Lv >= 20) {
				Skill6UpText.text = "MAX";
				Skill6UpButton.interactable = false;
				Skill6UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill6UpText.text = "レベル\nアップ";
				Skill6UpButton.interactable = true;
				Skill6UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			if ((TitleControll.g_info_skillActive & 0x0020) != 0) {
				Skill6Text.text = "残り時間\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill6Timer);
			} else {
				Skill6Text.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skill6Timer);
			}
        } else {
			Skill6Button.interactable = true;
			Skill6Text.text = string.Empty;
			if (TitleControll.g_info_skill6Lv >= 20) {
				Skill6UpText.text = "MAX";
				Skill6UpButton.interactable = false;
				Skill6UpText.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			} else {
				Skill6UpText.text = "レベル\nアップ";
				Skill6UpButton.interactable = true;
				Skill6UpText.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}

		// スキルリセットボタン
		if (TitleControll.g_info_skillResetTimer > 0.0f) {
			SkillResetButton.interactable = false;
			SkillResetText.text = "回復まで\n" + TitleControll.ChgStrTime(TitleControll.g_info_skillResetTimer);
		} else {
			SkillResetButton.interactable = true;
			SkillResetText.text = "スキル\nリセット";
		}

		// 使い魔しっぽ画像更新
		TsukaimaWingTimer -= Time.deltaTime;
		if (TsukaimaWingState == 0) {
			if (TsukaimaWingTimer < 0.0f) {
				TsukaimaWingState = 1;
				TsukaimaWingTimer = Random.value + 1.5f;
				TsukaimaWingImage.sprite = TsukaimaWing2Sprite;
				TsukaimaTailImage.sprite = TsukaimaTail2Sprite;
				TsukaimaPanel.transform.localPosition = new Vector2(200.0f, 140.0f);
			}
		} else {
			if (TsukaimaWingTimer < 0.0f) {
				TsukaimaWingState = 0;
				TsukaimaWingTimer = 0.5f;
				TsukaimaWingImage.sprite = TsukaimaWing1Sprite;
				TsukaimaTailImage.sprite = TsukaimaTail1Sprite;
				TsukaimaPanel.transform.localPosition = new Vector2(200.0f, 140.0f);
			}
		}

		// 魔王画像更新
		MaouTimer -= Time.deltaTime;
		if (MaouState == 0) {
			if (MaouTimer < 0.0f) {
				MaouState = 1;
				MaouTimer = 2.0f;
				MaouImage.sprite = Maou1LeftSprite;
				MaouPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
			}
		} else if (MaouState == 1) {
			if (MaouTimer < 0.0f) {
				MaouState = 2;
				MaouTimer = 2.0f;
				MaouImage.sprite = Maou1LeftSprite;
			} else {
				// Walking frames swap every half second of the phase: the first half-second of
				// each second uses walk2, the second half walk1.
				if ((MaouTimer % 1.0f) <= 0.5f) {
					MaouImage.sprite = Maou1LeftWalk1Sprite;
				} else {
					MaouImage.sprite = Maou1LeftWalk2Sprite;
				}
				MaouPanel.transform.localPosition = new Vector2((MaouTimer * 100.0f) - 200.0f, 0.0f);
			}
		} else if (MaouState == 2) {
			if (MaouTimer < 0.0f) {
				MaouState = 3;
				MaouTimer = 2.0f;
				MaouImage.sprite = Maou1RightSprite;
				MaouPanel.transform.localPosition = new Vector2(-200.0f, 0.0f);
			}
		} else if (MaouState == 3) {
			if (MaouTimer < 0.0f) {
				MaouState = 0;
				MaouTimer = 2.0f;
				MaouImage.sprite = Maou1RightSprite;
			} else {
				if ((MaouTimer % 1.0f) <= 0.5f) {
					MaouImage.sprite = Maou1RightWalk1Sprite;
				} else {
					MaouImage.sprite = Maou1RightWalk2Sprite;
				}
				MaouPanel.transform.localPosition = new Vector2(-(MaouTimer * 100.0f), 0.0f);
			}
		}
	
	}

    /// <summary>
    /// Rewrites all six skill level and description labels from the saved levels. The upgrade
    /// methods call it after each level change. Any level outside a skill's listed cases, including
    /// 0 and 1, falls to the final else and gets the base text.
    /// </summary>
    public void DspUpdate() {
        // Skill 1 text adds one minute per level from a five-minute base, so level 4 reads 8
        // minutes. This matches Skill1Proc, which adds (level - 1) * 60 seconds to
        // SKILL1_ACTIVE_TIME.
        Skill1LvText.text = "オートタップ　レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_skill1Lv, true);
		if (TitleControll.g_info_skill1Lv == 2) {
			Skill1InfoText.text = "6分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 3) {
			Skill1InfoText.text = "7分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 4) {
			Skill1InfoText.text = "8分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 5) {
			Skill1InfoText.text = "9分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 6) {
			Skill1InfoText.text = "10分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 7) {
			Skill1InfoText.text = "11分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 8) {
			Skill1InfoText.text = "12分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 9) {
			Skill1InfoText.text = "13分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 10) {
			Skill1InfoText.text = "14分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 11) {
			Skill1InfoText.text = "15分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 12) {
			Skill1InfoText.text = "16分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 13) {
			Skill1InfoText.text = "17分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 14) {
			Skill1InfoText.text = "18分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 15) {
			Skill1InfoText.text = "19分間自動タップ（1回/1秒）";
		} else if (TitleControll.g_info_skill1Lv == 16) {
			Skill1InfoText.text = "20分間自動タップ（1回/1秒）";
		} else {
			Skill1InfoText.text = "5分間自動タップ（1回/1秒）";
		}
        Skill2LvText.text = "魔力アップ　レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_skill2Lv, true);
		if (TitleControll.g_info_skill2Lv == 2) {
			Skill2InfoText.text = "5分間タップ時の魔力が20%アップ";
		} else if (TitleControll.g_info_skill2Lv == 3) {
			Skill2InfoText.text = "5分間タップ時の魔力が30%アップ";
		} else if (TitleControll.g_info_skill2Lv == 4) {
			Skill2InfoText.text = "5分間タップ時の魔力が40%アップ";
		} else if (TitleControll.g_info_skill2Lv == 5) {
			Skill2InfoText.text = "5分間タップ時の魔力が50%アップ";
		} else if (TitleControll.g_info_skill2Lv == 6) {
			Skill2InfoText.text = "5分間タップ時の魔力が60%アップ";
		} else if (TitleControll.g_info_skill2Lv == 7) {
			Skill2InfoText.text = "5分間タップ時の魔力が70%アップ";
		} else if (TitleControll.g_info_skill2Lv == 8) {
			Skill2InfoText.text = "5分間タップ時の魔力が80%アップ";
		} else if (TitleControll.g_info_skill2Lv == 9) {
			Skill2InfoText.text = "5分間タップ時の魔力が90%アップ";
		} else if (TitleControll.g_info_skill2Lv == 10) {
			Skill2InfoText.text = "5分間タップ時の魔力が2倍にアップ";
		} else {
			Skill2InfoText.text = "5分間タップ時の魔力が10%アップ";
		}
        Skill3LvText.text = "魔物パワーアップ　レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_skill3Lv, true);
		if (TitleControll.g_info_skill3Lv == 2) {
			Skill3InfoText.text = "5分間魔物の攻撃力が20%アップ";
		} else if (TitleControll.g_info_skill3Lv == 3) {
			Skill3InfoText.text = "5分間魔物の攻撃力が30%アップ";
		} else if (TitleControll.g_info_skill3Lv == 4) {
			Skill3InfoText.text = "5分間魔物の攻撃力が40%アップ";
		} else if (TitleControll.g_info_skill3Lv == 5) {
			Skill3InfoText.text = "5分間魔物の攻撃力が50%アップ";
		} else if (TitleControll.g_info_skill3Lv == 6) {
			Skill3InfoText.text = "5分間魔物の攻撃力が60%アップ";
		} else if (TitleControll.g_info_skill3Lv == 7) {
			Skill3InfoText.text = "5分間魔物の攻撃力が70%アップ";
		} else if (TitleControll.g_info_skill3Lv == 8) {
			Skill3InfoText.text = "5分間魔物の攻撃力が80%アップ";
		} else if (TitleControll.g_info_skill3Lv == 9) {
			Skill3InfoText.text = "5分間魔物の攻撃力が90%アップ";
		} else if (TitleControll.g_info_skill3Lv == 10) {
			Skill3InfoText.text = "5分間魔物の攻撃力が2倍にアップ";
		} else {
			Skill3InfoText.text = "5分間魔物の攻撃力が10%アップ";
		}
        // Skill 4 text states level × 1000 taps, the same factor Skill4Proc multiplies by.
        Skill4LvText.text = "魔力解放　レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_skill4Lv, true);
		if (TitleControll.g_info_skill4Lv == 2) {
			Skill4InfoText.text = "タップ2000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 3) {
			Skill4InfoText.text = "タップ3000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 4) {
			Skill4InfoText.text = "タップ4000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 5) {
			Skill4InfoText.text = "タップ5000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 6) {
			Skill4InfoText.text = "タップ6000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 7) {
			Skill4InfoText.text = "タップ7000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 8) {
			Skill4InfoText.text = "タップ8000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 9) {
			Skill4InfoText.text = "タップ9000回の魔力を即時獲得";
		} else if (TitleControll.g_info_skill4Lv == 10) {
			Skill4InfoText.text = "タップ10000回の魔力を即時獲得";
		} else {
			Skill4InfoText.text = "タップ1000回の魔力を即時獲得";
		}
        Skill5LvText.text = "ドロップアップ　レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_skill5Lv, true);
		if (TitleControll.g_info_skill5Lv == 2) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が20%アップ";
		} else if (TitleControll.g_info_skill5Lv == 3) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が30%アップ";
		} else if (TitleControll.g_info_skill5Lv == 4) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が40%アップ";
		} else if (TitleControll.g_info_skill5Lv == 5) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が50%アップ";
		} else if (TitleControll.g_info_skill5Lv == 6) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が60%アップ";
		} else if (TitleControll.g_info_skill5Lv == 7) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が70%アップ";
		} else if (TitleControll.g_info_skill5Lv == 8) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が80%アップ";
		} else if (TitleControll.g_info_skill5Lv == 9) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が90%アップ";
		} else if (TitleControll.g_info_skill5Lv == 10) {
			Skill5InfoText.text = "5分間宝箱ドロップ率が2倍にアップ";
		} else {
			Skill5InfoText.text = "5分間宝箱ドロップ率が10%アップ";
		}
        // Skill 6 keeps the 10%-per-level steps past level 10, reaching 3× at its maximum level of
        // 20.
        Skill6LvText.text = "魔力注入　レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_skill6Lv, true);
		if (TitleControll.g_info_skill6Lv == 2) {
			Skill6InfoText.text = "5分間おしおき効果が20%アップ";
		} else if (TitleControll.g_info_skill6Lv == 3) {
			Skill6InfoText.text = "5分間おしおき効果が30%アップ";
		} else if (TitleControll.g_info_skill6Lv == 4) {
			Skill6InfoText.text = "5分間おしおき効果が40%アップ";
		} else if (TitleControll.g_info_skill6Lv == 5) {
			Skill6InfoText.text = "5分間おしおき効果が50%アップ";
		} else if (TitleControll.g_info_skill6Lv == 6) {
			Skill6InfoText.text = "5分間おしおき効果が60%アップ";
		} else if (TitleControll.g_info_skill6Lv == 7) {
			Skill6InfoText.text = "5分間おしおき効果が70%アップ";
		} else if (TitleControll.g_info_skill6Lv == 8) {
			Skill6InfoText.text = "5分間おしおき効果が80%アップ";
		} else if (TitleControll.g_info_skill6Lv == 9) {
			Skill6InfoText.text = "5分間おしおき効果が90%アップ";
		} else if (TitleControll.g_info_skill6Lv == 10) {
			Skill6InfoText.text = "5分間おしおき効果が2倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 11) {
			Skill6InfoText.text = "5分間おしおき効果が2.1倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 12) {
			Skill6InfoText.text = "5分間おしおき効果が2.2倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 13) {
			Skill6InfoText.text = "5分間おしおき効果が2.3倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 14) {
			Skill6InfoText.text = "5分間おしおき効果が2.4倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 15) {
			Skill6InfoText.text = "5分間おしおき効果が2.5倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 16) {
			Skill6InfoText.text = "5分間おしおき効果が2.6倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 17) {
			Skill6InfoText.text = "5分間おしおき効果が2.7倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 18) {
			Skill6InfoText.text = "5分間おしおき効果が2.8倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 19) {
			Skill6InfoText.text = "5分間おしおき効果が2.9倍にアップ";
		} else if (TitleControll.g_info_skill6Lv == 20) {
			Skill6InfoText.text = "5分間おしおき効果が3倍にアップ";
		} else {
			Skill6InfoText.text = "5分間おしおき効果が10%アップ";
		}
    }

    /// <summary>
    /// Manual tap: adds the per-tap value, queues a floating number, marks the tutorial bit 0x0001,
    /// and advances the tap-combo effect. AutoTapMaou does the first two steps only.
    /// </summary>
    public void TapMaou() {

        if (GcObject.getSelectGamen() == 1) {
            // The sound plays only under selection 1, but the maryoku is added whatever the
            // selection.
            GcObject.SndSe2Play("powerup");
        }

        TitleControll.g_info_maryokuCnt += TapMaryokuValue;
		TapDspValue[TapIdx] = TapMaryokuValue;
		TapState[TapIdx] = 1;
		TapIdx++;
		if (TapIdx > 9) {
			TapIdx = 0;
		}

		TitleControll.g_info_tutorialState |= 0x0001;

        // 使い魔おしおき演出
		if (OhraState == 0) {
			OhraState = 1;
			// Colour is chosen once per combo from the level: below 120 gives 0, below 200 gives
			// 1, and so on in steps of 80, with 440 and above giving 5. For example, level 250
			// gives 2.
			if (TitleControll.g_info_maouLv < 120) {
				OhraKind = 0;
			} else if (TitleControll.g_info_maouLv < 200) {
				OhraKind = 1;
			} else if (TitleControll.g_info_maouLv < 280) {
				OhraKind = 2;
			} else if (TitleControll.g_info_maouLv < 360) {
				OhraKind = 3;
			} else if (TitleControll.g_info_maouLv < 440) {
				OhraKind = 4;
			} else {
				OhraKind = 5;
			}
			OhraTimer = 0.3f;
			TapCnt = 0;
		} else if (OhraState == 1) {
			TapCnt++;
			OhraTimer = 0.3f;
			if (TapCnt > 5) {
				TapCnt = 0;
				OhraState = 2;
				OhraCycle = 0;
				OhraUpdate(1, 0);
			}
		} else if (OhraState == 2) {
			TapCnt++;
			OhraTimer = 0.3f;
			if (TapCnt > 5) {
				TapCnt = 0;
				OhraState = 3;
				OhraCycle = 0;
				OhraTimer = 0.3f;
				OhraUpdate(3, 0);
			}
		} else if (OhraState == 3) {
			TapCnt++;
			OhraTimer = 0.3f;
			if (TapCnt > 5) {
				TapCnt = 0;
				OhraState = 4;
				OhraCycle = 0;
				OhraTimer = 0.3f;
				OhraUpdate(3, 0);
			}
		} else if (OhraState == 4) {
			TapCnt++;
			OhraTimer = 0.3f;
			if (OhraCycle == 0) {
				OhraCycle = 1;
				// OhraUpdate only tests size for zero, so the 3, 6 and 9 passed in stages 4, 5 and
				// 6 all select the same large 4l sprite.
				OhraUpdate(3, 3);
			} else if (OhraCycle == 1) {
				OhraCycle = 0;
				OhraUpdate(3, 0);
			}
			if (TapCnt > 5) {
				TapCnt = 0;
				OhraState = 5;
				OhraCycle = 0;
				OhraTimer = 0.3f;
				OhraUpdate(3, 0);
			}
		} else if (OhraState == 5) {
			TapCnt++;
			OhraTimer = 0.3f;
			if (OhraCycle == 0) {
				OhraCycle = 1;
				OhraUpdate(3, 6);
			} else if (OhraCycle == 1) {
				OhraCycle = 0;
				OhraUpdate(3, 0);
			}
			if (TapCnt > 5) {
				TapCnt = 0;
				OhraState = 6;
				OhraCycle = 0;
				OhraTimer = 0.3f;
				OhraUpdate(3, 0);
			}
		} else if (OhraState == 6) {
			TapCnt++;
			OhraTimer = 0.3f;
			if (OhraCycle == 0) {
				OhraCycle = 1;
				OhraUpdate(3, 9);
			} else if (OhraCycle == 1) {
				OhraCycle = 0;
				OhraUpdate(3, 0);
			}
		}
	}

	/// <summary>
	/// Sets the effect sprite and placement. kind 3 picks the 3l set and any other kind the 1l set,
	/// while any non-zero size replaces that with the 4l set. The direction is read from MaouState
	/// at the moment of the call: with right-facing phases 0 and 3, the image is mirrored (scale x
	/// -1) at (-20, 30), otherwise shown unmirrored at (20, 30).
	/// </summary>
	private void OhraUpdate(short kind, short size) {

		if (MaouState == 0 || MaouState == 3) {
			if (kind == 3) {
				OhraImage.sprite = Ohra3lSprite[OhraKind];
			} else {
				OhraImage.sprite = Ohra1lSprite[OhraKind];
			}
			Vector3 Scale = OhraImage.transform.localScale;
			if (size == 0) {
				Scale.x = -1.0f;
				Scale.y = 1.0f;
				OhraImage.transform.localPosition = new Vector2(-20.0f, 30.0f);
			} else {
				Scale.x = -1.0f;
				Scale.y = 1.0f;
				OhraImage.transform.localPosition = new Vector2(-20.0f, 30.0f);
				OhraImage.sprite = Ohra4lSprite[OhraKind];
			}
			OhraImage.transform.localScale = Scale;
		} else {
			if (kind == 3) {
				OhraImage.sprite = Ohra3lSprite[OhraKind];
			} else {
				OhraImage.sprite = Ohra1lSprite[OhraKind];
			}
			Vector3 Scale = OhraImage.transform.localScale;
			if (size == 0) {
				Scale.x = 1.0f;
				Scale.y = 1.0f;
				OhraImage.transform.localPosition = new Vector2(20.0f, 30.0f);
			} else {
				Scale.x = 1.0f;
				Scale.y = 1.0f;
				OhraImage.transform.localPosition = new Vector2(20.0f, 30.0f);
				OhraImage.sprite = Ohra4lSprite[OhraKind];
			}
			OhraImage.transform.localScale = Scale;
		}
    }

	/// <summary>
	/// Automatic tap from skill 1: it adds maryoku and queues a floating number through the same
	/// ring buffer as TapMaou, but sets no tutorial bit and leaves the combo effect alone.
	/// </summary>
	public void AutoTapMaou() {

        if (GcObject.getSelectGamen() == 1) {
            GcObject.SndSe2Play("powerup");
        }

        TitleControll.g_info_maryokuCnt += TapMaryokuValue;
        TapDspValue[TapIdx] = TapMaryokuValue;
        TapState[TapIdx] = 1;
        TapIdx++;
        if (TapIdx > 9) {
            TapIdx = 0;
        }
	}

	// 長押し
    public void ButtonMaouLvOn() {
        // Starts a hold at 1.0 so Update's 2.5 threshold fires after 1.5 s. A touch ending, the
        // button turning off, or ButtonMaouLv resets it to 0.
        ButtonOnTimer = 1.0f;
    }

	// 魔王レベルアップ
    public void ButtonMaouLv() {

        // Clearing the hold first means a normal press buys at most one level here and does not
        // also start the repeating path.
        ButtonOnTimer = 0.0f;

        GcObject.SndSe1Play("kyoka");

        // The cost is recomputed from the current level before the check, so a stale
        // NeedMaryokuValue cannot decide the purchase. Labels are refreshed even when the balance
        // is short.
        NeedMaryokuValue = CalcNeedMaryokuValue(TitleControll.g_info_maouLv);
        if (TitleControll.g_info_maryokuCnt >= (ulong)NeedMaryokuValue) {
            TitleControll.g_info_maryokuCnt -= (ulong)NeedMaryokuValue;
            TitleControll.g_info_maouLv++;
            TapMaryokuValue = TitleControll.CalcTapMaryokuValue(1);
            NeedMaryokuValue = CalcNeedMaryokuValue(TitleControll.g_info_maouLv);
            // Saves right after a successful single level-up.
            TitleControll.SaveGameData();
            LvUpImage.sprite = LvUpSprite;
            LevelUpTimer = 0.3f;
        }

        MaouLvText.text = "魔王レベル" + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_maouLv, true);
        MaouTapText.text = TitleControll.ChgStrNum5(TapMaryokuValue, true) + "魔力/タップ";
        MaouNextText.text = TitleControll.ChgStrNum5((ulong)NeedMaryokuValue, true) + "魔力必要";
    }

	// スキルリセット
	public void ButtonSkillReset() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "広告を見てスキル待ち時間を短縮しますか？", "AdSkillReset", string.Empty);
	}
	/// <summary>
	/// Runs when the reset prompt is confirmed. If GcObject.ShowRewardAdKind(1) returns false, an
	/// info panel is shown and nothing is reset.
	/// </summary>
	private void AdSkillReset() {
        bool ret = GcObject.ShowRewardAdKind(1);
        if (ret == false) {
            GcObject.DispInfoPanel(1, 1, "広告準備中\nしばらくお待ちください", string.Empty, string.Empty);
        }
	}
	/// <summary>
	/// Has no caller in this class. It starts the reset cooldown and zeros the timers of skills
	/// whose active bit is clear, which ends their cooldowns at once. Skills still running keep
	/// their remaining active time. Update re-enables each reset skill on the next frame.
	/// </summary>
	private void OnAdVideoReward1() {
		SkillResetButton.interactable = false;
		TitleControll.g_info_skillResetTimer = TitleControll.SKILL_RESET_TIME;
		if ((TitleControll.g_info_skillActive & 0x0001) == 0) {
			TitleControll.g_info_skill1Timer = 0.0f;
		}
		if ((TitleControll.g_info_skillActive & 0x0002) == 0) {
			TitleControll.g_info_skill2Timer = 0.0f;
		}
		if ((TitleControll.g_info_skillActive & 0x0004) == 0) {
			TitleControll.g_info_skill3Timer = 0.0f;
		}
		if ((TitleControll.g_info_skillActive & 0x0008) == 0) {
			TitleControll.g_info_skill4Timer = 0.0f;
		}
		if ((TitleControll.g_info_skillActive & 0x0010) == 0) {
			TitleControll.g_info_skill5Timer = 0.0f;
		}
		if ((TitleControll.g_info_skillActive & 0x0020) == 0) {
			TitleControll.g_info_skill6Timer = 0.0f;
		}
        GcObject.DispInfoPanel(1, 1, "スキルリセットしました", string.Empty, string.Empty);
	}

	// スキル１
	public void ButtonSkill1() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "オートタップを使用しますか？", "Skill1Proc", string.Empty);
	}
    /// <summary>
    /// Confirmed use of skill 1. It sets bit 0x0001 and a duration of SKILL1_ACTIVE_TIME plus
    /// (level - 1) * 60 s; at level 4, for example, 180 s are added. It then starts the
    /// three-second skill effect with colour 0. Update counts the timer down and turns it into the
    /// cooldown when it ends.
    /// </summary>
    public void Skill1Proc() {

		GcObject.SndSe1Play("get");
		Skill1Button.interactable = false;
		TitleControll.g_info_skillActive |= 0x0001;
		TitleControll.g_info_skill1Timer = TitleControll.SKILL1_ACTIVE_TIME + ((TitleControll.g_info_skill1Lv - 1) * 60); //レベルアップで時間増加
		// Restarts the automatic-tap countdown so the first automatic tap comes one second after
		// use.
		AutoTapTimer = 1.0f;

        // おしおき演出
		OhraState = 10;
		OhraKind = 0;
		// The skill effect counts OhraTimer up from 0 to 3 s in Update; it replaces any combo in
		// progress.
		OhraTimer = 0.0f;
		OhraUpdate(3, 0);
    }

	// スキル２
	public void ButtonSkill2() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "魔力アップを使用しますか？", "Skill2Proc", string.Empty);
	}
    public void Skill2Proc() {

		GcObject.SndSe1Play("get");
		Skill2Button.interactable = false;
		TitleControll.g_info_skillActive |= 0x0002;
		TitleControll.g_info_skill2Timer = TitleControll.SKILL2_ACTIVE_TIME;
		// The per-tap value is recomputed right after the active bit is set, and the label
		// refreshed to match.
		TapMaryokuValue = TitleControll.CalcTapMaryokuValue(1);
		MaouTapText.text = TitleControll.ChgStrNum5(TapMaryokuValue, true) + "魔力/タップ";

        // おしおき演出
		OhraState = 10;
		OhraKind = 1;
		OhraTimer = 0.0f;
		OhraUpdate(3, 0);
    }

	// スキル３
	public void ButtonSkill3() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "魔物パワーアップを使用しますか？", "Skill3Proc", string.Empty);
	}
    public void Skill3Proc() {

		GcObject.SndSe1Play("get");
		Skill3Button.interactable = false;
		TitleControll.g_info_skillActive |= 0x0004;
		TitleControll.g_info_skill3Timer = TitleControll.SKILL3_ACTIVE_TIME;
        // Attack total is recomputed with the new active bit in place; Update recomputes it again
        // when the bit is cleared.
        TitleControll.g_info_attackCnt = MamonoControll.CalcTotalAttackValue(true);

        // おしおき演出
		OhraState = 10;
		OhraKind = 3;
		OhraTimer = 0.0f;
		OhraUpdate(3, 0);
    }

	// スキル４
	public void ButtonSkill4() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "魔力解放を使用しますか？", "Skill4Proc", string.Empty);
	}
    public void Skill4Proc() {

		GcObject.SndSe1Play("get");
		Skill4Button.interactable = false;
		TitleControll.g_info_skillActive |= 0x0008;
		TitleControll.g_info_skill4Timer = TitleControll.SKILL4_ACTIVE_TIME;
		// The instant gain equals level × 1000 taps at the current per-tap value. For example, 50
		// per tap at level 3 gives 150000. The timer and bit are set like those of the other
		// skills, so the button still goes through an active phase and a cooldown.
		ulong addValue = TapMaryokuValue * (ulong)TitleControll.g_info_skill4Lv * 1000;
		TitleControll.g_info_maryokuCnt += addValue;
		GcObject.DispInfoPanel(1, 1, TitleControll.ChgStrNum5(addValue, true) + "魔力獲得しました", string.Empty, string.Empty);

        // おしおき演出
		OhraState = 10;
		OhraKind = 5;
		OhraTimer = 0.0f;
		OhraUpdate(3, 0);
    }

	// スキル５
	public void ButtonSkill5() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ドロップアップを使用しますか？", "Skill5Proc", string.Empty);
	}
    public void Skill5Proc() {

		GcObject.SndSe1Play("get");
		Skill5Button.interactable = false;
		TitleControll.g_info_skillActive |= 0x0010;
		TitleControll.g_info_skill5Timer = TitleControll.SKILL5_ACTIVE_TIME;
		
        // おしおき演出
		OhraState = 10;
		OhraKind = 2;
		OhraTimer = 0.0f;
		OhraUpdate(3, 0);
    }

	// スキル６
	public void ButtonSkill6() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "魔力注入を使用しますか？", "Skill6Proc", string.Empty);
	}
    public void Skill6Proc() {

		GcObject.SndSe1Play("get");
		Skill6Button.interactable = false;
		TitleControll.g_info_skillActive |= 0x0020;
		TitleControll.g_info_skill6Timer = TitleControll.SKILL6_ACTIVE_TIME;
		
        // おしおき演出
		OhraState = 10;
		OhraKind = 4;
		OhraTimer = 0.0f;
		OhraUpdate(3, 0);
    }

	// スキル１レベルアップ
	public void ButtonUpSkill1() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ジュエル100個でレベルアップしますか？\n\n継続時間がアップ", "Skill1Up", string.Empty);
	}
    /// <summary>
    /// Upgrade rule shared by all six skills: the jewel check comes first, so a player short of
    /// jewels sees that message even at the maximum level. A successful upgrade costs 100 jewels,
    /// adds one level and refreshes the texts through DspUpdate. Skill 1's maximum is 16.
    /// </summary>
    private void Skill1Up() {
        if (TitleControll.g_info_jewelCnt < 100) {
            GcObject.DispInfoPanel(1, 1, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		} else if (TitleControll.g_info_skill1Lv >= 16) {
			GcObject.DispInfoPanel(1, 1, "最高レベルに到達しています", string.Empty, string.Empty);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_skill1Lv++;
			DspUpdate();
			GcObject.DispInfoPanel(1, 1, "オートタップのレベルが上がりました", string.Empty, string.Empty);
		}
    }

	// スキル２レベルアップ
	public void ButtonUpSkill2() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ジュエル100個でレベルアップしますか？\n\n魔力上昇率がアップ", "Skill2Up", string.Empty);
	}
    /// <summary>
    /// Skill 2 upgrade, maximum level 10. The higher level is used by
    /// TitleControll.CalcTapMaryokuValue and reaches TapMaryokuValue at the next recomputation,
    /// such as the next level-up or skill 2 start.
    /// </summary>
    private void Skill2Up() {
        if (TitleControll.g_info_jewelCnt < 100) {
            GcObject.DispInfoPanel(1, 1, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		} else if (TitleControll.g_info_skill2Lv >= 10) {
			GcObject.DispInfoPanel(1, 1, "最高レベルに到達しています", string.Empty, string.Empty);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_skill2Lv++;
			DspUpdate();
			GcObject.DispInfoPanel(1, 1, "魔力アップのレベルが上がりました", string.Empty, string.Empty);
		}
    }

	// スキル３レベルアップ
	public void ButtonUpSkill3() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ジュエル100個でレベルアップしますか？\n\n攻撃力上昇率がアップ", "Skill3Up", string.Empty);
	}
    /// <summary>
    /// Skill 3 upgrade, maximum level 10, following the same jewel-then-maximum order as the
    /// others.
    /// </summary>
    private void Skill3Up() {
        if (TitleControll.g_info_jewelCnt < 100) {
            GcObject.DispInfoPanel(1, 1, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		} else if (TitleControll.g_info_skill3Lv >= 10) {
			GcObject.DispInfoPanel(1, 1, "最高レベルに到達しています", string.Empty, string.Empty);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_skill3Lv++;
			DspUpdate();
			GcObject.DispInfoPanel(1, 1, "魔物パワーアップのレベルが上がりました", string.Empty, string.Empty);
		}
    }

	// スキル４レベルアップ
	public void ButtonUpSkill4() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ジュエル100個でレベルアップしますか？\n\n魔力獲得値がアップ", "Skill4Up", string.Empty);
	}
    /// <summary>
    /// Skill 4 upgrade, maximum level 10. The new level raises the factor Skill4Proc uses on its
    /// next use.
    /// </summary>
    private void Skill4Up() {
        if (TitleControll.g_info_jewelCnt < 100) {
            GcObject.DispInfoPanel(1, 1, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		} else if (TitleControll.g_info_skill4Lv >= 10) {
			GcObject.DispInfoPanel(1, 1, "最高レベルに到達しています", string.Empty, string.Empty);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_skill4Lv++;
			DspUpdate();
			GcObject.DispInfoPanel(1, 1, "魔力解放のレベルが上がりました", string.Empty, string.Empty);
		}
    }

	// スキル５レベルアップ
	public void ButtonUpSkill5() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ジュエル100個でレベルアップしますか？\n\nドロップ確率がアップ", "Skill5Up", string.Empty);
	}
    /// <summary>
    /// Skill 5 upgrade, maximum level 10, following the same jewel-then-maximum order as the
    /// others.
    /// </summary>
    private void Skill5Up() {
        if (TitleControll.g_info_jewelCnt < 100) {
            GcObject.DispInfoPanel(1, 1, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		} else if (TitleControll.g_info_skill5Lv >= 10) {
			GcObject.DispInfoPanel(1, 1, "最高レベルに到達しています", string.Empty, string.Empty);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_skill5Lv++;
			DspUpdate();
			GcObject.DispInfoPanel(1, 1, "ドロップアップのレベルが上がりました", string.Empty, string.Empty);
		}
    }

	// スキル６レベルアップ
	public void ButtonUpSkill6() {
		GcObject.SndSe1Play("select");
        GcObject.DispInfoPanel(2, 1, "ジュエル100個でレベルアップしますか？\n\nおしおき効果(成功率と獲得魔力)がアップ", "Skill6Up", string.Empty);
	}
    /// <summary>
    /// Skill 6 upgrade. It is the only skill besides skill 1 with a different maximum: 20.
    /// </summary>
    private void Skill6Up() {
        if (TitleControll.g_info_jewelCnt < 100) {
            GcObject.DispInfoPanel(1, 1, "ジュエルが足りません\n\nショップで購入できます", string.Empty, string.Empty);
		} else if (TitleControll.g_info_skill6Lv >= 20) {
			GcObject.DispInfoPanel(1, 1, "最高レベルに到達しています", string.Empty, string.Empty);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_jewelCnt -= 100;
			TitleControll.g_info_skill6Lv++;
			DspUpdate();
			GcObject.DispInfoPanel(1, 1, "魔力注入のレベルが上がりました", string.Empty, string.Empty);
		}
    }

    // 必要魔力自動算出
    private long CalcNeedMaryokuValue(int Lv) {
        long val = 1;

        if (Lv < 10) {
            val = Lv * 100;
        } else if (Lv < 20) {
            val = Lv * 200;
        } else if (Lv < 30) {
            val = Lv * 300;
        } else if (Lv < 40) {
            val = Lv * 400;
        } else if (Lv < 60) {
            val = Lv * 1000;
        } else if (Lv < 80) {
            val = Lv * 2000;
        } else if (Lv < 120) {
            val = Lv * 3000;
        } else if (Lv < 160) {
            val = Lv * 5000;
        } else if (Lv < 200) {
            val = Lv * 9000;
        } else if (Lv < 240) {
            val = Lv * 15000;
        } else if (Lv < 280) {
            val = Lv * 40000;
        } else if (Lv < 320) {
            val = Lv * 100000;
        } else if (Lv < 360) {
            val = Lv * 200000;
        } else if (Lv < 400) {
            val = Lv * 500000;
        } else {
            // From level 400 the level is widened to long before multiplying, because products
            // such as 10000 × 500000 = 5000000000 exceed the int range.
            val = (long)Lv * 500000;
        }

        return val;
    }

    /// <summary>
    /// The date key is Year × 10000 + Month × 100 + Day, for example 2024, 3, 15 gives 20240315.
    /// Keys sort by date, across years too. A stored
    /// value of zero is treated as the first run, which saves today's key without giving a bonus.
    /// </summary>
    private void checkLogInBns() {
        // Uses local device time. Only a key strictly later than the stored one grants the bonus,
        // so repeated calls on the same day, or a clock moved backwards, do nothing.
        System.DateTime dt = System.DateTime.Now;
        int today_idx = ((dt.Year * 10000) + (dt.Month * 100) + dt.Day);
        if (TitleControll.g_system_todayInt == 0) {
            // The key is written both to PlayerPrefs under "TodayInt" and to the static copy, so
            // the comparison within this session uses the new value.
            PlayerPrefs.SetInt("TodayInt", today_idx);
            TitleControll.g_system_todayInt = today_idx;
        } else if (today_idx > TitleControll.g_system_todayInt) {
            GcObject.SndSe1Play("trumpet1");
            // Shows the login panel and raises g_system_loginFlag to 1 for whatever code reads it.
            GcObject.DispLoginPanel();
            PlayerPrefs.SetInt("TodayInt", today_idx);
            TitleControll.g_system_todayInt = today_idx;
            TitleControll.g_system_loginFlag = 1;
        }
    }
}
