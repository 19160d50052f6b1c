/*
 * Runs the invasion screen on a one-second tick that pauses while a story plays. On stages 2, 4,
 * 6, 8 and 10 each tick lowers the enemy castle's HP by the attack count, and from stage 2 on
 * every tenth tick may fill one empty treasure slot. A tap does the first case that applies: it
 * opens all filled treasure slots, starts the next country's story on an odd stage up to 9, or,
 * with the castle at 0 HP on an invasion stage, sets up the captured hero and its ending story.
 * Game progress is read from and kept in TitleControll's static fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 侵攻画面。偶数ステージでは敵城を毎秒攻撃し、城を落とすと勇者を捕え、奇数ステージでは次の国の
/// 侵攻を始める。宝箱のストックもこの画面のタップで開ける。
/// </summary>
public class ShinkoControll : MonoBehaviour {

	public GameControll GcObject;
	public TalkControll TalkObject;
	public OshiokiControll OshiokiObject;
	public Image NoticeImage;
	public Text CastleHpText;
	public ParticleSystem EffPar;

	/// <summary>
	/// Set by setFocus and cleared by releaseFocus. While it is false the tick still runs, but the
	/// attack sounds and the per-frame HP text refresh are skipped.
	/// </summary>
	private bool FocusFlag;
	private float AttackTimer;
	private short TreasureCnt;
	/// <summary>
	/// Seconds left during which TapShinko ignores taps. It is set by setAdEndTimer.
	/// </summary>
	private float AdEndTimer;
	private float tapPosX,tapPosY;

	// 宝箱から出る素材名 (アイテム 0..9)
	static string[] arrayTreasureName = {
		"戦士の盾", "プヨモンの肉片", "魔犬の牙", "がいこつ兵の骨", "クマタロウの手",
		"いっかくキメラの羽", "ベビーデビルのしっぽ", "ヤングドラゴンのうろこ", "商人の宝石", "商人の秘宝"
	};

	void Start () {
		NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
		DspUpdate();
	}

	void Update () {
		int i = 0;

		// 広告明けのタップ無効時間
		if (AdEndTimer > 0f) {
			// Counted down before the story check, so the lockout also runs out while a story is
			// playing.
			AdEndTimer -= Time.deltaTime;
		}

		// ストーリー中は処理しない
		if (TalkObject.GetStoryStep() != 0) {
			return;
		}

		// 毎秒の処理
		AttackTimer -= Time.deltaTime;
		// AttackTimer starts at 0, so the first tick comes on the first Update outside a story.
		// Resetting to 1.0 rather than adding drops any overshoot.
		if (AttackTimer <= 0f) {
			AttackTimer = 1.0f;

			// 敵城へダメージ
			if (IsShinkoStage() && TitleControll.g_info_castleHp > 0) {
				TitleControll.g_info_castleHp -= (long)TitleControll.g_info_attackCnt;
				// Example: HP 250 with attack 100 goes to 150, then 50, then -50, which is clamped
				// to 0. The clamp keeps the ulong cast in DspUpdate from turning a negative value
				// into a huge number.
				if (TitleControll.g_info_castleHp < 0) {
					TitleControll.g_info_castleHp = 0;
				}
				if (FocusFlag) {
					SndAttackPlay();
				}
			}

			// 宝箱ドロップ (10秒に1回)
			if (TitleControll.g_info_gameStage >= 2) {
				TreasureCnt++;
				if (TreasureCnt >= 10) {
					TreasureCnt = 0;
					// Only the lowest empty slot below min(itemStkMax, 5) is rolled, and break
					// ends the search whether the roll wins or not. Example: state 0b011 with
					// itemStkMax 3 rolls bit 2; with itemStkMax 2 no slot is free and nothing is
					// rolled.
					for (i = 0; i < TitleControll.g_info_itemStkMax && i < 5; i++) {
						if ((TitleControll.g_info_itemStkState & (1 << i)) == 0) {
							if (TitleControll.LotTreasureDrop()) {
								TitleControll.g_info_itemStkState |= (1 << i);
							}
							break;
						}
					}
				}
			}
		}

		if (FocusFlag) {
			DspUpdate();
		}
	}

	// 侵攻開始 (国の開始シーンの後)
	public void ShinkoStart() {
		if (TitleControll.g_info_gameStage == 10) {
			GcObject.SndBgmPlay("ryunomai");
		} else if (TitleControll.g_info_gameStage == 8) {
			GcObject.SndBgmPlay("zangyousenshi");
		} else {
			GcObject.SndBgmPlay("totsugeki");
		}
		NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
		DspUpdate();
		TitleControll.SaveGameData();
	}

	public void SetTapPos(float x, float y) {
		tapPosX = x;
		tapPosY = y;
	}

	public void TapShinko() {
		int i = 0;
		int kind = 0;
		int n = 0;
		bool isFirst = true;
		string msg = string.Empty;

		// The effect plays at the last position given to SetTapPos, even when the tap is then
		// ignored.
		EffPar.transform.localPosition = new Vector2(tapPosX, tapPosY);
		EffPar.Play();

		// 広告明けはタップを無視
		if (AdEndTimer > 0f) {
			return;
		}

		// 0x1f covers the five slot bits. Any filled slot makes this tap open treasure instead of
		// doing the other actions.
		if ((TitleControll.g_info_itemStkState & 0x1f) != 0) {
			// 宝箱を開ける
			for (i = 0; i < 105; i++) {
				if (TitleControll.g_info_itemFlag[i] != 0) {
					isFirst = false;
				}
			}
			for (i = 0; i < 5; i++) {
				if ((TitleControll.g_info_itemStkState & (1 << i)) == 0) {
					continue;
				}
				TitleControll.g_info_itemStkState &= ~(1 << i);
				kind = Random.Range(TitleControll.ITEM_NUM_SOZAI_TATE, TitleControll.ITEM_NUM_SOZAI_RINNE);
				TitleControll.g_info_itemNum[kind]++;
				TitleControll.g_info_itemFlag[kind] = 1;
				if (i == 0) {
					TitleControll.g_tmp_treasureKind1 = kind;
				} else if (i == 1) {
					TitleControll.g_tmp_treasureKind2 = kind;
				} else if (i == 2) {
					TitleControll.g_tmp_treasureKind3 = kind;
				} else if (i == 3) {
					TitleControll.g_tmp_treasureKind4 = kind;
				} else {
					TitleControll.g_tmp_treasureKind5 = kind;
				}
				msg += arrayTreasureName[kind] + "\n";
			}
			GcObject.SndSe1Play("get");
			GcObject.DispInfoPanel(1, 3, msg + "を獲得しました", string.Empty, string.Empty);
			if (isFirst) {
				TalkObject.TutorialItemSet();
			}
		} else if (TitleControll.g_info_gameStage % 2 == 1 && TitleControll.g_info_gameStage <= 9) {
			// 次の国へ侵攻開始
			for (i = 0; i < 18; i++) {
				n += TitleControll.g_info_monsterRank[i];
			}
			if (n == 0) {
				TalkObject.StoryStart1pSet();
			} else if (TitleControll.g_info_gameStage == 1) {
				TalkObject.StoryStart1Set();
			} else if (TitleControll.g_info_gameStage == 3) {
				TalkObject.StoryStart2Set();
			} else if (TitleControll.g_info_gameStage == 5) {
				TalkObject.StoryStart3Set();
			} else if (TitleControll.g_info_gameStage == 7) {
				TalkObject.StoryStart4Set();
			} else {
				TalkObject.StoryStart5Set();
			}
		} else if (IsShinkoStage() && TitleControll.g_info_castleHp <= 0) {
			// 敵城陥落：勇者を捕える
			n = TitleControll.g_info_gameStage / 2;
			// n is stage / 2, so stages 2..10 map to 1..5. A level of 0 is raised to 1, and higher
			// levels are kept.
			if (TitleControll.g_info_oshiokiLv[n - 1] == 0) {
				TitleControll.g_info_oshiokiLv[n - 1] = 1;
			}
			NoticeImage.transform.localPosition = new Vector2(5000f, 5000f);
			if (n == 1) {
				OshiokiObject.Char1Set();
				TalkObject.StoryEnd1Set();
			} else if (n == 2) {
				OshiokiObject.Char2Set();
				TalkObject.StoryEnd2Set();
			} else if (n == 3) {
				OshiokiObject.Char3Set();
				TalkObject.StoryEnd3Set();
			} else if (n == 4) {
				OshiokiObject.Char4Set();
				TalkObject.StoryEnd4Set();
			} else {
				OshiokiObject.Char5Set();
				TalkObject.StoryEnd5Set();
			}
		}
	}

	// 侵攻お知らせを出す
	public void ShinkoIconNotice() {
		NoticeImage.transform.localPosition = new Vector2(60f, 60f);
	}

	public void setFocus() {
		FocusFlag = true;
	}

	public void releaseFocus() {
		FocusFlag = false;
	}

	public void EffectStop() {
		EffPar.Stop();
	}

	public void setAdEndTimer(float time) {
		AdEndTimer = time;
	}

	// 表示更新
	private void DspUpdate() {
		CastleHpText.text = "敵城HP " + TitleControll.ChgStrNum5((ulong)TitleControll.g_info_castleHp, true);
	}

	// 侵攻中のステージか (2,4,6,8,10)
	private bool IsShinkoStage() {
		return TitleControll.g_info_gameStage >= 2 && TitleControll.g_info_gameStage <= 10 && TitleControll.g_info_gameStage % 2 == 0;
	}

	// 復活している魔物の攻撃音
	private void SndAttackPlay() {
		if (TitleControll.g_info_monsterLv[0] > 0) { GcObject.SndSe3SlimePlay(); }
		if (TitleControll.g_info_monsterLv[1] > 0) { GcObject.SndSe3BeastPlay(); }
		if (TitleControll.g_info_monsterLv[2] > 0) { GcObject.SndSe3UndeadPlay(); }
		if (TitleControll.g_info_monsterLv[3] > 0) { GcObject.SndSe3KumaPlay(); }
		if (TitleControll.g_info_monsterLv[7] > 0) { GcObject.SndSe3FreezePlay(); }
		if (TitleControll.g_info_monsterLv[8] > 0) { GcObject.SndSe3DragonPlay(); }
		if (TitleControll.g_info_monsterLv[10] > 0) { GcObject.SndSe3KimoPlay(); }
		if (TitleControll.g_info_monsterLv[11] > 0) { GcObject.SndSe3MachinePlay(); }
		if (TitleControll.g_info_monsterLv[12] > 0) { GcObject.SndSe3KyojinPlay(); }
	}
}
