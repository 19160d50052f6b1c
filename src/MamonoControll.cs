/*
 * Runs the monster screen. It shows 18 monsters, each with four evolution forms, which the code
 * addresses as 72 slots numbered kind*4 + (rank-1). Start loads the sprites and calls DspUpdate,
 * which draws rows from the static TitleControll globals for level, rank, mana count and item
 * counts. Button handlers spend mana to revive or level up a monster, or spend items to evolve it.
 * Update repeats level-ups while a row button is held. The static calculators turn levels, ranks
 * and owned bonus items into per-monster and total attack values and next-level costs. Panels are
 * hidden by moving them to (5000, 5000) and shown by moving them back to (0, 0).
 */
using UnityEngine;
using UnityEngine.UI;

public class MamonoControll : MonoBehaviour {

	public GameControll GcObject;
	public ItemControll ItemObject;

	public GameObject GunScrollView;
	public GameObject ListScrollView;
	public GameObject GunButton;
	public GameObject ListButton;
	public Image MonsterFukkatsuImage;
	public Image MonsterShinkaImage;
	public Image ShinkaLockImage;  
	public Text ShinkaText;
	public Text ItemNumText;
	public Button ShinkaButton;
	public Image MonsterDetailImage;
	public Text MonsterDetailText;

	public Image SozaiImage;
	
	/// <summary>
	/// The code indexes these inspector-assigned arrays as 0..17, one entry per monster kind, so
	/// each needs at least 18 elements.
	/// </summary>
	public Image[] MonsterImage = new Image[18];
	public Image[] LevelUpImage = new Image[18];

	public Text[] MonsterNameText = new Text[18];
	public Text[] MonsterLvText = new Text[18];
	public Text[] MonsterAttackText = new Text[18];
	public Text[] MonsterNextText = new Text[18];
	
	public GameObject MonsterPanel;
	public GameObject FukkatuPanel;
	public GameObject DetailPanel;
	public GameObject ShinkaPanel;
	
	/// <summary>
	/// One revive/level-up button per kind. Update toggles interactable on each every frame from
	/// the current mana and level.
	/// </summary>
	public Button[] FukkatsuButton = new Button[18];
	/// <summary>
	/// Filled in Start from FukkatsuButton, so its sprite can switch between the revive and
	/// level-up art.
	/// </summary>
	private Image[] FukkatsuButtonImage = new Image[18];

	/// <summary>
	/// Replaced in Start by ListScrollView's child buttons in hierarchy order, so the child order
	/// must match slot order kind*4 + (rank-1).
	/// </summary>
	private Button[] MonsterButton = new Button[72];
	private Image[] MonsterButtonImage = new Image[72];
	
	private Sprite BlankSprite;
	private Sprite GunFrontSprite;
	private Sprite GunBackSprite;
	private Sprite ListFrontSprite;
	private Sprite ListBackSprite;
	private Sprite FukkatsuSprite;
	private Sprite LevelUpSprite;
	private Sprite LevelUpEffSprite;
	private Sprite LockSprite;
	private Sprite Sozai1Sprite;
	
	/// <summary>
	/// Three sprite sets indexed by slot and loaded from files numbered slot+1. MonsterSprite is
	/// the large image for the revive, detail and evolve panels. MonsterSSprite marks a form that
	/// is owned. MonsterBSSprite marks a form that is not revived or not yet reached.
	/// </summary>
	private Sprite[] MonsterSprite = new Sprite[72];
	private Sprite[] MonsterSSprite = new Sprite[72];
	private Sprite[] MonsterBSSprite = new Sprite[72];
	
	/// <summary>
	/// Seconds left on each row's level-up flash. When a timer reaches zero or below, Update puts
	/// the blank sprite back.
	/// </summary>
	private float[] LevelUpTimer = new float[18];
	/// <summary>
	/// Zero means the row's button is not held. ButtonFukkatsuOn sets it to 1.0 and Update adds
	/// frame time, so the value is seconds held plus one.
	/// </summary>
	private float[] ButtonOnTimer = new float[18];
	
	/// <summary>
	/// Written by ButtonFukkatu as a kind (0..17) and by ButtonMonster as a slot (0..71).
	/// ButtonShinka reads it as a slot, so it depends on ButtonMonster having written it last.
	/// </summary>
	private int monsterKind;
	/// <summary>
	/// 1 when the gun tab is showing, 2 for the list tab. DspUpdate(0) reuses it to redraw the
	/// current tab.
	/// </summary>
	private short selList;
	/// <summary>
	/// Limits the level-up sound during held repeats to at most one play every 0.5 seconds.
	/// </summary>
	private float RendaTimer;
	
	void Start () 
	{
		int Loop = 0;
		
		BlankSprite = Resources.Load<Sprite>("Image/common/blank");
		GunFrontSprite = Resources.Load<Sprite>("Image/mamono/panel-tab-front-gun");
		GunBackSprite = Resources.Load<Sprite>("Image/mamono/panel-tab-back-gun");
		ListFrontSprite = Resources.Load<Sprite>("Image/mamono/panel-tab-front-list");
		ListBackSprite = Resources.Load<Sprite>("Image/mamono/panel-tab-back-list");
		FukkatsuSprite = Resources.Load<Sprite>("Image/mamono/btn-r-f");
		LevelUpSprite = Resources.Load<Sprite>("Image/mamono/btn-r-level");
		LevelUpEffSprite = Resources.Load<Sprite>("Image/mamono/bar-panel-maou-ef");
		LockSprite = Resources.Load<Sprite>("Image/mamono/item-lock-l");
		// Used in place of an item sprite for kind 10, whose evolution cost is counted in
		// g_info_sozai1Cnt rather than g_info_itemNum.
		Sozai1Sprite = Resources.Load<Sprite>("Image/kenkyu/icon-sozai-k1");

		// Loads 72 sprites per set, named _1 to _72, so array index Loop holds file number Loop+1.
		for(Loop=0; Loop<(18*4); Loop++) {
			MonsterSprite[Loop] = Resources.Load<Sprite>("Image/mamono/m_" + (Loop+1).ToString() );
			MonsterSSprite[Loop] = Resources.Load<Sprite>("Image/mamono/ms_" + (Loop+1).ToString() );
			MonsterBSSprite[Loop] = Resources.Load<Sprite>("Image/mamono/mbs_" + (Loop+1).ToString() );
		}
		
		for(Loop=0; Loop<18; Loop++) {
			LevelUpTimer[Loop] = 0;
			ButtonOnTimer[Loop] = 0;
			// Starts every row without the level-up flash. LevelUpImage[i] must exist for all 18
			// kinds, or this throws.
			LevelUpImage[Loop].sprite = BlankSprite;
			FukkatsuButtonImage[Loop] = FukkatsuButton[Loop].GetComponent<Image>();
		}
		
		// GetComponentsInChildren returns a new array in hierarchy order. The loop below reads its
		// first 72 entries, so the list view needs at least that many buttons.
		MonsterButton = ListScrollView.GetComponentsInChildren<Button>();
		for(Loop=0; Loop<(18*4); Loop++) {
			MonsterButtonImage[Loop] = MonsterButton[Loop].GetComponent<Image>();
		}
		
		// Shows the gun tab and redraws every row, and must run after the image arrays above are
		// filled. It does not set the tab-button sprites; only DispGunGamen and DispListGamen do
		// that.
		DspUpdate(1);
	}
	
	void Update () 
	{
		int Loop = 0;
		
		// Counts down each row's flash independently. A timer only ticks while it is positive, so
		// rows never flashed stay at 0.
		for(Loop=0; Loop<18; Loop++) {
			if(LevelUpTimer[Loop] > 0) {
				LevelUpTimer[Loop] -= Time.deltaTime;
				if(LevelUpTimer[Loop] <= 0) {
					LevelUpImage[Loop].sprite = BlankSprite;
				}
			}
		}
		
		if(RendaTimer > 0) {
			RendaTimer -= Time.deltaTime;
		}
		
		// Releasing the first touch cancels every held button, so auto-repeat stops once the
		// finger lifts.
		if(Input.touchCount>0) {
			if( Input.GetTouch(0).phase==TouchPhase.Ended ) {
				for(Loop=0; Loop<18; Loop++) {
					ButtonOnTimer[Loop] = 0;
				}
			}
		}
		
		// Auto-repeat only runs while screen 2 is selected. Leaving it clears all hold timers, so
		// returning does not resume an old press.
		if(GcObject.getSelectGamen() != 2) {
			for(Loop=0; Loop<18; Loop++) {
				ButtonOnTimer[Loop] = 0;
			}
			return;
		}

		for(Loop=0; Loop<18; Loop++) {
			// Cost of the next level, or the revive cost when the level is 0, for the mana check
			// below.
			ulong NextValue = this.CalcMonsterNextValue(Loop, TitleControll.g_info_monsterLv[Loop]);

			// Caps levels at 10000. Clearing the hold timer when the row becomes unaffordable
			// stops a held press from resuming once mana comes back.
			if((TitleControll.g_info_maryokuCnt >= NextValue) && (TitleControll.g_info_monsterLv[Loop] < 10000) ) {
				FukkatsuButton[Loop].interactable = true;
			} else {
				FukkatsuButton[Loop].interactable = false;
				ButtonOnTimer[Loop] = 0;
			}

			if(ButtonOnTimer[Loop] > 0) {
				// With the 1.0 start value, the 2.5 threshold below is crossed after 1.5 seconds
				// of holding. From then on one level is bought per frame while affordable.
				ButtonOnTimer[Loop] += Time.deltaTime;

				// Level must be above 0, so a held press never performs a revive. Revives only
				// happen through ButtonFukkatu on release.
				if((ButtonOnTimer[Loop] > 2.5f) && (TitleControll.g_info_monsterLv[Loop]>0) && (TitleControll.g_info_monsterLv[Loop]<10000)  && (TitleControll.g_info_maryokuCnt >= NextValue) ) {
					// The cost is subtracted before the level rises because NextValue was computed
					// for the current level. For example, kind 0 at Lv 5 pays 6*100*1 = 600.
					TitleControll.g_info_maryokuCnt -= NextValue;
					if(RendaTimer <= 0) {
						RendaTimer = 0.5f;
						GcObject.SndSe1Play("kyoka");
					}
					TitleControll.g_info_monsterLv[Loop]++;

					MonsterLvText[Loop].text = "レベル" + TitleControll.ChgStrNum5((ulong)(TitleControll.g_info_monsterLv[Loop]), true);
					MonsterAttackText[Loop].text = TitleControll.ChgStrNum5(CalcMonsterAttackValue(Loop, TitleControll.g_info_monsterLv[Loop], TitleControll.g_info_monsterRank[Loop] ), true) + "魔力/秒";
					// The next-cost text is recomputed from the new level, so it reflects the
					// following purchase, not the one just made.
					MonsterNextText[Loop].text = TitleControll.ChgStrNum5(this.CalcMonsterNextValue(Loop, TitleControll.g_info_monsterLv[Loop]), true)  + "魔力必要";
					GcObject.SetKougekiEff(0.5f);
					LevelUpTimer[Loop] = 0.3f;
					LevelUpImage[Loop].sprite = LevelUpEffSprite;

					// Refreshes the cached total with the skill bonus, because any level change
					// alters the total attack rate.
					TitleControll.g_info_attackCnt = CalcTotalAttackValue(true);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Redraws the tab views and all 18 rows from the globals. Passing 0 keeps the current tab, 1
	/// shows the gun tab, and any other value shows the list tab. Callers use it after bulk changes
	/// such as an evolution.
	/// </summary>
	public void DspUpdate(short list ) 
	{
		int Loop = 0;
		
		if(list == 0) {
			list = selList;
		}

		selList = list;
		if(list == 1) {
			GunScrollView.transform.localPosition = new Vector2(0, 0);
			ListScrollView.transform.localPosition = new Vector2(5000, 5000);
		} else {
			GunScrollView.transform.localPosition = new Vector2(5000, 5000);
			ListScrollView.transform.localPosition = new Vector2(0, 0);
		}
		
		// Opening the gun tab also closes the monster panel; the list tab leaves it as it is.
		if(list == 1) {
			MonsterPanel.transform.localPosition = new Vector2(5000, 5000);
		}
		
		for(Loop=0; Loop<18; Loop++) {
			MonsterNameText[Loop].text = this.GetMonsterName(Loop, TitleControll.g_info_monsterRank[Loop]);

			// Appends one "+" for each of the kind's three bonus items held: items 48+kind*3 to
			// 50+kind*3. These are the same three items CalcMonsterAttackValue reads. For kind 2,
			// items 54, 55 and 56 are checked.
			if(TitleControll.g_info_monsterRank[Loop] > 0) {
				if (TitleControll.g_info_itemNum[48+(Loop*3)] > 0) {
					MonsterNameText[Loop].text 	+= "+" ;			
				}
				if (TitleControll.g_info_itemNum[49+(Loop*3)] > 0) {
					MonsterNameText[Loop].text 	+= "+" ;
				}
				if (TitleControll.g_info_itemNum[50+(Loop*3)] > 0) {
					MonsterNameText[Loop].text 	+= "+" ;
				}
			}

			MonsterLvText[Loop].text = "レベル" + TitleControll.ChgStrNum5((ulong)(TitleControll.g_info_monsterLv[Loop]), true);
			MonsterAttackText[Loop].text = TitleControll.ChgStrNum5(CalcMonsterAttackValue(Loop, TitleControll.g_info_monsterLv[Loop], TitleControll.g_info_monsterRank[Loop] ), true) + "魔力/秒";
			MonsterNextText[Loop].text = TitleControll.ChgStrNum5(this.CalcMonsterNextValue(Loop, TitleControll.g_info_monsterLv[Loop]), true)  + "魔力必要";
			
			// Level 0 means not yet revived, so the button shows the revive art. Any other level
			// shows the level-up art.
			if(TitleControll.g_info_monsterLv[Loop] == 0) {
				FukkatsuButtonImage[Loop].sprite = FukkatsuSprite;
			} else {
				FukkatsuButtonImage[Loop].sprite = LevelUpSprite;
			}

		}
		
		for(Loop=0; Loop<18; Loop++) {
			if(TitleControll.g_info_monsterLv[Loop] == 0) {
				// An unrevived monster shows the first form from the MonsterBSSprite set. A
				// revived one shows its current rank's form; for example, kind 3 at rank 2 uses
				// slot 13.
				MonsterImage[Loop].sprite = MonsterBSSprite[Loop*4];
			} else {
				MonsterImage[Loop].sprite = MonsterSSprite[Loop*4+TitleControll.g_info_monsterRank[Loop]-1];
			}
		}
		
		// Picks each list button's sprite. A base slot (slot%4 == 0) is owned once the kind has a
		// level. Form r is owned when rank > r, so rank 2 owns slots kind*4 and kind*4+1 only.
		for(Loop=0; Loop<(18*4); Loop++) {
			if(Loop%4==0) {
				if(TitleControll.g_info_monsterLv[Loop/4] == 0) {
					MonsterButtonImage[Loop].sprite = MonsterBSSprite[Loop];
				} else {
					MonsterButtonImage[Loop].sprite = MonsterSSprite[Loop];
				}
			} else {
				if(TitleControll.g_info_monsterRank[Loop/4] > (Loop%4) ) {
					MonsterButtonImage[Loop].sprite = MonsterSSprite[Loop];
				} else {
					MonsterButtonImage[Loop].sprite = MonsterBSSprite[Loop];
				}
			}
		}
			
	}
	
	public void ButtonGun()
	{
		GcObject.SndSe1Play("select");
		DispGunGamen();
	}

	public void ButtonList()
	{
		GcObject.SndSe1Play("select");
		DispListGamen();
	}
	
	/// <summary>
	/// Only starts the hold timer. The level-ups themselves happen in Update once the timer passes
	/// 2.5.
	/// </summary>
	public void ButtonFukkatsuOn( int kind )
	{
		ButtonOnTimer[kind] = 1.0f;
	}
	
	/// <summary>
	/// Handles a press on a row button for kind 0..17. It pays the current cost and then either
	/// revives the monster (level 0 → level 1, rank 1) or raises its level by one. Afterwards it
	/// refreshes the total attack and saves. The 10000 level cap is enforced only through the
	/// interactable flag that Update sets.
	/// </summary>
	public void ButtonFukkatu(int kind )
	{
		monsterKind = kind;
		// Clears the hold so Update cannot add extra level-ups for this press.
		ButtonOnTimer[kind] = 0;

		ulong NextValue = this.CalcMonsterNextValue(kind, TitleControll.g_info_monsterLv[kind]);

		// Without enough mana nothing changes and nothing is saved.
		if(TitleControll.g_info_maryokuCnt >= NextValue) {
			TitleControll.g_info_maryokuCnt -= NextValue;
		} else {
			return;
		}
		
		// Revive path. It sets rank 1 so that slot kind*4 becomes owned, updates the row and list
		// button directly instead of calling DspUpdate, and opens the monster panel on its revive
		// page.
		if(TitleControll.g_info_monsterLv[kind] == 0) {
			GcObject.SndSe1Play("get");
			GcObject.SetFlush(1);
			TitleControll.g_info_monsterLv[kind] = 1;
			TitleControll.g_info_monsterRank[kind] = 1;
			FukkatsuButtonImage[kind].sprite = LevelUpSprite;
			// Rank is 1 here, so slot kind*4 is the first form in both the row image and the list
			// button.
			MonsterImage[kind].sprite = MonsterSSprite[kind*4];
			MonsterButtonImage[kind*4].sprite = MonsterSSprite[kind*4];
			
			MonsterNameText[kind].text = this.GetMonsterName(kind, TitleControll.g_info_monsterRank[kind]);

			if (TitleControll.g_info_itemNum[48+(kind*3)] > 0) {
				MonsterNameText[kind].text 	+= "+" ;			
			}
			if (TitleControll.g_info_itemNum[49+(kind*3)] > 0) {
				MonsterNameText[kind].text 	+= "+" ;
			}
			if (TitleControll.g_info_itemNum[50+(kind*3)] > 0) {
				MonsterNameText[kind].text 	+= "+" ;
			}
			
			MonsterLvText[kind].text = "レベル" + TitleControll.ChgStrNum5((ulong)(TitleControll.g_info_monsterLv[kind]), true);
			MonsterAttackText[kind].text = TitleControll.ChgStrNum5(CalcMonsterAttackValue(kind, TitleControll.g_info_monsterLv[kind], TitleControll.g_info_monsterRank[kind] ), true) + "魔力/秒";
			MonsterNextText[kind].text = TitleControll.ChgStrNum5(this.CalcMonsterNextValue(kind, TitleControll.g_info_monsterLv[kind]), true)  + "魔力必要";
			
			MonsterFukkatsuImage.sprite = MonsterSprite[kind*4];

			MonsterPanel.transform.localPosition = new Vector2(0, 0);
			FukkatuPanel.transform.localPosition = new Vector2(0, 0);
			DetailPanel.transform.localPosition = new Vector2(5000, 5000);
			ShinkaPanel.transform.localPosition = new Vector2(5000, 5000);
			
			GcObject.SetKougekiEff(1.0f);
		} else {
			GcObject.SndSe1Play("kyoka");
			TitleControll.g_info_monsterLv[kind]++;
			MonsterLvText[kind].text = "レベル" + TitleControll.ChgStrNum5((ulong)(TitleControll.g_info_monsterLv[kind]), true);
			MonsterAttackText[kind].text = TitleControll.ChgStrNum5(CalcMonsterAttackValue(kind, TitleControll.g_info_monsterLv[kind], TitleControll.g_info_monsterRank[kind] ), true) + "魔力/秒";
			MonsterNextText[kind].text = TitleControll.ChgStrNum5(this.CalcMonsterNextValue(kind, TitleControll.g_info_monsterLv[kind]), true)  + "魔力必要";
			
			GcObject.SetKougekiEff(0.5f);
			LevelUpTimer[kind] = 0.3f;
			LevelUpImage[kind].sprite = LevelUpEffSprite;

		}

		// Runs on both paths, after the level or rank has changed, so the cached total matches the
		// new state before it is saved.
		TitleControll.g_info_attackCnt = CalcTotalAttackValue(true);
		TitleControll.SaveGameData();

	}
	
	/// <summary>
	/// Opens the monster panel for one list button. It shows either the detail page for an owned
	/// form or the evolve page for a locked one. It also stores the slot in monsterKind for
	/// ButtonShinka. A positive argument is reduced by one, so arguments 0 and 1 both select slot
	/// 0.
	/// </summary>
	public void ButtonMonster(int kind)
	{

		bool is_locked = true;
		
		GcObject.SndSe1Play("select");
		
		if(kind>0) {
			kind--;
		}
		monsterKind = kind;
		
		// Same ownership rule as DspUpdate's list loop. A base slot needs level > 0, and form r
		// needs rank > r.
		if(kind%4==0) {
			if(TitleControll.g_info_monsterLv[kind/4]==0) {
				is_locked = true;		
			} else {
				is_locked = false;
			}
		} else {
			if(TitleControll.g_info_monsterRank[kind/4] > (kind%4) ) {
				is_locked = false;
			} else {
				is_locked = true;
			}
		}
		
		if(is_locked) {

			// A locked base slot means the kind was never revived, so the evolve button stays
			// disabled and no material is shown.
			if(kind%4 == 0) {
				ShinkaButton.interactable = false;
				SozaiImage.sprite = BlankSprite;
				ShinkaLockImage.sprite = BlankSprite;
				ShinkaText.text = "復活していません";
				ItemNumText.text = "";
			} else if((TitleControll.g_info_monsterLv[kind/4] >= this.CalcMonsterShinkaValue(kind/4, TitleControll.g_info_monsterRank[kind/4])) && (TitleControll.g_info_monsterRank[kind/4] >= (kind%4)) ) {
				string text = "";
				string numText = "";
				
				// CheckIsShinka fills the requirement text and the held-count text, and sets
				// SozaiImage. The count is drawn green when enough material is held and red
				// otherwise.
				if(CheckIsShinka(kind/4, kind%4, ref text, ref numText)) {
					ShinkaButton.interactable = true;
					ItemNumText.text = numText;
					ItemNumText.color = new Color(0, 1.0f, 0, 1.0f);
				} else {
					ShinkaButton.interactable = false;
					ItemNumText.text = numText;
					ItemNumText.color = new Color(1.0f, 0, 0, 1.0f);
				}
				
				ShinkaLockImage.sprite = BlankSprite;
				ShinkaText.text = text;

			} else {
				
				// The form is more than one step ahead or the level is too low. The lock image is
				// shown and each unmet condition is listed.
				SozaiImage.sprite = BlankSprite;
				ShinkaLockImage.sprite = LockSprite;
				ShinkaButton.interactable = false;
				ShinkaText.text = "";
				// Rank below r means an earlier form is still missing. Form 1 only needs the
				// revive, so it gets the revive message; forms 2 and 3 get the evolve message.
				if(TitleControll.g_info_monsterRank[kind/4] <= ((kind%4)-1) ) {
					if((kind%4) <= 1) {
						ShinkaText.text += "前段階の復活が必要です\n";
					} else {
						ShinkaText.text += "前段階の進化が必要です\n";
					}
				} 
				
				// The required level uses the selected form's entry, arrayShinkaLevel[kind*4 + r].
				// For slot 6 (kind 1, r 2) that is 100.
				if(TitleControll.g_info_monsterLv[kind/4] < this.CalcMonsterShinkaValue(kind/4, (kind%4) ) ) {
					ShinkaText.text += "必要レベル" + TitleControll.ChgStrNum5( (ulong)(this.CalcMonsterShinkaValue(kind/4, kind%4)), true);
				}
				
				ItemNumText.text = "";
			}

			MonsterShinkaImage.sprite = MonsterBSSprite[kind];

			MonsterPanel.transform.localPosition = new Vector2(0, 0);
			FukkatuPanel.transform.localPosition = new Vector2(5000, 5000);
			DetailPanel.transform.localPosition = new Vector2(5000, 5000);
			ShinkaPanel.transform.localPosition = new Vector2(0, 0);
		} else {
			
			// Owned form: show its large image and text. rank = (slot%4)+1 converts the slot back
			// to the one-based rank used by GetMonsterDetail.
			ShinkaButton.interactable = false;
			MonsterDetailImage.sprite = MonsterSprite[kind];
			MonsterDetailText.text = this.GetMonsterDetail(kind/4, (kind%4)+1);

			MonsterPanel.transform.localPosition = new Vector2(0, 0);
			FukkatuPanel.transform.localPosition = new Vector2(5000, 5000);
			DetailPanel.transform.localPosition = new Vector2(0, 0);
			ShinkaPanel.transform.localPosition = new Vector2(5000, 5000);
		}
	}
	
	/// <summary>
	/// Evolves the kind in monsterKind/4 by one rank and removes the material for slot monsterKind.
	/// That material is the same item and amount CheckIsShinka tested for kind slot/4 and rank
	/// slot%4. The button is only enabled by ButtonMonster after that check passes, so this method
	/// does not check counts itself.
	/// </summary>
	public void ButtonShinka()
	{
		GcObject.SndSe1Play("get");
		SozaiImage.sprite = BlankSprite;
		// Flash strength is chosen from the rank before the increment: rank 2 gives 3, rank 3
		// gives 6, and other ranks give 2.
		if(TitleControll.g_info_monsterRank[monsterKind/4] == 2) {
			GcObject.SetFlush(3);
		} else if(TitleControll.g_info_monsterRank[monsterKind/4] == 3) {
			GcObject.SetFlush(6);
		} else {
			GcObject.SetFlush(2);
		}
		
		ShinkaButton.interactable = false;
		TitleControll.g_info_monsterRank[monsterKind/4] ++;
		
		// Base slots (multiples of 4) never appear here because a base form is reached by
		// reviving. For example, slot 1 is kind 0 at rank 1 and uses item 11, matching
		// CheckIsShinka. If either table changes, the other must be changed to match.
		if(monsterKind == 1) {
			TitleControll.g_info_itemNum[11]--;
		} else if(monsterKind == 2) {
			TitleControll.g_info_itemNum[18]--;
		} else if(monsterKind == 3) {
			TitleControll.g_info_itemNum[25]--;
		} else if(monsterKind == 5) {
			TitleControll.g_info_itemNum[12]--;
		} else if(monsterKind == 6) {
			TitleControll.g_info_itemNum[19]--;
		} else if(monsterKind == 7) {
			TitleControll.g_info_itemNum[26]--;
		} else if(monsterKind == 9) {
			TitleControll.g_info_itemNum[13]--;
		} else if(monsterKind == 10) {
			TitleControll.g_info_itemNum[20]--;
		} else if(monsterKind == 11) {
			TitleControll.g_info_itemNum[27]--;
		} else if(monsterKind == 13) {
			TitleControll.g_info_itemNum[14]--;
		} else if(monsterKind == 14) {
			TitleControll.g_info_itemNum[21]--;
		} else if(monsterKind == 15) {
			TitleControll.g_info_itemNum[28]--;
		} else if(monsterKind == 17) {
			TitleControll.g_info_itemNum[15]--;
		} else if(monsterKind == 18) {
			TitleControll.g_info_itemNum[22]--;
		} else if(monsterKind == 19) {
			TitleControll.g_info_itemNum[29]--;
		} else if(monsterKind == 21) {
			TitleControll.g_info_itemNum[32]--;
		} else if(monsterKind == 22) {
			TitleControll.g_info_itemNum[33]--;
		} else if(monsterKind == 23) {
			TitleControll.g_info_itemNum[34]--;
		} else if(monsterKind == 25) {
			TitleControll.g_info_itemNum[16]--;
		} else if(monsterKind == 26) {
			TitleControll.g_info_itemNum[23]--;
		} else if(monsterKind == 27) {
			TitleControll.g_info_itemNum[30]--;
		} else if(monsterKind == 29) {
			TitleControll.g_info_itemNum[35]--;
		} else if(monsterKind == 30) {
			TitleControll.g_info_itemNum[38]--;
		} else if(monsterKind == 31) {
			TitleControll.g_info_itemNum[41]--;
		} else if(monsterKind == 33) {
			TitleControll.g_info_itemNum[37]--;
		} else if(monsterKind == 34) {
			TitleControll.g_info_itemNum[40]--;
		} else if(monsterKind == 35) {
			TitleControll.g_info_itemNum[43] -= 1;
		} else if(monsterKind == 37) {
			TitleControll.g_info_itemNum[36]--;
		} else if(monsterKind == 38) {
			TitleControll.g_info_itemNum[39]--;
		} else if(monsterKind == 39) {
			TitleControll.g_info_itemNum[42] -= 1;
		} else if(monsterKind == 41) {
			// Kind 10 spends g_info_sozai1Cnt: 10, 20 and 30 for forms 1 to 3, the same amounts
			// CheckIsShinka requires.
			TitleControll.g_info_sozai1Cnt -= 10;
		} else if(monsterKind == 42) {
			TitleControll.g_info_sozai1Cnt -= 20;
		} else if(monsterKind == 43) {
			TitleControll.g_info_sozai1Cnt -= 30;
		} else if(monsterKind == 45) {
			TitleControll.g_info_itemNum[44]--;
		} else if(monsterKind == 46) {
			TitleControll.g_info_itemNum[44]-=2;
		} else if(monsterKind == 47) {
			TitleControll.g_info_itemNum[44]-=3;
		} else if(monsterKind == 49) {
			TitleControll.g_info_itemNum[45] -= 1;
		} else if(monsterKind == 50) {
			TitleControll.g_info_itemNum[45]-=2;
		} else if(monsterKind == 51) {
			TitleControll.g_info_itemNum[45]-=3;
		} else if(monsterKind == 53) {
			TitleControll.g_info_itemNum[43] -= 1;
		} else if(monsterKind == 54) {
			TitleControll.g_info_itemNum[43]-=2;
		} else if(monsterKind == 55) {
			TitleControll.g_info_itemNum[43]-=3;
		} else if(monsterKind == 57) {
			TitleControll.g_info_itemNum[35]-=3;
		} else if(monsterKind == 58) {
			TitleControll.g_info_itemNum[38]-=3;
		} else if(monsterKind == 59) {
			TitleControll.g_info_itemNum[41]-=3;
		} else if(monsterKind == 61) {
			TitleControll.g_info_itemNum[42] -= 1;
		} else if(monsterKind == 62) {
			TitleControll.g_info_itemNum[42]-=2;
		} else if(monsterKind == 63) {
			TitleControll.g_info_itemNum[42]-=3;
		} else if(monsterKind == 65) {
			TitleControll.g_info_itemNum[46] -= 1;
		} else if(monsterKind == 66) {
			TitleControll.g_info_itemNum[46]-=2;
		} else if(monsterKind == 67) {
			TitleControll.g_info_itemNum[46]-=3;
		} else if(monsterKind == 69) {
			TitleControll.g_info_itemNum[47] -= 1;
		} else if(monsterKind == 70) {
			TitleControll.g_info_itemNum[47]-=2;
		} else if(monsterKind == 71) {
			TitleControll.g_info_itemNum[47]-=3;
		}

		// Rank multiplies attack by 2 at each step (1, 2, 4, 8), so the cached total is recomputed
		// right after the increment.
		TitleControll.g_info_attackCnt = CalcTotalAttackValue(true);
		MonsterShinkaImage.sprite = MonsterSprite[monsterKind];
		// The evolve panel now shows the new form's image and text in place of the material list.
		ShinkaText.text = this.GetMonsterDetail(monsterKind / 4, (monsterKind % 4)+1);
		ItemNumText.text = "";
		// Redraws all rows and list buttons and switches to the list tab so the new form appears
		// as owned.
		this.DspUpdate(2);
	}

	public void ButtonMonsterClose()
	{
		GcObject.SndSe1Play("cancel");
		MonsterPanel.transform.localPosition = new Vector2(5000, 5000);
	}

	/// <summary>
	/// Shows the gun view and swaps the tab sprites so the gun tab is drawn in front. Setting
	/// selList makes a later DspUpdate(0) keep this tab.
	/// </summary>
	public void DispGunGamen()
	{
		selList = 1;
		GunScrollView.transform.localPosition = new Vector2(0, 0);
		ListScrollView.transform.localPosition = new Vector2(5000, 5000);
		Image GunImageObject = GunButton.GetComponent<Image>();
		GunImageObject.sprite = GunFrontSprite;
		Image ListImageObject = ListButton.GetComponent<Image>();
		ListImageObject.sprite = ListBackSprite;
	}
	
	/// <summary>
	/// Mirror of DispGunGamen for the list view; sets selList to 2.
	/// </summary>
	public void DispListGamen()
	{
		selList = 2;
		GunScrollView.transform.localPosition = new Vector2(5000, 5000);
		ListScrollView.transform.localPosition = new Vector2(0, 0);
		Image GunImageObject = GunButton.GetComponent<Image>();
		GunImageObject.sprite = GunBackSprite;
		Image ListImageObject = ListButton.GetComponent<Image>();
		ListImageObject.sprite = ListFrontSprite;
	}
	
	/*==============*/
	/* 各種情報取得 */
	/*==============*/
	string GetMonsterName(int kind, int rank)
	{
		// The placeholder is returned for rank 0, an unrevived monster. Otherwise the name index
		// is kind*4 + rank-1; kind 1 at rank 3 reads entry 6.
		string output = "？？？？？";
		
		if(rank==0) return output;

		output = arrayMonsterName[(kind*4)+rank-1];
				
		return output;
	}

	/// <summary>
	/// Attack per second for one kind. It multiplies level, the kind's fixed multiplier and a rank
	/// factor, then applies a per-mille bonus from the kind's three items 48+kind*3 to 50+kind*3.
	/// Level 0 gives 0. Ranks other than 2 to 4 use a factor of 1. The method is static and reads
	/// only the globals, so CalcTotalAttackValue can call it for every kind.
	/// </summary>
	public static ulong CalcMonsterAttackValue(int kind, int Lv, int rank)
	{
		ulong output = 0;
		ulong RankRate = 1;
		int Bonus = 1000;
		int Bonus1;
		int Bonus2;
		int Bonus3;
		
		if(rank == 2) {
			RankRate = 2;
		} else if(rank == 3) {
			RankRate = 4;
		} else if(rank == 4) {
			RankRate = 8;
		}
		
		if(kind == 0) {
			output = (ulong)Lv * 1 * RankRate;
		} else if(kind == 1) {
			output = (ulong)Lv * 2 * RankRate;
		} else if(kind == 2) {
			output = (ulong)Lv * 3 * RankRate;
		} else if(kind == 3) {
			output = (ulong)Lv * 4 * RankRate;
		} else if(kind == 4) {
			output = (ulong)Lv * 5 * RankRate;
		} else if(kind == 5) {
			output = (ulong)Lv * 7 * RankRate;
		} else if(kind == 6) {
			output = (ulong)Lv * 9 * RankRate;
		} else if(kind == 7) {
			output = (ulong)Lv * 12 * RankRate;
		} else if(kind == 8) {
			output = (ulong)Lv * 15 * RankRate;
		} else if(kind == 9) {
			output = (ulong)Lv * 20 * RankRate;
		} else if(kind == 10) {
			output = (ulong)Lv * 30 * RankRate;
		} else if(kind == 11) {
			output = (ulong)Lv * 40 * RankRate;
		} else if(kind == 12) {
			output = (ulong)Lv * 50 * RankRate;
		} else if(kind == 13) {
			output = (ulong)Lv * 100 * RankRate;
		} else if(kind == 14) {
			output = (ulong)Lv * 150 * RankRate;
		} else if(kind == 15) {
			output = (ulong)Lv * 200 * RankRate;
		} else if(kind == 16) {
			output = (ulong)Lv * 300 * RankRate;
		} else if(kind == 17) {
			output = (ulong)Lv * 500 * RankRate;
		}

		// Bonus is in thousandths. Owning each item adds 200, 500 or 1000, and each extra copy
		// adds 2, 5 or 10 more.
		Bonus1 = TitleControll.g_info_itemNum[48+(kind*3)];
		Bonus2 = TitleControll.g_info_itemNum[49+(kind*3)];
		Bonus3 = TitleControll.g_info_itemNum[50+(kind*3)];

		if(Bonus1 > 0) {
			Bonus += (200);
		}
		if(Bonus2 > 0) {
			Bonus += (500);
		}
		if(Bonus3 > 0) {
			Bonus += (1000);
		}
		
		if(Bonus1 > 1) {
			Bonus += (2 * (Bonus1-1) );
		}
		if(Bonus2 > 1) {
			Bonus += (5 * (Bonus2-1) );
		}
		if(Bonus3 > 1) {
			Bonus += (10 * (Bonus3-1) );
		}

		// Multiplying before dividing keeps precision, and the division truncates. For example,
		// kind 2, Lv 10, rank 2 gives 10*3*2 = 60. With three copies of item 54, Bonus is
		// 1000+200+4 = 1204, and 60*1204/1000 = 72.
		output = (output * ((ulong)Bonus) ) / 1000;
		
		return output;
	}

	/// <summary>
	/// Sums the attack of all 18 kinds, then applies three scalings in order: a per-mille bonus
	/// from items 102 to 104, an optional skill percentage, and the kunsyoBns percentage. Each step
	/// truncates. Passing false for skill leaves out the skill bonus.
	/// </summary>
	public static ulong CalcTotalAttackValue(bool skill)
	{
		ulong output = 0;
		int Loop = 0;
		int Bonus = 1000;
		int Rate = 1000;

		for(Loop=0; Loop<18; Loop++)
		{
			output += CalcMonsterAttackValue(Loop, TitleControll.g_info_monsterLv[Loop], TitleControll.g_info_monsterRank[Loop]);
		}
		
		Bonus = 1000;
		int Bonus1 = TitleControll.g_info_itemNum[102];
		int Bonus2 = TitleControll.g_info_itemNum[103];
		int Bonus3 = TitleControll.g_info_itemNum[104];
		
		if(Bonus1 > 0) {
			Bonus += (100);
		}
		if(Bonus2 > 0) {
			Bonus += (200);
		}
		if(Bonus3 > 0) {
			Bonus += (500);
		}
		
		if(Bonus1 > 1) {
			// Items 102 to 104 add 100, 200 and 500 per mille when owned, plus 1, 2 and 5 for each
			// copy beyond the first.
			Bonus += (Bonus1 - 1);
		}
		if(Bonus2 > 1) {
			Bonus += (2 * (Bonus2-1) );
		}
		if(Bonus3 > 1) {
			Bonus += (5 * (Bonus3-1) );
		}
		
		output = (output * ((ulong)Bonus) ) / 1000;

		// とくぎによるボーナス
		if(skill && ((TitleControll.g_info_skillActive & (1<<2)) != 0)) {
			Rate = (100+TitleControll.g_info_skill3Lv*10);
			output = (output * ((ulong)Rate) ) / 100;
		}
		
		// 功章によるボーナス
		output = (output * ((ulong)(100+TitleControll.g_info_kunsyoBns) ) ) / 100;

		return output;
	}
	
	/// <summary>
	/// Mana cost of the next step for one kind. At level 0 it is the fixed revive cost "first".
	/// Otherwise it is (Lv+1) * band rate * power, where power equals the kind's attack multiplier.
	/// The band rate depends on the level range and on which group of four kinds the kind is in
	/// (0-3, 4-7, 8-11, 12-15, 16-17).
	/// </summary>
	ulong CalcMonsterNextValue(int kind, int Lv)
	{
		ulong output = 1;
		ulong power = 1;
		ulong first = 100;
		
		if(kind == 0) {
			power = 1;
			first = 100;
		} else if(kind == 1) {
			power = 2;
			first = 200;
		} else if(kind == 2) {
			power = 3;
			first = 300;
		} else if(kind == 3) {
			power = 4;
			first = 400;
		} else if(kind == 4) {
			power = 5;
			first = 1000000;
		} else if(kind == 5) {
			power = 7;
			first = 1400000;
		} else if(kind == 6) {
			power = 9;
			first = 1800000;
		} else if(kind == 7) {
			power = 12;
			first = 2400000;
		} else if(kind == 8) {
			power = 15;
			first = 30000000;
		} else if(kind == 9) {
			power = 20;
			first = 40000000;
		} else if(kind == 10) {
			power = 30;
			first = 60000000;
		} else if(kind == 11) {
			power = 40;
			first = 80000000;
		} else if(kind == 12) {
			power = 50;
			first = 1000000000;
		} else if(kind == 13) {
			power = 100;
			first = 2000000000;
		} else if(kind == 14) {
			power = 150;
			first = 3000000000;
		} else if(kind == 15) {
			power = 200;
			first = 4000000000;
		} else if(kind == 16) {
			power = 300;
			first = 60000000000;
		} else if(kind == 17) {
			power = 500;
			first = 100000000000;
		}
		
		// Within a band the cost grows linearly, and it jumps at band edges. For kind 0, Lv 10
		// costs 11*100 = 1100, but Lv 11 costs 12*200 = 2400. For kind 1, Lv 15 costs 16*200*2 =
		// 6400.
		if(kind < 4) {
			if(Lv == 0) {
				output = first;
			} else if (Lv <= 10) {
				output = ((ulong)Lv+1) * 100 * power;
			} else if (Lv <= 20) {
				output = ((ulong)Lv+1) * 200 * power;
			} else if (Lv <= 30) {
				output = ((ulong)Lv+1) * 500 * power;
			} else if (Lv <= 40) {
				output = ((ulong)Lv+1) * 1000 * power;
			} else if (Lv <= 50) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 80) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 100) {
				output = ((ulong)Lv+1) * 10000 * power;
			} else if (Lv <= 130) {
				output = ((ulong)Lv+1) * 15000 * power;
			} else if (Lv <= 150) {
				output = ((ulong)Lv+1) * 30000 * power;
			} else {
				output = ((ulong)Lv+1) * 50000 * power;
			}
		} else if (kind < 8) {
			if(Lv == 0) {
				output = first;
			} else if (Lv <= 10) {
				output = ((ulong)Lv+1) * 500 * power;
			} else if (Lv <= 20) {
				output = ((ulong)Lv+1) * 500 * power;
			} else if (Lv <= 30) {
				output = ((ulong)Lv+1) * 500 * power;
			} else if (Lv <= 40) {
				output = ((ulong)Lv+1) * 1000 * power;
			} else if (Lv <= 50) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 80) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 100) {
				output = ((ulong)Lv+1) * 10000 * power;
			} else if (Lv <= 130) {
				output = ((ulong)Lv+1) * 15000 * power;
			} else if (Lv <= 150) {
				output = ((ulong)Lv+1) * 30000 * power;
			} else {
				output = ((ulong)Lv+1) * 50000 * power;
			}
		} else if (kind < 12) {
			if(Lv == 0) {
				output = first;
			} else if (Lv <= 10) {
				output = ((ulong)Lv+1) * 1000 * power;
			} else if (Lv <= 20) {
				output = ((ulong)Lv+1) * 1000 * power;
			} else if (Lv <= 30) {
				output = ((ulong)Lv+1) * 1000 * power;
			} else if (Lv <= 40) {
				output = ((ulong)Lv+1) * 1000 * power;
			} else if (Lv <= 50) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 80) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 100) {
				output = ((ulong)Lv+1) * 10000 * power;
			} else if (Lv <= 130) {
				output = ((ulong)Lv+1) * 15000 * power;
			} else if (Lv <= 150) {
				output = ((ulong)Lv+1) * 30000 * power;
			} else {
				output = ((ulong)Lv+1) * 50000 * power;
			}
		} else if (kind < 16) {
			if(Lv == 0) {
				output = first;
			} else if (Lv <= 10) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 20) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 30) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 40) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 50) {
				output = ((ulong)Lv+1) * 2000 * power;
			} else if (Lv <= 80) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 100) {
				output = ((ulong)Lv+1) * 10000 * power;
			} else if (Lv <= 130) {
				output = ((ulong)Lv+1) * 15000 * power;
			} else if (Lv <= 150) {
				output = ((ulong)Lv+1) * 30000 * power;
			} else {
				output = ((ulong)Lv+1) * 50000 * power;
			}
		} else {
			if(Lv == 0) {
				output = first;
			} else if (Lv <= 10) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 20) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 30) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 40) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 50) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 80) {
				output = ((ulong)Lv+1) * 5000 * power;
			} else if (Lv <= 100) {
				output = ((ulong)Lv+1) * 10000 * power;
			} else if (Lv <= 130) {
				output = ((ulong)Lv+1) * 15000 * power;
			} else if (Lv <= 150) {
				output = ((ulong)Lv+1) * 30000 * power;
			} else {
				output = ((ulong)Lv+1) * 50000 * power;
			}
		}
		
		return output;
	}
	
	string GetMonsterDetail(int kind, int rank)
	{
		// Same index scheme as the name lookup. Rank 0 gives the placeholder, otherwise entry
		// kind*4 + rank-1 is used.
		string output = "？？？？？";
		
		if(rank==0) return output;
		
		output = arrayMonsterDetail[(kind*4)+rank-1];
		
		return output;
	}
	
	int CalcMonsterShinkaValue(int kind, int rank)
	{
		// Index kind*4 + rank. Every row is 50, 50, 100, 150, so ranks 0 and 1 both need level 50,
		// rank 2 needs 100 and rank 3 needs 150. Kind must be 0..17 and rank 0..3 to stay inside
		// the table.
		return arrayShinkaLevel[kind*4+rank];
	}
	
	/// <summary>
	/// Tests whether the material for taking kind from rank to rank+1 is held. It writes the
	/// requirement line to text and the held count to numText, and sets SozaiImage as a side
	/// effect. A rank outside 1 to 3 returns false with only the heading. A kind outside 0 to 17
	/// returns true with the no-material text. Item numbers and amounts must match the deductions
	/// in ButtonShinka.
	/// </summary>
	bool CheckIsShinka(int kind, int rank, ref string text, ref string numText)
	{
		bool output = false;
		
		// The three blank lines after the heading leave space above the material name, where
		// SozaiImage is drawn.
		text = "必要進化素材\n";
		text += "\n" + "\n" + "\n";
		
		if(kind==0) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[11] >= 1) {
					output = true;
				}
				text += "再生の素 ×1";
				numText = "【" + TitleControll.g_info_itemNum[11] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(11);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[18] >= 1) {
					output = true;
				}
				text += "リバイブリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[18] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(18);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[25] >= 1) {
					output = true;
				}
				text += "再生のオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[25] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(25);
			}
		} else if(kind==1) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[12] >= 1) {
					output = true;
				}
				text += "力の素 ×1";
				numText = "【" + TitleControll.g_info_itemNum[12] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(12);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[19] >= 1) {
					output = true;
				}
				text += "パワーリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[19] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(19);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[26] >= 1) {
					output = true;
				}
				text += "力のオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[26] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(26);
			}
		} else if(kind==2) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[13] >= 1) {
					output = true;
				}
				text += "闇の素 ×1";
				numText = "【" + TitleControll.g_info_itemNum[13] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(13);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[20] >= 1) {
					output = true;
				}
				text += "ダークリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[20] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(20);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[27] >= 1) {
					output = true;
				}
				text += "闇のオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[27] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(27);
			}
		} else if(kind==3) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[14] >= 1) {
					output = true;
				}
				text += "体力の素 ×1";
				numText = "【" + TitleControll.g_info_itemNum[14] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(14);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[21] >= 1) {
					output = true;
				}
				text += "スタミナリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[21] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(21);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[28] >= 1) {
					output = true;
				}
				text += "体力のオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[28] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(28);
			}
		} else if(kind==4) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[15] >= 1) {
					output = true;
				}
				text += "素早さの素 ×1";
				numText = "【" + TitleControll.g_info_itemNum[15] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(15);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[22] >= 1) {
					output = true;
				}
				text += "スピードリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[22] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(22);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[29] >= 1) {
					output = true;
				}
				text += "素早さのオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[29] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(29);
			}
		} else if(kind==5) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[32] >= 1) {
					output = true;
				}
				text += "魔界合金 ×1";
				numText = "【" + TitleControll.g_info_itemNum[32] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(32);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[33] >= 1) {
					output = true;
				}
				text += "デビルミスリル ×1";
				numText = "【" + TitleControll.g_info_itemNum[33] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(33);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[34] >= 1) {
					output = true;
				}
				text += "ドラゴンオリハルコン ×1";
				numText = "【" + TitleControll.g_info_itemNum[34] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(34);
			}
		} else if(kind==6) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[16] >= 1) {
					output = true;
				}
				text += "魔力の素 ×1";
				numText = "【" + TitleControll.g_info_itemNum[16] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(16);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[23] >= 1) {
					output = true;
				}
				text += "マジックリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[23] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(23);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[30] >= 1) {
					output = true;
				}
				text += "魔力のオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[30] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(30);
			}
		} else if(kind==7) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[35] >= 1) {
					output = true;
				}
				text += "エナジーカプセル ×1";
				numText = "【" + TitleControll.g_info_itemNum[35] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(35);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[38] >= 1) {
					output = true;
				}
				text += "エナジーリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[38] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(38);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[41] >= 1) {
					output = true;
				}
				text += "エナジーオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[41] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(41);
			}
		} else if(kind==8) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[37] >= 1) {
					output = true;
				}
				text += "ドラゴンカプセル ×1";
				numText = "【" + TitleControll.g_info_itemNum[37] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(37);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[40] >= 1) {
					output = true;
				}
				text += "ドラゴンリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[40] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(40);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[43] >= 1) {
					output = true;
				}
				text += "ドラゴンオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[43] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(43);
			}
		} else if(kind==9) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[36] >= 1) {
					output = true;
				}
				text += "デビルカプセル ×1";
				numText = "【" + TitleControll.g_info_itemNum[36] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(36);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[39] >= 1) {
					output = true;
				}
				text += "デビルリキッド ×1";
				numText = "【" + TitleControll.g_info_itemNum[39] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(39);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[42] >= 1) {
					output = true;
				}
				text += "デビルオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[42] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(42);
			}
		} else if(kind==10) {
			if(rank == 1) {
				// Kind 10 is the only kind checked against g_info_sozai1Cnt. It uses the
				// Sozai1Sprite loaded in Start instead of an item sprite.
				if(TitleControll.g_info_sozai1Cnt >= 10) {
					output = true;
				}
				text += "" + "魔力の実 ×10";
				numText = "【" + TitleControll.g_info_sozai1Cnt + "個所持】";
				SozaiImage.sprite = Sozai1Sprite;
			} else if(rank == 2) {
				if(TitleControll.g_info_sozai1Cnt >= 20) {
					output = true;
				}
				text += "" + "魔力の実 ×20";
				numText = "【" + TitleControll.g_info_sozai1Cnt + "個所持】";
				SozaiImage.sprite = Sozai1Sprite;
			} else if(rank == 3) {
				if(TitleControll.g_info_sozai1Cnt >= 30) {
					output = true;
				}
				text += "" + "魔力の実 ×30";
				numText = "【" + TitleControll.g_info_sozai1Cnt + "個所持】";
				SozaiImage.sprite = Sozai1Sprite;
			}
		} else if(kind==11) {
			if(rank == 1) {
				// From kind 11 on, most kinds reuse one item for every form and need 1, 2 and 3
				// copies for ranks 1, 2 and 3.
				if(TitleControll.g_info_itemNum[44] >= 1) {
					output = true;
				}
				text += "魔導エンジン ×1";
				numText = "【" + TitleControll.g_info_itemNum[44] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(44);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[44] >= 2) {
					output = true;
				}
				text += "魔導エンジン ×2";
				numText = "【" + TitleControll.g_info_itemNum[44] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(44);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[44] >= 3) {
					output = true;
				}
				text += "魔導エンジン ×3";
				numText = "【" + TitleControll.g_info_itemNum[44] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(44);
			}
		} else if(kind==12) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[45] >= 1) {
					output = true;
				}
				text += "秘密の巨人化薬 ×1";
				numText = "【" + TitleControll.g_info_itemNum[45] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(45);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[45] >= 2) {
					output = true;
				}
				text += "秘密の巨人化薬 ×2";
				numText = "【" + TitleControll.g_info_itemNum[45] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(45);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[45] >= 3) {
					output = true;
				}
				text += "秘密の巨人化薬 ×3";
				numText = "【" + TitleControll.g_info_itemNum[45] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(45);
			}
		} else if(kind==13) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[43] >= 1) {
					output = true;
				}
				text += "ドラゴンオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[43] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(43);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[43] >= 2) {
					output = true;
				}
				text += "ドラゴンオーブ ×2";
				numText = "【" + TitleControll.g_info_itemNum[43] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(43);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[43] >= 3) {
					output = true;
				}
				text += "ドラゴンオーブ ×3";
				numText = "【" + TitleControll.g_info_itemNum[43] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(43);
			}
		} else if(kind==14) {
			if(rank == 1) {
				// Kind 14 uses a different item per rank, and each needs three copies.
				if(TitleControll.g_info_itemNum[35] >= 3) {
					output = true;
				}
				text += "エナジーカプセル ×3";
				numText = "【" + TitleControll.g_info_itemNum[35] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(35);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[38] >= 3) {
					output = true;
				}
				text += "エナジーリキッド ×3";
				numText = "【" + TitleControll.g_info_itemNum[38] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(38);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[41] >= 3) {
					output = true;
				}
				text += "エナジーオーブ ×3";
				numText = "【" + TitleControll.g_info_itemNum[41] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(41);
			}
		} else if(kind==15) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[42] >= 1) {
					output = true;
				}
				text += "デビルオーブ ×1";
				numText = "【" + TitleControll.g_info_itemNum[42] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(42);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[42] >= 2) {
					output = true;
				}
				text += "デビルオーブ ×2";
				numText = "【" + TitleControll.g_info_itemNum[42] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(42);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[42] >= 3) {
					output = true;
				}
				text += "デビルオーブ ×3";
				numText = "【" + TitleControll.g_info_itemNum[42] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(42);
			}
		} else if(kind==16) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[46] >= 1) {
					output = true;
				}
				text += "禁断の果実 ×1";
				numText = "【" + TitleControll.g_info_itemNum[46] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(46);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[46] >= 2) {
					output = true;
				}
				text += "禁断の果実 ×2";
				numText = "【" + TitleControll.g_info_itemNum[46] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(46);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[46] >= 3) {
					output = true;
				}
				text += "禁断の果実 ×3";
				numText = "【" + TitleControll.g_info_itemNum[46] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(46);
			}
		} else if(kind==17) {
			if(rank == 1) {
				if(TitleControll.g_info_itemNum[47] >= 1) {
					output = true;
				}
				text += "神化の秘宝 ×1";
				numText = "【" + TitleControll.g_info_itemNum[47] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(47);
			} else if(rank == 2) {
				if(TitleControll.g_info_itemNum[47] >= 2) {
					output = true;
				}
				text += "神化の秘宝 ×2";
				numText = "【" + TitleControll.g_info_itemNum[47] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(47);
			} else if(rank == 3) {
				if(TitleControll.g_info_itemNum[47] >= 3) {
					output = true;
				}
				text += "神化の秘宝 ×3";
				numText = "【" + TitleControll.g_info_itemNum[47] + "個所持】";
				SozaiImage.sprite = ItemObject.GetItemSprite(47);
			}
		} else {
			// Only reached for kind values outside 0 to 17. This replaces the heading entirely and
			// returns true without setting numText or SozaiImage.
			output = true;
			text = "必要進化素材なし";
		}

		return output;
	}
	
	/*==============*/
	/* 各種データー   */
	/*==============*/
	static string[] arrayMonsterName = {"プヨモン", "プヨホーン", "プヨドラゴン", "マッチョプヨモン",
										 "魔犬", "ゾウこん棒", "クロコアックス", "レーザーライオン", 
										 "がいこつ兵", "がいこつ戦士", "不死身の鎧", "不死身の伝説の鎧", 
										 "クマタロウ", "クマタロウゾンビ", "クマタロウデビル", "メタルクマタロウ",
										 "いっかくキメラ", "カッパデーモン", "テングリフォン", "スフィングリフォン",
										 "魔界剣士", "魔炎剣士", "死の剣士", "魔竜剣士",
										 "ベビーデビル", "ヤングデビル", "おやじデビル", "いってつデビル", 
										 "エイリモン", "エイリモン2", "エイリモン3", "エイリモン4", 
										 "ヤングドラゴン", "ドラゴン", "ツインドラゴン", "オロチ", 
										 "魔界魔導師", "氷の魔導師", "時の魔導師", "死の魔導師", 
										 "キモー", "キモーイ", "キモモーイ", "キモモモーイ",
										 "マシンキャット", "マシンタイガー", "マシンザウルス", "マシンキリン",
										 "おかしな巨人", "かたい巨人", "毛深い巨人", "天を突く巨人", 
										 "サンダードラゴン", "ハリケーンドラゴン", "ハルマゲドラゴン", "バハムート", 
										 "リリス", "グレモリー", "シトリー", "パイモン", 
										 "アース", "デザイア", "ストーム", "デストロイ", 
										 "ネフティス", "カーリー", "ヘル", "ぺルセポネ",
										 "マドー", "デスターク", "ダークカオス", "ルシオス"};
	
	/// <summary>
	/// One text per slot, in the same order as the name table and the sprite files. Entry kind*4 +
	/// rank-1 describes that form.
	/// </summary>
	static string[] arrayMonsterDetail = {"「プヨモン」\nプヨプヨした魔界の最弱モンスター\nレベルは上がりやすい",
										 "「プヨホーン」\n角が生えて少し強くなったプヨモン\nプヨプヨなのでさされてもあまり痛くない",
										 "「プヨドラゴン」\nドラゴン型に進化したプヨモン\n残念ながら炎ははけない",
										 "「マッチョプヨモン」\n飛躍的にパワーアップしムキムキになったプヨモン",
										 "「魔犬」\n魔界の野良犬\nするどい爪と牙で人間を攻撃する",
										 "「ゾウこん棒」\nこん棒を装備したゾウ型モンスター\nゾウのパワーで殴られるとかなり痛い",
										 "「クロコアックス」\n装備した斧とかみつきで攻撃するワニ型モンスター",
										 "「レーザーライオン」\n近代兵器を装備したライオン型モンスター",
										 "「がいこつ兵」\n倒しても何度もよみがえる魔界の兵士",
										 "「がいこつ戦士」\n装備が強化されたがいこつ兵\n相変わらず倒しても何度もよみがえってくる",
										 "「不死身の鎧」\n鎧で全身をおおわれたがいこつ兵\nがいこつ部分が隠れて人間からはさまよう鎧として恐れられる",
										 "「不死身の伝説の鎧」\n伝説の鎧を装備した最強のがいこつ兵\n苦労して倒しても相変わらずよみがえってくる",
										 "「クマタロウ」\nかわいい姿で人間を油断させる魔界のクマ",
										 "「クマタロウゾンビ」\n人間に倒されたが魔界の魔術でよみがえりパワーアップしたクマタロウ",
										 "「クマタロウデビル」\n悪魔の力を手にいれたクマタロウ",
										 "「メタルクマタロウ」\nメタル化され最高の防御力を手にいれたクマタロウ",
										 "「いっかくキメラ」\nユニコーンの角を持つ鳥型モンスター\n空から人間たちを攻撃する",
										 "「カッパデーモン」\nカッパとガーゴイルの合成モンスター\nカッパの怪力を持つが雨の日は更にパワーアップする",
										 "「テングリフォン」\nテングとグリフォンの合成モンスター\n風の力を操り空から攻撃する",
										 "「スフィングリフォン」\n謎の古代魔法を操るスフィンクスとグリフォンの合成モンスター",
										 "「魔界剣士」\n魔界の装備を使いこなす女剣士",
										 "「魔炎剣士」\n魔界の装備で炎を操る女剣士",
										 "「死の剣士」\n魔界の呪われた装備を操る女剣士",
										 "「魔竜剣士」\n魔界の装備でドラゴンと一体化した女剣士",
										 "「ベビーデビル」\n悪魔の子供\n子供ながら強力な魔力を操る",
										 "「ヤングデビル」\n悪魔の若者\n魔力も体力もみなぎっている",
										 "「おやじデビル」\n成長した悪魔\n強力な魔力を維持したまま豊富な経験値で様々な魔法を自在に操る",
										 "「いってつデビル」\n年老いた悪魔\n体力は落ちたが魔力は熟成され最大まで上がっている",
	 									 "「エイリモン」\n宇宙からの物質で突然変異した宇宙人型のモンスター",
										 "「エイリモン2」\n変身してパワーアップした宇宙人型のモンスター",
										 "「エイリモン3」\n凶暴な姿に変身した宇宙人型のモンスター",
										 "「エイリモン4」\nパワーが凝縮され小さくなった宇宙人型モンスターの最終形態",
										 "「ヤングドラゴン」\n魔界の若いドラゴン\n硬い皮膚でどんな攻撃もはね返す",
										 "「ドラゴン」\n成長したドラゴン\n強力なパワーで人間たちをふみつぶす",
										 "「ツインドラゴン」\n頭が2つに成長したドラゴン\n攻撃力も2倍になっている",
										 "「オロチ」\n頭がたくさんあるドラゴン\nすべての頭が強力な攻撃力を持つ",
										 "「魔界魔導師」\n魔界の魔法を操る魔導師",
										 "「氷の魔導師」\n魔界の凍結魔法ですべてを凍らせる魔導師",
										 "「時の魔導師」\n時空魔法を操る魔界の魔導師",
										 "「死の魔導師」\n死の魔法を操る魔導師",
										 "「キモー」\n魔界の病原菌をまき散らす危険生物",
										 "「キモーイ」\n魔界の伝染病をまき散らす危険生物",
										 "「キモモーイ」\n魔界の殺人ウィルスをまき散らす危険生物",
										 "「キモモモーイ」\n魔界のすべての病原菌を体内に宿した超危険生物",
										 "「マシンキャット」\n魔界の強化金属で機械化されたネコ型モンスター",
										 "「マシンタイガー」\n魔界の強化金属で機械化されたトラ型モンスター",
										 "「マシンザウルス」\n魔界の強化金属で機械化された恐竜型モンスター",
										 "「マシンキリン」\n魔界の強化金属で機械化された幻獣型モンスター",
										 "「おかしな巨人」\n予測不能の行動をする巨人\n大きいうえ動きが読めないので手がつけられない",
										 "「かたい巨人」\nかたい表皮でおおわれた防御力の高い巨人",	
										 "「毛深い巨人」\n獣なみの俊敏性と大きな体をあわせ持つ巨人",
										 "「天を突く巨人」\n見上げるほどの超大型の巨人\nひとふみで町を壊滅させる",
										 "「サンダードラゴン」\n天候を操り雷を呼ぶドラゴン",
										 "「ハリケーンドラゴン」\n天候を操り嵐を呼び起こすドラゴン",
										 "「ハルマゲドラゴン」\n終末戦争なみの災害を呼び起こすドラゴン",
										 "「バハムート」\nドラゴンたちの王",
										 "「リリス」\n夜を司る女悪魔\n魔力で人間の男を惑わせる",
										 "「グレモリー」\n愛情を自在に操る女悪魔\n男兵士はとりことなり操られてしまう",
										 "「シトリー」\n人間を自由に操る事ができる女悪魔\n男性、女性に関係なく意志の弱い兵士は操られてしまう",
										 "「パイモン」\n女悪魔たちを従える地獄の女王",
										 "「アース」\n大地を司る大悪魔\nその巨体はひと踏みで大地震をひき起こす",
										 "「デザイア」\n欲望を司る大悪魔\n人間の欲望を吸収して魔力を上げる",
										 "「ストーム」\n風を司る大悪魔\n風のはやさと嵐の威力で攻撃する",
										 "「デストロイ」\nすべてを破壊するために生まれた、破壊を司る大悪魔",
										 "「ネフティス」\n葬祭を司る女神\n戦死兵が増えるほど魔力は強大になっていく",
										 "「カーリー」\n血と殺りくを好む戦いの女神",
										 "「ヘル」\n死者の国を支配する女神",
										 "「ぺルセポネ」\n生と死を操る冥界の女王",
										 "「マドー」\n人間の憎しみから生まれた魔神\n強大な魔力で人間たちを苦しめる",
										 "「デスターク」\n禁断の秘術によりいびつに進化した魔神\n強力な再生力で手足がちぎれたぐらいではすぐ元に戻る",
										 "「ダークカオス」\n魔界の闇と混沌から生まれた魔神\n倒されたモンスターの魂をくらいより魔力を高めていく",
										 "「ルシオス」\nかっては最強の守護天使のひとりであったが人間への失望で闇に落ちた堕天使\n天使と悪魔の力をあわせもつ最強の魔神"};

	/// <summary>
	/// Minimum level per slot, read as kind*4 + rank. An entry holds the level a kind must reach at
	/// that rank before it can evolve to the next form. Values for rank 0 are only read when
	/// listing the required level for form 0.
	/// </summary>
	static int[] arrayShinkaLevel = {50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150, 
										50, 50, 100, 150};
										
}
