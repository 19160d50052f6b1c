/*
 * Runs the game's dialogue and cutscene panel as a two-level state machine: StoryStep picks a
 * scene and TalkStep picks the line within it. The entry methods (StoryOpeningSet, Story*Set,
 * Tutorial*Set, Play*Set) set StoryStep, reset TalkStep, show the scene's first line and move
 * TalkPanel on screen. After that, ButtonNext shows one more line per press, and at the end of a
 * scene it hands over to ButtonSkip. ButtonSkip either jumps ahead inside the opening or closes
 * the scene; closing can advance the static progress on TitleControll, pick background music, or
 * chain into another scene. Every frame, Update types the current line one character at a time and
 * plays the timed effect that TimerEvent selects while StoryTimer is positive. Objects are hidden
 * throughout by moving them to (5000,5000) and shown by moving them back on screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no scene data beyond the fields below; what is shown depends only on StoryStep, TalkStep
/// and the two timers, so any caller that sets these without the matching sprite, text and panel
/// positions leaves the panel showing stale content.
/// </summary>
public class TalkControll : MonoBehaviour {
	/// <summary>
	/// Used for voice lines (SndCvPlay, SndCvStop), background music, switching between the six
	/// game screens, reading the selected screen through getSelectGamen, and setButtonFlag, which
	/// both ButtonNext and ButtonSkip call on every press.
	/// </summary>
	public GameControll gcObject;
    /// <summary>
    /// Called for DispListGamen in the middle of the monster tutorial, and for DspUpdate(1) and
    /// DispGunGamen when the opening closes or PlayMamonoSet runs.
    /// </summary>
    public MamonoControll mcObject;
    /// <summary>
    /// ShinkoStart is called only on the first close of a country's start scene, right after
    /// TitleControll.g_info_castleHp has been set for that country.
    /// </summary>
    public ShinkoControll shinkoObject;
	/// <summary>
	/// Start takes this object's Image as TalkImage and its child Text as TalkText. Every scene
	/// shows the panel by moving it to (0,0) and hides it by moving it to (5000,5000).
	/// </summary>
	public GameObject TalkPanel;
	public GameObject EndingPanel;
	public GameObject EndingText;
	public GameObject EndingBackImage;
	public GameObject EndingTitleButton;
	public GameObject EndingShareButton;
	/// <summary>
	/// Moved per scene so the text box sits clear of whatever the current screen highlights; the y
	/// values used are -300, -380, -430, -700, 20 and 220, and (5000,5000) during the credits.
	/// </summary>
	public GameObject TalkPosPanel;
	/// <summary>
	/// The three portrait slots: Left gets the Maou sprites, Right the Tsukaima sprites, and Center
	/// the other characters, including the fade-in driven by TimerEvent 4.
	/// </summary>
	public Image LeftImage;
	public Image RightImage;
	public Image CenterImage;
	/// <summary>
	/// Hand1Image and Hand2Image are blinked at HandPos by TimerEvent 1 and 2 respectively;
	/// ButtonNext, ButtonSkip and each entry method hide both, so a pointer never carries over to
	/// the next line.
	/// </summary>
	public Image Hand1Image;
	public Image Hand2Image;
	/// <summary>
	/// Shown at (0,-860) from the opening's menu line onward. ButtonNext does not hide it, so it
	/// stays up until ButtonSkip or an entry method moves it away.
	/// </summary>
	public Image MenuImage;
	/// <summary>
	/// Unlike the other overlays this is a GameObject, not an Image; only TimerEvent 5 shows it, at
	/// (480,910).
	/// </summary>
	public GameObject SetteiImage;
	/// <summary>
	/// Placed at (0,0) once the credit scroll passes 98 on StoryTimer, and hidden again by
	/// StoryEnding2Set before the credits start.
	/// </summary>
	public Image FinImage;
	/// <summary>
	/// Oshioki1Image to Oshioki5Image are flown across the screen by TimerEvent 6 to 10, one per
	/// defeated ruler, then hidden again.
	/// </summary>
	public Image Oshioki1Image;
	public Image Oshioki2Image;
	public Image Oshioki3Image;
	public Image Oshioki4Image;
	public Image Oshioki5Image;

	/// <summary>
	/// Full text of the current line. Update reveals it a prefix at a time; an empty string turns
	/// typing off even while TextTimer is running.
	/// </summary>
	private string TextStr = "";
	/// <summary>
	/// Set in Start; only its colour alpha is changed later: 1.0 for the black opening, 0.5 for
	/// later scenes, 0.0 during the credits.
	/// </summary>
	private Image TalkImage;
	private Text TalkText;
	/// <summary>
	/// Scene selector, 0 meaning none. 1 is the opening, 2 to 7 the per-screen tutorials, 8 the end
	/// of the opening talk, 9 a one-line prompt, 10 to 19 the start and end scenes of the five
	/// countries, 20 to 24 the punishment-complete scenes, 25 the ending talk, 26 the credits, 27
	/// to 31 single-line hints, and 32 a redirect to tutorial 2.
	/// </summary>
	private int StoryStep = 0;
	/// <summary>
	/// Each ButtonNext branch checks TalkStep, increments it and then shows its line, so after a
	/// press TalkStep is one past the branch that just ran. The scene's first line comes from the
	/// entry method while TalkStep is still 0.
	/// </summary>
	private int TalkStep = 0;
	/// <summary>
	/// Any value above 0 makes Update run the effect chosen by TimerEvent. Effects are started at
	/// 1.0, so their thresholds count from 1; for example, the hand blink first appears at 1.5,
	/// half a second after the start.
	/// </summary>
	private float StoryTimer = 0f;
	/// <summary>
	/// Typing clock. At 1.0 no characters show; each further 0.05 reveals one more. Values below
	/// 1.0, such as the 0 set by ButtonNext and ButtonSkip, stop typing.
	/// </summary>
	private float TextTimer = 0f;
	/// <summary>
	/// 0 no effect, 1 blink Hand1, 2 blink Hand2, 3 ending delay then closing message, 4 fade in
	/// CenterImage, 5 blink SetteiImage, 6 to 10 fly the matching Oshioki image, 11 scroll the
	/// credits. It is never cleared when an effect ends; setting StoryTimer to 0 is what stops the
	/// effect.
	/// </summary>
	private short TimerEvent = 0;
	/// <summary>
	/// Target for the blinking hand; a caller must set it together with TimerEvent 1 or 2,
	/// otherwise the hand blinks at the previous position.
	/// </summary>
	private Vector2 HandPos;
	/// <summary>
	/// Replay mode flag. 0 for normal play. Play*Set sets 1 just before calling ButtonSkip, which
	/// raises it to 2 and then runs its normal branch. While it is 2, the next ButtonSkip closes
	/// whatever scene is active, restores music and resets it to 0. StoryOpeningSet sets 2
	/// directly.
	/// </summary>
	private int SetStep = 0;
	/// <summary>
	/// Set only by Start for a new game; the first Update plays the opening voice once and clears
	/// it. Unity runs Start on every scene object that is active at load before the first Update,
	/// so the call comes after the other objects have started.
	/// </summary>
	private short SrfFlag = 0;

	/// <summary>
	/// Assigned to a portrait slot to empty it; every scene change resets all three slots from here
	/// or from a character sprite.
	/// </summary>
	private Sprite BlankSprite;
	/// <summary>
	/// The numbered sprites of one character are different expressions; they are all loaded once in
	/// Start, and later code only picks among them.
	/// </summary>
	private Sprite 	MaouTalk1Sprite;
	private Sprite 	MaouTalk2Sprite;
	private Sprite 	MaouTalk3Sprite;
	private Sprite 	MaouTalk4Sprite;
	private Sprite 	MaouTalk5Sprite;
	private Sprite 	MaouTalk6Sprite;
	private Sprite 	MaouTalk7Sprite;
	private Sprite 	TsukaimaTalk1Sprite;
	private Sprite 	TsukaimaTalk2Sprite;
	private Sprite 	TsukaimaTalk3Sprite;
	private Sprite 	TsukaimaTalk4Sprite;
	private Sprite 	ButoukaTalk1Sprite;
	private Sprite 	ButoukaTalk2Sprite;
	private Sprite 	ButoukaTalk3Sprite;
	private Sprite 	ButoukaTalk4Sprite;
	private Sprite 	ButoukaTalk5Sprite;
	private Sprite 	ButoukaTalk6Sprite;
	private Sprite 	ButoukaTalk7Sprite;
	private Sprite 	ButoukaTalk8Sprite;
	private Sprite 	KenshiTalk1Sprite;
	private Sprite 	KenshiTalk2Sprite;
	private Sprite 	KenshiTalk3Sprite;
	private Sprite 	KenshiTalk4Sprite;
	private Sprite 	KenshiTalk5Sprite;
	private Sprite 	KenshiTalk6Sprite;
	private Sprite 	KenshiTalk7Sprite;
	private Sprite 	KenshiTalk8Sprite;
	private Sprite 	KenjyaTalk1Sprite;
	private Sprite 	KenjyaTalk2Sprite;
	private Sprite 	KenjyaTalk3Sprite;
	private Sprite 	KenjyaTalk4Sprite;
	private Sprite 	KenjyaTalk5Sprite;
	private Sprite 	KenjyaTalk6Sprite;
	private Sprite 	KenjyaTalk7Sprite;
	private Sprite 	KenjyaTalk8Sprite;
	private Sprite 	YusyaTalk1Sprite;
	private Sprite 	YusyaTalk2Sprite;
	private Sprite 	YusyaTalk3Sprite;
	private Sprite 	YusyaTalk4Sprite;
	private Sprite 	YusyaTalk5Sprite;
	private Sprite 	YusyaTalk6Sprite;
	private Sprite 	YusyaTalk7Sprite;
	private Sprite 	YusyaTalk8Sprite;
	private Sprite 	HimeTalk1Sprite;
	private Sprite 	HimeTalk2Sprite;
	private Sprite 	HimeTalk3Sprite;
	private Sprite 	HimeTalk4Sprite;
	private Sprite 	HimeTalk5Sprite;
	private Sprite 	HimeTalk6Sprite;
	private Sprite 	HimeTalk7Sprite;
	private Sprite 	HimeTalk8Sprite;


	/// <summary>
	/// Hides the ending and punishment overlays, caches the panel's Image and Text, loads every
	/// sprite and then either opens the story (new game) or hides the talk panel.
	/// </summary>
	void Start() {
		// Moving these far off screen keeps them out of view; the code never deactivates any of
		// them.
		EndingPanel.transform.localPosition = new Vector2(5000,5000);
		EndingText.transform.localPosition = new Vector2(5000,5000);
		EndingBackImage.transform.localPosition = new Vector2(5000,5000);
		EndingTitleButton.transform.localPosition = new Vector2(5000,5000);
		EndingShareButton.transform.localPosition = new Vector2(5000,5000);
		Oshioki1Image.transform.localPosition = new Vector2(5000,5000);
		Oshioki2Image.transform.localPosition = new Vector2(5000,5000);
		Oshioki3Image.transform.localPosition = new Vector2(5000,5000);
		Oshioki4Image.transform.localPosition = new Vector2(5000,5000);
		Oshioki5Image.transform.localPosition = new Vector2(5000,5000);
		// GetComponentInChildren also checks TalkPanel itself before its children, so the first
		// Text component found in that search becomes TalkText.
		TalkImage = TalkPanel.GetComponent<Image>();
		TalkText = TalkPanel.GetComponentInChildren<Text>();

		// Resources.Load returns null when no sprite exists at a path, which would leave that slot
		// showing no sprite when assigned.
		BlankSprite 		= Resources.Load<Sprite>("Image/common/blank");

		MaouTalk1Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk1");
		MaouTalk2Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk2");
		MaouTalk3Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk3");
		MaouTalk4Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk4");
		MaouTalk5Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk5");
		MaouTalk6Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk6");
		MaouTalk7Sprite		= Resources.Load<Sprite>("Image/talk/maou01-talk7");
		TsukaimaTalk1Sprite	= Resources.Load<Sprite>("Image/talk/tsukaima-talk1");
		TsukaimaTalk2Sprite	= Resources.Load<Sprite>("Image/talk/tsukaima-talk2");
		TsukaimaTalk3Sprite	= Resources.Load<Sprite>("Image/talk/tsukaima-talk3");
		TsukaimaTalk4Sprite	= Resources.Load<Sprite>("Image/talk/tsukaima-talk4");
		ButoukaTalk1Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka01");
		ButoukaTalk2Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka02");
		ButoukaTalk3Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka03");
		ButoukaTalk4Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka04");
		ButoukaTalk5Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka05");
		ButoukaTalk6Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka06");
		ButoukaTalk7Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka07");
		ButoukaTalk8Sprite	= Resources.Load<Sprite>("Image/talk/talk-butouka08");
		KenshiTalk1Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi01");
		KenshiTalk2Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi02");
		KenshiTalk3Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi03");
		KenshiTalk4Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi04");
		KenshiTalk5Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi05");
		KenshiTalk6Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi06");
		KenshiTalk7Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi07");
		KenshiTalk8Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenshi08");
		KenjyaTalk1Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya01");
		KenjyaTalk2Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya02");
		KenjyaTalk3Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya03");
		KenjyaTalk4Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya04");
		KenjyaTalk5Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya05");
		KenjyaTalk6Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya06");
		KenjyaTalk7Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya07");
		KenjyaTalk8Sprite	= Resources.Load<Sprite>("Image/talk/talk-kenjya08");
		YusyaTalk1Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya01");
		YusyaTalk2Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya02");
		YusyaTalk3Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya03");
		YusyaTalk4Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya04");
		YusyaTalk5Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya05");
		YusyaTalk6Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya06");
		YusyaTalk7Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya07");
		YusyaTalk8Sprite	= Resources.Load<Sprite>("Image/talk/talk-yusya08");
		HimeTalk1Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime01");
		HimeTalk2Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime02");
		HimeTalk3Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime03");
		HimeTalk4Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime04");
		HimeTalk5Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime05");
		HimeTalk6Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime06");
		HimeTalk7Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime07");
		HimeTalk8Sprite	= Resources.Load<Sprite>("Image/talk/talk-hime08");

		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = BlankSprite;

		// Stage 0 means no progress, so Start plays the opening itself. It sets the same state as
		// StoryOpeningSet but leaves SetStep at 0, so skipping here jumps to the menu line instead
		// of closing the scene.
		if( TitleControll.g_info_gameStage == 0 ){ 
			StoryStep = 1;
			TalkStep = 0;
			// Hands, menu and settings overlays are hidden up front because the opening's black
			// panel must show only text at first.
			Hand1Image.transform.localPosition = new Vector2(5000,5000);
			Hand2Image.transform.localPosition = new Vector2(5000,5000);
			MenuImage.transform.localPosition = new Vector2(5000,5000);
			SetteiImage.transform.localPosition = new Vector2(5000,5000);
			TextStr = "魔王様..";
			// Starting at exactly 1.0 makes Update begin typing from zero characters on the next
			// frame.
			TextTimer = 1.0f;
			// The voice for this first line is deferred to Update through this flag, whereas
			// StoryOpeningSet calls SndCvPlay directly.
			SrfFlag = 1;
			// Alpha 1.0 makes the panel solid black, so the first lines play before any screen is
			// visible; the tutorial branches later drop it to 0.5.
			TalkImage.color = new Color(0,0,0,1.0f);
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, -300.0f);
			TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		}
		else{ 
			// Returning players start with the panel off screen; some later call to an entry
			// method is what brings it back.
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
		}
	}

	void Update() {
		// Runs before the timers so the opening voice starts on the same frame the first
		// characters begin to type.
		if (SrfFlag == 1) {
			gcObject.SndCvPlay("t001");
			SrfFlag = 0;
		}
		// Effects share one clock; every starter sets StoryTimer to 1.0, and ButtonNext and
		// ButtonSkip set it to 0, which stops the running effect on the next frame.
		if (StoryTimer > 0.0f) {
			// Hand blink, with time counted from 1.0: hidden until 1.5, shown 1.5 to 2.0, hidden
			// 2.0 to 2.5, shown 2.5 to 3.0, hidden 3.0 to 3.5, shown 3.5 to 4.0. Past 4.0 the hand
			// is hidden and the clock goes back to 1.0, so the pattern repeats every three seconds
			// until the next press.
			if ( TimerEvent == 1 || TimerEvent == 2 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				if ( StoryTimer > 4.0f ) {
					if ( TimerEvent == 1 ) {
						Hand1Image.transform.localPosition = new Vector2(5000,5000);
					}
					else{
						Hand2Image.transform.localPosition = new Vector2(5000,5000);
					}
					// Resetting to 1.0 rather than 0 keeps the StoryTimer > 0 guard true, so the
					// blink loops instead of stopping.
					StoryTimer = 1.0f;
				}else if ( StoryTimer > 3.5f ) {
					if ( TimerEvent == 1 ) {
						Hand1Image.transform.localPosition = HandPos;
						}
					else{
						Hand2Image.transform.localPosition = HandPos;
					}
				}else if ( StoryTimer > 3.0f ) {
					if ( TimerEvent == 1 ) {
						Hand1Image.transform.localPosition = new Vector2(5000,5000);
					}
					else{
						Hand2Image.transform.localPosition = new Vector2(5000,5000);
					}
				}else if ( StoryTimer > 2.5f ) {
					if ( TimerEvent == 1 ) {
						Hand1Image.transform.localPosition = HandPos;
					}
					else{
						Hand2Image.transform.localPosition = HandPos;
					}
				}else if ( StoryTimer > 2.0f ) {
					if ( TimerEvent == 1 ) {
						Hand1Image.transform.localPosition = new Vector2(5000,5000);
					}
					else{
						Hand2Image.transform.localPosition = new Vector2(5000,5000);
					}
				}else if ( StoryTimer > 1.5f ) {
					if ( TimerEvent == 1 ) {
						Hand1Image.transform.localPosition = HandPos;
					}
					else{
						Hand2Image.transform.localPosition = HandPos;
					}
				}
			}
			else if ( TimerEvent == 3 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				if ( StoryTimer > 3.5f ) {
					StoryTimer = 0.0f;
					TimerEvent = 0;
					LeftImage.sprite = BlankSprite;
					RightImage.sprite = TsukaimaTalk2Sprite;
					CenterImage.sprite = BlankSprite;
					TextStr = "プレイヤーの皆様へ\n天界侵攻の軍資金として広告のクリック、レビュー評価、シェアをお願いいたします";
					TextTimer = 1.0f;
					gcObject.SndCvPlay("t116");
					TalkImage.color = new Color(0,0,0,0.5f);
					// y = -700 puts this message lower than any other scene's text box.
					TalkPosPanel.transform.localPosition = new Vector2(0.0f, -700.0f);
					TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
				}
			}
			else if ( TimerEvent == 4 ) {
				if ( StoryTimer < 2.0f ) {
					CenterImage.color = new Color(1,1,1,(StoryTimer-1.0f));
					StoryTimer = StoryTimer + Time.deltaTime;
				}else{
					CenterImage.color = new Color(1,1,1,1.0f);
				}
			}else if ( TimerEvent == 5 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				if ( StoryTimer > 2.0f ) {
					SetteiImage.transform.localPosition = new Vector2(5000,5000);
					StoryTimer = 1.0f;
				}else if ( StoryTimer > 1.5f ) {
					SetteiImage.transform.localPosition = new Vector2(480,910);
				}
			}
			else if ( TimerEvent == 6 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				Oshioki1Image.transform.localPosition = new Vector2((StoryTimer-1.0f)*220.0f,-(StoryTimer-1.0f)*800.0f);
				if ( StoryTimer >= 2.0f ) {
					StoryTimer = 0.0f;
					Oshioki1Image.transform.localPosition = new Vector2(5000,5000);
				}
			}
			else if ( TimerEvent == 7 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				Oshioki2Image.transform.localPosition = new Vector2((StoryTimer-1.0f)*220.0f,-(StoryTimer-1.0f)*800.0f);
				if ( StoryTimer >= 2.0f ) {
					StoryTimer = 0.0f;
					Oshioki2Image.transform.localPosition = new Vector2(5000,5000);
				}
			}
			else if ( TimerEvent == 8 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				Oshioki3Image.transform.localPosition = new Vector2((StoryTimer-1.0f)*220.0f,-(StoryTimer-1.0f)*800.0f);
				if ( StoryTimer >= 2.0f ) {
					StoryTimer = 0.0f;
					Oshioki3Image.transform.localPosition = new Vector2(5000,5000);
				}
			}
			else if ( TimerEvent == 9 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				Oshioki4Image.transform.localPosition = new Vector2((StoryTimer-1.0f)*220.0f,-(StoryTimer-1.0f)*800.0f);
				if ( StoryTimer >= 2.0f ) {
					StoryTimer = 0.0f;
					Oshioki4Image.transform.localPosition = new Vector2(5000,5000);
				}
			}
			else if ( TimerEvent == 10 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				Oshioki5Image.transform.localPosition = new Vector2((StoryTimer-1.0f)*220.0f,-(StoryTimer-1.0f)*800.0f);
				if ( StoryTimer >= 2.0f ) {
					StoryTimer = 0.0f;
					Oshioki5Image.transform.localPosition = new Vector2(5000,5000);
				}
			}
			else if ( TimerEvent == 11 ) {
				StoryTimer = StoryTimer + Time.deltaTime;
				EndingText.transform.localPosition = new Vector2(0.0f,-3000.0f+StoryTimer*60.0f);
				// Once past 98, about 97 seconds after the scroll begins, the end image and the
				// two ending buttons are shown and the talk panel is hidden. This block then runs
				// again every frame with the same positions.
				if(StoryTimer > 98.0f ){
					FinImage.transform.localPosition = new Vector2(0,0);
					EndingBackImage.transform.localPosition = new Vector2(5000,5000);
					EndingTitleButton.transform.localPosition = new Vector2(-250,-800);
					EndingShareButton.transform.localPosition = new Vector2(250,-800);
					TalkPanel.transform.localPosition = new Vector2(5000,5000);
				}
			}
		}
		// Typing runs only while TextTimer is at least 1.0 and a line is set; ButtonNext and
		// ButtonSkip drop it to 0 before deciding on the next line, so a branch that sets no new
		// text leaves typing off.
		if ( TextTimer >= 1.0f && TextStr != "") {					//表示するテキストの指定がある場合
			// The count of visible characters is floor((TextTimer-1)/0.05), 20 per second. For a
			// 30-character line at TextTimer 1.6, 12 characters show; from TextTimer 2.5 onward
			// the count reaches 30 and the full string is assigned instead.
			if ( TextStr.Length > (int)((TextTimer-1.0f)/0.05f) ) {
				TalkText.text = TextStr.Substring(0,(int)((TextTimer-1.0f)/0.05f));		//１文字ずつ表示
			}else{
				TalkText.text = TextStr;
			}
			// The clock keeps rising after the line is complete; nothing here stops it, so the
			// full text is simply reassigned each frame.
			TextTimer = TextTimer + Time.deltaTime;
		}
	}

	/// <summary>
	/// Called for each press that should show the next line. It first clears the hands, settings
	/// blink, fade alpha, effect clock and text, then runs the branch for the current StoryStep and
	/// TalkStep. A TalkStep with no matching branch changes only that cleared state.
	/// </summary>
	public void ButtonNext(){
		TextTimer = 0.0f;
		StoryTimer = 0.0f;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		SetteiImage.transform.localPosition = new Vector2(5000,5000);
		// Restores full opacity in case the press interrupted a TimerEvent 4 fade partway through.
		CenterImage.color = new Color(1,1,1,1.0f);
		gcObject.setButtonFlag();
		// The visible text is cleared here, and typing then restarts from the first character when
		// a branch sets TextTimer back to 1.0.
		TalkText.text = "";

		// Opening story: 48 lines after the one shown on entry. Pressing at TalkStep 48 calls
		// ButtonSkip, which, because TalkStep is at least 36, closes the opening.
		if( StoryStep == 1){					// オープニングストーリー
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔王様...";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t002");
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "ん..ううん..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou01");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				TextStr = "魔王様\nお目覚めになりましたか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t003");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "お前は？";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou02");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様にお仕えしておりました使い魔でございます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t004");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "あの使い魔か？\nずいぶんちっちゃくなったのう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou03");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk3Sprite;
				TextStr = "魔王様が勇者に敗れ\n魔力が失われてしまいましたので..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t005");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "そうか\nわしは負けたのか..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou04");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "そうゆう魔王様もずいぶんとお姿が変わられたようですが";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t006");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk5Sprite;
				TextStr = "なんだと！";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou05");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "ずいぶん弱そうな姿になってしまったなぁ..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou06");
			}else if ( TalkStep == 11 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "勇者に敗れ10年間封印されていましたので..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t007");
			}else if ( TalkStep == 12 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk3Sprite;
				TextStr = "あれだけいた魔王軍も壊滅状態でございます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t008");
			}else if ( TalkStep == 13 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "とほほ..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou07");
			}else if ( TalkStep == 14 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk3Sprite;
				TextStr = "にっくき勇者たちめ\n魔王軍がいなくともわしが直接倒してくれよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou08");
			}else if ( TalkStep == 15 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "残念ながら弱体化した魔王様の魔力はプヨモンレベルにまで低下しております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td001");
			}else if ( TalkStep == 16 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk3Sprite;
				TextStr = "地上に侵攻しても返り討ちにあうだけでしょう..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t010");
			}else if ( TalkStep == 17 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk3Sprite;
				TextStr = "ぐぬぬ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou09");
			}else if ( TalkStep == 18 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "もはや打つ手なし\nおとなしく魔界で隠居するしかないか..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou10");
			}else if ( TalkStep == 19 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様お忘れですか\n魔力は失われましたが、魔王様には画面をタップするだけで魔力を獲得するという最大の特技が残されております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t011");
			}else if ( TalkStep == 20 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk5Sprite;
				TextStr = "なんと！";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou11");
			}else if ( TalkStep == 21 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "そんな地味な特技忘れておったわ\n今さら役に立つのかのぉ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou12");
			}else if ( TalkStep == 22 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "こうなった今、地道に魔力を獲得してレベルアップしていくほかありません";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t012");
			}else if ( TalkStep == 23 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "灼熱の火炎で一気に地上を焼き払いたいが..\nこうなったら地道にやっていくしかあるまい";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou13");
			}else if ( TalkStep == 24 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "使い魔よ\n参謀として世界征服までの道を補佐するのだ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou14");
			}else if ( TalkStep == 25 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "おまかせください\nようやくやる気になられましたか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t013");
			}else if ( TalkStep == 26 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\n地上世界は今、かっての勇者パーティ達によって統治されております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t014");
			}else if ( TalkStep == 27 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = ButoukaTalk1Sprite;
				TextStr = "武闘家リンが治める\n農業国フォレストランド";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t015");
				// TalkSteps 27 to 31 each put one ruler on CenterImage and start the fade-in by
				// setting StoryTimer to 1.0 with TimerEvent 4.
				StoryTimer = 1.0f;
				TimerEvent = 4;
			}else if ( TalkStep == 28 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenshiTalk1Sprite;
				TextStr = "剣士カインが治める\n工業国ソードニア";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t016");
				StoryTimer = 1.0f;
				TimerEvent = 4;
			}else if ( TalkStep == 29 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenjyaTalk1Sprite;
				TextStr = "賢者レナが治める\n魔法国エルシオン";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t017");
				StoryTimer = 1.0f;
				TimerEvent = 4;
			}else if ( TalkStep == 30 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = YusyaTalk2Sprite;
				TextStr = "勇者エリクが治める\n商業国グランポート";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t018");
				StoryTimer = 1.0f;
				TimerEvent = 4;
			}else if ( TalkStep == 31 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = HimeTalk1Sprite;
				TextStr = "そしてソフィア姫が治める\n軍事国ヴィクトリア";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t019");
				StoryTimer = 1.0f;
				TimerEvent = 4;
			}else if ( TalkStep == 32 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "この５つの国を侵略することが世界征服には欠かせません";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t020");
				// StoryTimer is already 0 from the top of ButtonNext; clearing TimerEvent as well
				// drops the fade selector before the dialogue returns to the side portraits.
				StoryTimer = 0.0f;
				TimerEvent = 0;
			}else if ( TalkStep == 33 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "なるほど\nそのような情勢になっておるのか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou15");
			}else if ( TalkStep == 34 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk3Sprite;
				TextStr = "わしが眠っておる間に地上世界は繁栄しておるようだのう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou16");
			}else if ( TalkStep == 35 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "世界征服のためには何からやっていけばよいのだ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou17");
			}else if ( TalkStep == 36 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\nゲーム画面の下に6つのメニューがございます";
				// MenuImage appears here and stays for TalkSteps 37 to 43, since ButtonNext never
				// hides it.
				MenuImage.transform.localPosition = new Vector2(0,-860);
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t021");
			}else if ( TalkStep == 37 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "これらのメニューを使い地上世界の侵攻を進めていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t022");
			}else if ( TalkStep == 38 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王画面タップで魔力をためて";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td002");
				// TalkSteps 38 to 43 walk Hand2 along the six bottom menu buttons at y=-720, with
				// x going -450, -270, -90, 90, 270, 450. The tutorial chain in ButtonSkip uses the
				// same x values when it points at each menu.
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-450,-720);
			}else if ( TalkStep == 39 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔物画面でモンスターを復活させ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td003");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-270,-720);
			}else if ( TalkStep == 40 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "侵攻画面で敵国の侵略状況を確認します";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td004");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-90,-720);
			}else if ( TalkStep == 41 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔物画面でモンスターレベルを上げることができますが侵攻が思うように進まないときには研究所画面で進化素材を作成してモンスターパワーを更に上げることも可能です";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td005");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(90,-720);
			}else if ( TalkStep == 42 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "おしおき画面では捕えた敵キャラをおしおきすることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td006");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(270,-720);
			}else if ( TalkStep == 43 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "ショップ画面ではいろんな役立つアイテムを購入できますのでおためしください\n中には無料で使用できるものもありますので世界征服のために有効利用してくださいね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td007");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(450,-720);
			}else if ( TalkStep == 44 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "遊技方法が分からない場合は、画面右上の設定メニューを開いて「遊び方」ボタンを押してもらえますといつでも解説しますのでおたずねください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td008");
				StoryTimer = 1.0f;
				// TimerEvent 5 blinks the settings overlay at (480,910) while the line about the
				// settings menu types out.
				TimerEvent = 5;
			}else if ( TalkStep == 45 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔物を復活させますと自動的に敵国への侵攻を開始しますが、まずは兵力の弱いフォレストランドから攻めるのが得策かと思われます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t075");
			}else if ( TalkStep == 46 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "なるほど\n使い魔よ相変わらず頼りになるやつよのぉ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou18");
			}else if ( TalkStep == 47 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガハハ\n勇者どもよ待っておれ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou19");
			}else if ( TalkStep == 48 ){
				// ButtonSkip at TalkStep 48 takes its closing path: it returns to the Maou screen
				// and, on a first run, sets stage 1.
				ButtonSkip();
			}
		}
		else if( StoryStep == 2){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "この画面でタップすると魔力が獲得されていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t025");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				// TimerEvent 2 uses Hand2Image; some lines below use TimerEvent 1, which blinks
				// Hand1Image at HandPos instead.
				HandPos = new Vector2(0,500);
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "獲得した魔力値はここに表示されていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t026");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(-200,800);
			}
			else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "獲得した魔力は魔王様のレベルアップや魔王軍の強化に使用できますので、どんどん魔力獲得していってください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t028");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				TextStr = "必要な魔力がたまると魔王様のレベルを上げることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t029");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(320,-160);
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔王様のレベルが上がりますと世界征服を有利に進めるスキルを覚えていきますので、覚えた際には積極的に使用してみてください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t030");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(-150,-380);
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				TextStr = "またスキルは後ほど説明しますジュエルを使用して強化していくこともできます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t031");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(300,-300);
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "以上が魔王画面の概要となります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t032");
			}else if ( TalkStep == 7 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 3){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "この画面では魔王軍の復活と強化を行うことができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t034");
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔王軍の復活ですが魔王軍タブをタップしてください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t035");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(-300,600);
			}
			else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "封印された魔物がリストアップされていますので必要魔力がたまると復活させることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t036");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(300,670);
			}
			else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				TextStr = "復活後は魔力を使用してモンスターレベルをアップさせることもできます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t037");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "更に魔物の進化ですが魔物リストタブをタップしてください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t038");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(250,600);
			}
			else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				// The only mcObject call made in the middle of a scene; it happens as this line is
				// shown, before the evolution lines that follow.
				mcObject.DispListGamen();
				TextStr = "進化素材を使用してモンスターを進化させることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t039");
			}
			else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				TextStr = "進化素材については後ほど研究所画面で説明します";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t040");
			}
			else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				TextStr = "復活した魔物達は地上世界を攻撃して攻撃力分の魔力が自動的に獲得されていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t041");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(-30,680);
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				TextStr = "表示されている攻撃力分の魔力はゲームを閉じている間も獲得されていきますので魔王軍をどんどん強化していってくださいね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t042");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				TextStr = "ただしあまり長い間魔王様が見にこないと地上攻撃をさぼってしまうようです\n1日1回程度は様子を見に来てあげてくださいね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t043");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "以上が魔物画面の概要となります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t044");
			}else if ( TalkStep == 11 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 4){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "この画面では敵国の侵略状況を見ることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t046");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-150,-620);
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "モンスターの攻撃で敵城にダメージを与えていき、また与えたダメージと同数の魔力も獲得できます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td012");
			}
			else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "画面タップで加勢したり、敵が宝箱を落とすこともあるので侵略度合を見ながら魔王軍に加勢してあげてくださいね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t048");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				TextStr = "宝箱からは魔力やジュエル、レアアイテムなどをゲットできるので宝箱がドロップしたらタップしてどんどん獲得していってください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t049");
			}
			else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "獲得したジュエルはここに表示されていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t050");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(170,780);
			}
			else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				TextStr = "獲得したアイテムはアイテムメニューを開いて確認できます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t051");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(360,800);
			}
			else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "以上が侵攻画面の概要となります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t052");
			}else if ( TalkStep == 7 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 5){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "この画面ではモンスター進化に必要な進化素材を作ることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t054");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(330,-370);
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "進化素材作成に必要なアイテムは侵攻画面の宝箱から獲得するか研究施設で作成できます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t055");
			}
			else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "各研究施設の使用には条件を満たす必要があるのでタップして確認してみてください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t056");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(-380,290);
			}
			else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				TextStr = "研究施設で作成した基本素材はここに表示されていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t057");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(-400,700);
			}
			else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "作成した進化素材はアイテムメニューを開いて確認できます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t058");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(360,800);
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "以上が研究所画面の概要となります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t059");
			}else if ( TalkStep == 6 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 6){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "この画面では捕えた敵キャラをおしおきして屈服させることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t061");
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "侵略した国の敵キャラがリストアップされていくので選択しておしおきしてください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t062");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-400,-500);
			}
			else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "画面タップで魔力を注入して正義の心を悪にそめていくのです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t063");
				StoryTimer = 1.0f;
				TimerEvent = 1;
				HandPos = new Vector2(0,200);
			}
			else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				TextStr = "おしおきを続けるとキャラのおしおきレベルが上がっていきます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t064");
			}
			else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "すべてのキャラのおしおきレベルをMAXにして屈服させたときが魔王様の完全勝利の日となるでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t065");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "以上がおしおき画面の概要となります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t066");
			}else if ( TalkStep == 6 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 7){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "この画面ではジュエルを有効なアイテムと交換することができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t068");
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "いろんな役に立つアイテムがあるので確認してみてくださいね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t069");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-420,-400);
			}
			else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "中には無料で魔力やジュエルがもらえるものもあるのでどんどん有効活用してください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t070");
			}
			else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				TextStr = "パンドラの箱を開けるとランダムでアイテムを獲得できます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t071");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-360,400);
			}
			else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "無料でできるものとジュエルを使用するものがあるのでレアアイテム獲得にチャレンジしてみてくださいね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t072");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "以上がショップ画面の概要となります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t073");
			}else if ( TalkStep == 6 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 8){				// オープニングストーリー
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "ようするに画面をタップして魔力をためて、魔物を復活させていけばよいのだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou21");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "簡単にいえばそうゆうことになりますが..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t074");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔物を復活させますと自動的に敵国への侵攻を開始しますが、まずは兵力の弱いフォレストランドから攻めるのが得策かと思われます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t075");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "そうか\n戦略はおまえにまかせよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou22");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "魔王軍よ\n敵国への侵攻を開始するのだ\nガハハハハ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou23");
			}else if ( TalkStep == 5 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 9){				// チュートリアル
			ButtonSkip();
		}
		else if( StoryStep == 10){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = ButoukaTalk1Sprite;
				TextStr = "あきらかに城を目指してくる動き";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka02");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = ButoukaTalk5Sprite;
				TextStr = "まさか\n魔王軍が復活したの！？";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka03");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = ButoukaTalk3Sprite;
				TextStr = "そんなひ弱な軍団で城を攻め落とせると思っているのかしら";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka04");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = ButoukaTalk2Sprite;
				TextStr = "返り討ちにしてあげるわ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka05");
			}else if ( TalkStep == 4 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 11){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = ButoukaTalk4Sprite;
				TextStr = "まさか城が落とされるなんて..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka07");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = ButoukaTalk6Sprite;
				TextStr = "油断したわ\n魔王軍復活を勇者たちに知らせないと";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka08");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔王様\n魔王軍がフォレストランドの侵略に成功したようです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t077");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "よくやった\n使い魔よ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou24");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "この調子で次の国も侵略するのだ\nワハハハハ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou25");
			}else if ( TalkStep == 5 ){
				// No TextStr is set, and TextTimer is already 0 from the top of ButtonNext, so the
				// panel stays wordless while the Oshioki1Image flight runs for one second.
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				TalkText.text = "";
				TimerEvent = 6;
				StoryTimer = 1.0f;
				gcObject.SndCvPlay("butoka16-2");
			}else if ( TalkStep == 6 ){
				// ButtonNext has zeroed StoryTimer, so a press during the flight would freeze the
				// image mid-path; hiding it explicitly covers that case.
				Oshioki1Image.transform.localPosition = new Vector2(5000,5000);
				TalkStep = TalkStep + 1;
				gcObject.DispOshiokiGamen();
				// y = -430 is the text box height used on the punishment screen, matching
				// ButtonSkip's StoryStep 5 branch.
				TalkPosPanel.transform.localPosition = new Vector2(0.0f, -430.0f);
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\n捕えた武闘家リンのおしおきが可能となりました";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t078");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = ButoukaTalk4Sprite;
				TextStr = "は..はなせ\nどうするつもりだ！";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka09");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "拘束には腕力を封じる魔力をほどこしてあります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t079");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "腕力バカの小娘に脱出は不可能でしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t080");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = ButoukaTalk4Sprite;
				TextStr = "ち..ちからが入らない..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("butoka10");
			}else if ( TalkStep == 11 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				LeftImage.sprite = BlankSprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "この画面では捕えた敵キャラをおしおきして屈服させることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t061");
			}else if ( TalkStep == 12 ){
				TalkStep = TalkStep + 1;
				TextStr = "画面タップで魔力を注入して正義の心を悪にそめていくのです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t063");
			}else if ( TalkStep == 13 ){
				TalkStep = TalkStep + 1;
				TextStr = "おしおきを続けるとキャラのおしおきレベルが上がり従順になっていきますのでどんどん画面をタップしてください";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td016");
			}else if ( TalkStep == 14 ){
				TalkStep = TalkStep + 1;
				TextStr = "すべてのキャラのおしおきレベルをMAXにして屈服させたときが魔王様の完全勝利の日となるでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t065");
			}else if ( TalkStep == 15 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "そうか\nたっぷりとかわいがってやるとしよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou26");
			}else if ( TalkStep == 16 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 17 ){
				ButtonSkip();
			}

		}
		else if( StoryStep == 12){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "それほど大きい国ではございませんが、武器の生産が多くカイン直属の騎士団が少しやっかいです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t084");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "ふむ\nさっきの小娘よりは少し歯ごたえがありそうだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou29");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenshiTalk1Sprite;
				TextStr = "魔王軍め\nこの国にもあらわれたか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi01");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenshiTalk5Sprite;
				TextStr = "フォレストランドが落とされるとは..\n少しは力が戻っているようだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi02");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenshiTalk2Sprite;
				TextStr = "完全に力が戻る前に、我が騎士団が返り討ちにしてくれよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi03");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "騎士団など飛行モンスターの空中攻撃でかいめつさせるのだ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou30");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 7 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 13){
			// This first line changes no sprite, so CenterImage keeps the sprite StoryEnd2Set
			// placed there.
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔王軍ごときに敗れるとは..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi05");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenshiTalk6Sprite;
				TextStr = "平和で腕がなまったかな\n一生の不覚";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi06");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔王様\n魔王軍がソードニアの侵略に成功したようです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t085");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "平和ボケしている剣士など相手にならぬわ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou31");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "使い魔よ次はどこの国だ？\nガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou32");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				TalkText.text = "";
				TimerEvent = 7;
				StoryTimer = 1.0f;
				gcObject.SndCvPlay("kenshi14-2");
			}else if ( TalkStep == 6 ){
				Oshioki2Image.transform.localPosition = new Vector2(5000,5000);
				TalkStep = TalkStep + 1;
				gcObject.DispOshiokiGamen();
				TalkPosPanel.transform.localPosition = new Vector2(0.0f, -430.0f);
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\n捕えた剣士カインのおしおきが可能となりました";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t086");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenshiTalk4Sprite;
				TextStr = "魔王軍に捕まるなど一生の恥\nさっさところすがいい";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi07");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "剣を奪い、腕力も封じていますので逃げることはできません";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t087");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "おしおきで完全に屈服させましょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t088");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenshiTalk3Sprite;
				TextStr = "魔王軍に調教されるほどやわではないわ！";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenshi08");
			}else if ( TalkStep == 11 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "これはなかなかおしおきしがいがあるというもの";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou33");
			}else if ( TalkStep == 12 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 13 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 14){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔法兵が多く、城も防御魔法で守られております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t091");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "なるほど\nパワーモンスターだけでは苦戦しそうだのう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou34");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenjyaTalk5Sprite;
				TextStr = "魔王軍がこの城にも本格的に攻めてきたようですわね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya01");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenjyaTalk1Sprite;
				TextStr = "力自慢のモンスター達だけで強固な魔法防御をくずせますかしら";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya02");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenjyaTalk2Sprite;
				TextStr = "せっかく復活したところ悪いですが、わが国の魔法兵によってほうむって差し上げますわ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya03");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔力もだいぶ戻ってきたことだ\n悪魔族、魔界魔導師たちの出番のようだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou35");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "地上のひ弱な魔法など、魔界の暗黒魔法で打ち破ってくれよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou36");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 8 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 15){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = KenjyaTalk6Sprite;
				TextStr = "魔界の魔法とモンスターのパワーが合わさるとここまで強力なんて..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya05");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "魔法力だけでは防ぎきれませんわ..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya06");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔王様\n魔王軍がエルシオンの侵略に成功したようです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t092");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "よくやった\n使い魔よ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou24");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "地上世界征服にまた一歩近づいたようだのう\nワハハハハ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou37");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				TalkText.text = "";
				TimerEvent = 8;
				StoryTimer = 1.0f;
				gcObject.SndCvPlay("kenjya14-2");
			}else if ( TalkStep == 6 ){
				Oshioki3Image.transform.localPosition = new Vector2(5000,5000);
				TalkStep = TalkStep + 1;
				gcObject.DispOshiokiGamen();
				TalkPosPanel.transform.localPosition = new Vector2(0.0f, -430.0f);
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\n捕えた賢者レナのおしおきが可能となりました";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t093");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenjyaTalk3Sprite;
				TextStr = "は..はなして\nどうするつもりですの";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya07");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔力を封じる鎖で拘束してあります";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t094");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "ひ弱な魔法使いには脱出不可能でしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t095");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenjyaTalk4Sprite;
				TextStr = "ま..魔法がまったく使えないわ..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("kenjya08");
			}else if ( TalkStep == 11 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "たっぷりとおしおきして魔力をしぼりとってくれよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou38");
			}else if ( TalkStep == 12 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 13 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 16){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "いろいろな人種が集まる人口の多い国ですので兵の数も多く、勇者直属の騎士団が最もやっかいでございます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t098");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "いよいよわしを封印した勇者との対決か\n魔力復活を試すにはちょうどよい";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou39");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = YusyaTalk5Sprite;
				TextStr = "魔王はわたしが完全に封印したはず\nまさかここまでの魔力が戻っているとは";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya01");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = YusyaTalk3Sprite;
				TextStr = "兵力の弱い国から侵略していくとは相変わらずひれつな戦略";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya02");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = YusyaTalk2Sprite;
				TextStr = "再びわたしの剣によって地獄の底に封印してくれよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya03");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔力の完全復活も近い\n自慢のドラゴン族、大悪魔族でふみつぶしてやろう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou40");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "今回はやっかいな仲間たちは先に倒してある\n勇者ひとりでどこまで耐えきれるかな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou41");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 8 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 17){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = YusyaTalk6Sprite;
				TextStr = "もはや魔王の力は全盛期に近い..\nわたしひとりでは防ぎきれぬか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya05");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "それぞれの国を守るために戦力が分散されたことがあだとなったようだ..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya06");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔王様\n魔王軍がグランポートの侵略に成功したようです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t099");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "よくやった\n使い魔よ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou24");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "地上世界征服まであと少しだのう\nワハハハハ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou42");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				TalkText.text = "";
				TimerEvent = 9;
				StoryTimer = 1.0f;
				gcObject.SndCvPlay("yusya14-2");
			}else if ( TalkStep == 6 ){
				Oshioki4Image.transform.localPosition = new Vector2(5000,5000);
				TalkStep = TalkStep + 1;
				gcObject.DispOshiokiGamen();
				TalkPosPanel.transform.localPosition = new Vector2(0.0f, -430.0f);
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\n捕えた勇者エリクのおしおきが可能となりました";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t100");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = YusyaTalk3Sprite;
				TextStr = "魔王\n仲間たちをどうしたのだ！";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya07");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "勇者には腕力を封じる拘束と魔力を封じる鎖を併用しております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t101");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "いかに勇者といえど無力化されますでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t102");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = YusyaTalk4Sprite;
				TextStr = "ち..ちからが出ないし魔法も使えない..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("yusya08");
			}else if ( TalkStep == 11 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "勇者は油断ならぬ\n念入りにおしおきしてやるのだ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou43");
			}else if ( TalkStep == 12 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 13 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 18){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "地上最強の軍事国家であり魔物が苦手とする聖なる装備やアイテムも多く保有しております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t106");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "ソフィア姫は昔配下のドラゴンが幽閉しておったからわしの事もそうとう毛嫌いしておったなぁ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou44");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk4Sprite;
				TextStr = "この国はさすがのわしでも一筋なわではいきそうにないのう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou45");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = HimeTalk5Sprite;
				TextStr = "あら魔王さん\nしょうこりもなく復活して勇者を倒したそうですわね";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime01");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = HimeTalk1Sprite;
				TextStr = "あなたが眠っている間に世界の軍事技術や装備の研究も発展しておりますのよ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime02");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = HimeTalk2Sprite;
				TextStr = "勇者に変わってこのわたしが魔王軍などけちらしてあげましょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime03");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "こちらも全力で向かう必要がありそうだのう\n魔界最強の魔神たちを召喚するとしよう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou46");
			}else if ( TalkStep == 7 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "わが最強の魔神軍の力を思いしるがよい";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou47");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 9 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 19){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = HimeTalk4Sprite;
				TextStr = "魔王の力がここまで強大とは..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime05");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				CenterImage.sprite = HimeTalk6Sprite;
				TextStr = "もはや地上に魔王軍に対抗するすべは残されておりませんわ..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime06");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔王様\n魔王軍がヴィクトリアの侵略に成功したようです";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t107");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "よくやった\n使い魔よ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou24");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "これで地上の主要国はすべてわが手に落ちたわけだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou48");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				TalkText.text = "";
				TimerEvent = 10;
				StoryTimer = 1.0f;
				gcObject.SndCvPlay("hime14");
			}else if ( TalkStep == 7 ){
				Oshioki5Image.transform.localPosition = new Vector2(5000,5000);
				TalkStep = TalkStep + 1;
				gcObject.DispOshiokiGamen();
				TalkPosPanel.transform.localPosition = new Vector2(0.0f, -430.0f);
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = TsukaimaTalk1Sprite;
				TextStr = "魔王様\n捕えたソフィア姫のおしおきが可能となりました";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t108");
			}else if ( TalkStep == 8 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = BlankSprite;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = HimeTalk3Sprite;
				TextStr = "魔王\n汚い手でわたしにふれるな！";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime07");
			}else if ( TalkStep == 9 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔界樹の養分として力を吸い取らせております";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t109");
			}else if ( TalkStep == 10 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				TextStr = "そのうち抵抗する気もなくなりおとなしくなるでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t110");
			}else if ( TalkStep == 11 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = HimeTalk6Sprite;
				TextStr = "ち..ちからが吸い取られて動けない..";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("hime08");
			}else if ( TalkStep == 12 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "地上の指導者的立場である姫を屈服させれば残された残党軍も抵抗する気をなくすであろう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou49");
			}else if ( TalkStep == 13 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 14 ){
				ButtonSkip();
			}

		}
		else if( StoryStep == 20){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = ButoukaTalk8Sprite;
				TextStr = "...";
				// This "..." line has no SndCvPlay, so it types out silently.
				TextTimer = 1.0f;
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "これで2度と魔王様にさからう気はおこさないでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t082");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "ふむ\nこれでまた世界征服に一歩近づいたわけだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou28");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 4 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 21){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenshiTalk8Sprite;
				TextStr = "...";
				TextTimer = 1.0f;
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "これで2度と魔王様にさからう気はおこさないでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t082");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "ふむ\nこれでまた世界征服に一歩近づいたわけだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou28");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 4 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 22){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = KenjyaTalk8Sprite;
				TextStr = "...";
				TextTimer = 1.0f;
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "これで2度と魔王様にさからう気はおこさないでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t082");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "ふむ\nこれでまた世界征服に一歩近づいたわけだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou28");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 4 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 23){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = YusyaTalk8Sprite;
				TextStr = "...";
				TextTimer = 1.0f;
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "これで2度と魔王様にさからう気はおこさないでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t082");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "ふむ\nこれでまた世界征服に一歩近づいたわけだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou28");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 4 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 24){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = BlankSprite;
				CenterImage.sprite = HimeTalk8Sprite;
				TextStr = "...";
				TextTimer = 1.0f;
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk4Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "これで2度と魔王様にさからう気はおこさないでしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t082");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk6Sprite;
				TextStr = "ふむ\nこれでまた世界征服に一歩近づいたわけだな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou28");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk7Sprite;
				TextStr = "ガッハッハッハッ";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou27");
			}else if ( TalkStep == 4 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 25){
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "これでもはや地上世界に魔王様をおびやかすものはおりません";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t113");
			}else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "抵抗を続ける残党軍もモンスター軍団にまかせておけば時間の問題でしょう";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t114");
			}else if ( TalkStep == 2 ){
				TalkStep = TalkStep + 1;
				RightImage.sprite = TsukaimaTalk2Sprite;
				TextStr = "世界征服おめでとうございます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t115");
			}else if ( TalkStep == 3 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk1Sprite;
				TextStr = "使い魔よ\nごくろうであった";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou50");
			}else if ( TalkStep == 4 ){
				TalkStep = TalkStep + 1;
				TextStr = "ついにわが念願の地上支配が成されたのであるな";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou51");
			}else if ( TalkStep == 5 ){
				TalkStep = TalkStep + 1;
				TextStr = "しばらくは魔界の温泉にでもつかり疲れをいやすがよい";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou52");
			}else if ( TalkStep == 6 ){
				TalkStep = TalkStep + 1;
				LeftImage.sprite = MaouTalk2Sprite;
				TextStr = "次は天界でも攻めるとするか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("maou53");
			}else if ( TalkStep == 7 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 26){
			StoryTimer = 1.0f;
			TimerEvent = 11;
			TalkImage.color = new Color(0,0,0,0.0f);
			TalkPosPanel.transform.localPosition = new Vector2(5000.0f, 5000.0f);
			EndingBackImage.transform.localPosition = new Vector2(0,0);
			gcObject.SndBgmPlay("song_dorbenex_sekaiga_bokurani_yurerumade");
		}
		else if( StoryStep == 27){				// チュートリアル
			ButtonSkip();
		}
		else if( StoryStep == 28){				// チュートリアル
			ButtonSkip();
		}
		else if( StoryStep == 29){				// チュートリアル
			ButtonSkip();
		}
		else if( StoryStep == 30){				// チュートリアル
			if ( TalkStep == 0 ){
				TalkStep = TalkStep + 1;
				TextStr = "ジュエルは戦場の宝箱で獲得するか";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td014");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(-90,-720);
			}
			else if ( TalkStep == 1 ){
				TalkStep = TalkStep + 1;
				TextStr = "ショップの無料広告、ガチャ、購入でも手に入れることができます";
				TextTimer = 1.0f;
				gcObject.SndCvPlay("td015");
				StoryTimer = 1.0f;
				TimerEvent = 2;
				HandPos = new Vector2(450,-720);
			}else if ( TalkStep == 2 ){
				ButtonSkip();
			}
		}
		else if( StoryStep == 31){				// チュートリアル
			ButtonSkip();
		}
	}

	/// <summary>
	/// Serves both as the skip button and as the end of every scene in ButtonNext. It clears the
	/// same overlays as ButtonNext and also hides MenuImage and stops the playing voice, then
	/// either jumps ahead, closes the scene or chains to the next one.
	/// </summary>
	public void ButtonSkip(){
		TextTimer = 0.0f;
		StoryTimer = 0.0f;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		SetteiImage.transform.localPosition = new Vector2(5000,5000);
		CenterImage.color = new Color(1,1,1,1.0f);
		gcObject.SndCvStop();
		gcObject.setButtonFlag();
		TalkText.text = "";
		// With SetStep 1, as left by Play*Set, this only raises the flag to 2 and falls through to
		// the normal branch, which loads the requested tutorial. With SetStep 2 the scene ends
		// here without touching progress.
		if ( SetStep == 1 ){
			SetStep = SetStep + 1;
		}else if ( SetStep == 2 ){
			// Restores music for the screen the player is on: getSelectGamen values 1 to 6 each
			// select a track, and for screen 3 the track also depends on the stage (10, 8, or
			// anything else). Other values start no music. The same selection appears in branches
			// 10 to 19.
			if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
			// Returning here skips every StoryStep branch below, so a replayed tutorial or opening
			// never changes the stage or chains.
			SetStep = 0;
			StoryStep = 0;
			TalkStep = 0;
			StoryTimer = 0f;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			return;
		}

		// Skipping the opening before TalkStep 36 jumps to the menu line, the same text ButtonNext
		// shows at TalkStep 36, and sets TalkStep to 37 so the next press continues with the menu
		// walkthrough. For example, skipping at TalkStep 10 lands on the menu line, while skipping
		// at TalkStep 40 closes the opening.
		if ( StoryStep == 1 ){										// オープニングストーリー
			if(TalkStep < 36){
				TalkStep = 37;
				LeftImage.sprite = MaouTalk1Sprite;
				RightImage.sprite = TsukaimaTalk1Sprite;
				CenterImage.sprite = BlankSprite;
				TextStr = "魔王様\nゲーム画面の下に6つのメニューがございます";
				MenuImage.transform.localPosition = new Vector2(0,-860);
				TextTimer = 1.0f;
				gcObject.SndCvPlay("t021");
			}else{
				// Closing the opening returns to the Maou screen and the monster screen's army
				// view; only a first run (stage below 1) starts the music and records stage 1.
				mcObject.DspUpdate(1);
				StoryStep = 0;
				TalkStep = 0;
				gcObject.DispMaouGamen();
				mcObject.DispGunGamen();
				TalkPanel.transform.localPosition = new Vector2(5000,5000);
				StoryTimer = 0f;
				if( TitleControll.g_info_gameStage < 1 ) {
					gcObject.SndBgmPlay("yamiyo");
					TitleControll.g_info_gameStage = 1;
				}
			}

		}else if ( StoryStep == 2 ){									// チュートリアル
			StoryStep = StoryStep + 1;
			TalkStep = 0;
			gcObject.DispMamonoGamen();
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, -300.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = BlankSprite;
			RightImage.sprite = TsukaimaTalk1Sprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "このメニューをタップすると魔物画面が表示されます";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("t033");
			StoryTimer = 1.0f;
			TimerEvent = 2;
			HandPos = new Vector2(-270,-720);
		}else if ( StoryStep == 3 ){									// チュートリアル
			StoryStep = StoryStep + 1;
			TalkStep = 0;
			gcObject.DispShinkoGamen();
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = BlankSprite;
			RightImage.sprite = TsukaimaTalk1Sprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "このメニューをタップすると侵攻画面が表示されます";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("t045");
			StoryTimer = 1.0f;
			TimerEvent = 2;
			HandPos = new Vector2(-90,-720);
		}else if ( StoryStep == 4 ){									// チュートリアル
			StoryStep = StoryStep + 1;
			TalkStep = 0;
			gcObject.DispKenkyuGamen();
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, 20.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = BlankSprite;
			RightImage.sprite = TsukaimaTalk1Sprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "このメニューをタップすると研究所画面が表示されます";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("t053");
			StoryTimer = 1.0f;
			TimerEvent = 2;
			HandPos = new Vector2(90,-720);
		}else if ( StoryStep == 5 ){									// チュートリアル
			StoryStep = StoryStep + 1;
			TalkStep = 0;
			gcObject.DispOshiokiGamen();
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, -430.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = BlankSprite;
			RightImage.sprite = TsukaimaTalk1Sprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "このメニューをタップするとおしおき画面が表示されます";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("t060");
			StoryTimer = 1.0f;
			TimerEvent = 2;
			HandPos = new Vector2(270,-720);
		}else if ( StoryStep == 6 ){									// チュートリアル
			StoryStep = StoryStep + 1;
			TalkStep = 0;
			gcObject.DispShopGamen();
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, 20.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = BlankSprite;
			RightImage.sprite = TsukaimaTalk1Sprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "このメニューをタップするとショップ画面が表示されます";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("t067");
			StoryTimer = 1.0f;
			TimerEvent = 2;
			HandPos = new Vector2(450,-720);
		}else if ( StoryStep == 7 ){									// チュートリアル
			StoryStep = StoryStep + 1;
			TalkStep = 0;
			gcObject.DispMaouGamen();
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, 220.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = MaouTalk1Sprite;
			RightImage.sprite = BlankSprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "使い魔よ\n説明ごくろうであった";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("maou20");
		}else if ( StoryStep == 8 ){									// オープニングストーリー
			mcObject.DspUpdate(1);
			StoryStep = 0;
			TalkStep = 0;
			gcObject.DispMaouGamen();
			mcObject.DispGunGamen();
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if( TitleControll.g_info_gameStage < 1 ) {
				gcObject.SndBgmPlay("yamiyo");
				TitleControll.g_info_gameStage = 1;
			}
		}else if ( StoryStep == 9 ){									// チュートリアル
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
		}else if ( StoryStep == 10 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage <2 ){
				TitleControll.g_info_gameStage = 2;
				TitleControll.g_info_castleHp = 500;
				shinkoObject.ShinkoStart();
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 11 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage < 3 ){
				gcObject.SndBgmPlay("yuuhitokobuta");
				TitleControll.g_info_gameStage = 3;
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 12 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage <4 ){
				TitleControll.g_info_gameStage = 4;
				TitleControll.g_info_castleHp = 10000000;
				shinkoObject.ShinkoStart();
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 13 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage < 5 ){
				gcObject.SndBgmPlay("yuuhitokobuta");
				TitleControll.g_info_gameStage = 5;
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 14 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage <6 ){
				TitleControll.g_info_gameStage = 6;
				TitleControll.g_info_castleHp = 200000000;
				shinkoObject.ShinkoStart();
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 15 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage < 7 ){
				gcObject.SndBgmPlay("yuuhitokobuta");
				TitleControll.g_info_gameStage = 7;
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 16 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage <8 ){
				TitleControll.g_info_gameStage = 8;
				// 3000000000 and 50000000000 exceed the int range, so g_info_castleHp must be a
				// type that accepts a long value.
				TitleControll.g_info_castleHp = 3000000000;
				shinkoObject.ShinkoStart();
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 17 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage < 9 ){
				gcObject.SndBgmPlay("yuuhitokobuta");
				TitleControll.g_info_gameStage = 9;
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 18 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage < 10 ){
				TitleControll.g_info_gameStage = 10;
				TitleControll.g_info_castleHp = 50000000000;
				shinkoObject.ShinkoStart();
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 19 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if ( TitleControll.g_info_gameStage < 11 ){
				gcObject.SndBgmPlay("yuuhitokobuta");
				TitleControll.g_info_gameStage = 11;
			}else if (gcObject.getSelectGamen() == 1) {
				gcObject.SndBgmPlay("yamiyo");
			} else if (gcObject.getSelectGamen() == 2) {
				gcObject.SndBgmPlay("maounoshiro");
			} else if (gcObject.getSelectGamen() == 3) {
				if( TitleControll.g_info_gameStage == 10 ){
				gcObject.SndBgmPlay("ryunomai");
				}else if( TitleControll.g_info_gameStage == 8 ){
				gcObject.SndBgmPlay("zangyousenshi");
				}else{
				gcObject.SndBgmPlay("totsugeki");
				}
			} else if (gcObject.getSelectGamen() == 4) {
				gcObject.SndBgmPlay("anshishokunoyume");
			} else if (gcObject.getSelectGamen() == 5) {
				gcObject.SndBgmPlay("yuuhitokobuta");
			} else if (gcObject.getSelectGamen() == 6) {
				gcObject.SndBgmPlay("amayonofukurou");
			}
		}else if ( StoryStep == 20 ){
			// The panel is hidden and StoryStep reset before the check, so when all five
			// g_info_oshiokiLv entries are at least 5, StoryEndingSet can reopen the panel as step
			// 25. Whichever character finishes last triggers the ending; otherwise one fixed track
			// plays.
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if( TitleControll.g_info_oshiokiLv[0] >= 5 && TitleControll.g_info_oshiokiLv[1] >= 5 && TitleControll.g_info_oshiokiLv[2] >= 5 && TitleControll.g_info_oshiokiLv[3] >= 5 && TitleControll.g_info_oshiokiLv[4] >= 5){
				// Game data is saved here and again inside StoryEndingSet.
				TitleControll.SaveGameData();
				StoryEndingSet();
			}else{
				gcObject.SndBgmPlay("yuuhitokobuta");
			}
		}else if ( StoryStep == 21 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if( TitleControll.g_info_oshiokiLv[0] >= 5 && TitleControll.g_info_oshiokiLv[1] >= 5 && TitleControll.g_info_oshiokiLv[2] >= 5 && TitleControll.g_info_oshiokiLv[3] >= 5 && TitleControll.g_info_oshiokiLv[4] >= 5){
				TitleControll.SaveGameData();
				StoryEndingSet();
			}else{
				gcObject.SndBgmPlay("yuuhitokobuta");
			}
		}else if ( StoryStep == 22 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if( TitleControll.g_info_oshiokiLv[0] >= 5 && TitleControll.g_info_oshiokiLv[1] >= 5 && TitleControll.g_info_oshiokiLv[2] >= 5 && TitleControll.g_info_oshiokiLv[3] >= 5 && TitleControll.g_info_oshiokiLv[4] >= 5){
				TitleControll.SaveGameData();
				StoryEndingSet();
			}else{
				gcObject.SndBgmPlay("yuuhitokobuta");
			}
		}else if ( StoryStep == 23 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if( TitleControll.g_info_oshiokiLv[0] >= 5 && TitleControll.g_info_oshiokiLv[1] >= 5 && TitleControll.g_info_oshiokiLv[2] >= 5 && TitleControll.g_info_oshiokiLv[3] >= 5 && TitleControll.g_info_oshiokiLv[4] >= 5){
				TitleControll.SaveGameData();
				StoryEndingSet();
			}else{
				gcObject.SndBgmPlay("yuuhitokobuta");
			}
		}else if ( StoryStep == 24 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			if( TitleControll.g_info_oshiokiLv[0] >= 5 && TitleControll.g_info_oshiokiLv[1] >= 5 && TitleControll.g_info_oshiokiLv[2] >= 5 && TitleControll.g_info_oshiokiLv[3] >= 5 && TitleControll.g_info_oshiokiLv[4] >= 5){
				TitleControll.SaveGameData();
				StoryEndingSet();
			}else{
				gcObject.SndBgmPlay("yuuhitokobuta");
			}
		}else if ( StoryStep == 25 ){
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
			// Leaves StoryStep at 0 only briefly; StoryEnding2Set immediately sets it to 26 and
			// starts the ending delay.
			StoryEnding2Set();
		}else if ( StoryStep == 26 ){
			StoryTimer = 1.0f;
			TimerEvent = 11;
			TalkImage.color = new Color(0,0,0,0.0f);
			TalkPosPanel.transform.localPosition = new Vector2(5000.0f, 5000.0f);
			EndingBackImage.transform.localPosition = new Vector2(0,0);
			gcObject.SndBgmPlay("song_dorbenex_sekaiga_bokurani_yurerumade");
		}else if ( StoryStep == 27 ){									// チュートリアル
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
		}else if ( StoryStep == 28 ){									// チュートリアル
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
		}else if ( StoryStep == 29 ){									// チュートリアル
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
		}else if ( StoryStep == 30 ){									// チュートリアル
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
		}else if ( StoryStep == 31 ){									// チュートリアル
			StoryStep = 0;
			TalkStep = 0;
			TalkPanel.transform.localPosition = new Vector2(5000,5000);
			StoryTimer = 0f;
		}else if ( StoryStep == 32 ){									// チュートリアル
			StoryStep = 2;
			TalkStep = 0;
			TalkPosPanel.transform.localPosition = new Vector2(0.0f, 220.0f);
			TalkImage.color = new Color(0,0,0,0.5f);
			LeftImage.sprite = BlankSprite;
			RightImage.sprite = TsukaimaTalk1Sprite;
			CenterImage.sprite = BlankSprite;
			TextStr = "このメニューをタップすると魔王画面が表示されます";
			TextTimer = 1.0f;
			gcObject.SndCvPlay("t024");
			StoryTimer = 1.0f;
			TimerEvent = 2;
			HandPos = new Vector2(-450,-720);
		}
	}

	/// <summary>
	/// Replays one screen tutorial. The six Play*Set methods switch the screen, show the panel, set
	/// SetStep to 1 and store the StoryStep just before the wanted tutorial, then call ButtonSkip.
	/// Its chain branch loads that tutorial's intro. Here StoryStep 32 maps to tutorial 2.
	/// </summary>
	public void PlayMaouSet(){
		gcObject.DispMaouGamen();
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		SetStep = 1;
		StoryStep = 32;
		TalkStep = 0;
		ButtonSkip();
	}
	/// <summary>
	/// Same replay entry for the monster tutorial; it also calls mcObject.DispGunGamen, and
	/// StoryStep 2 makes ButtonSkip load StoryStep 3.
	/// </summary>
	public void PlayMamonoSet(){
		gcObject.DispMamonoGamen();
		mcObject.DispGunGamen();
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		SetStep = 1;
		StoryStep = 2;
		TalkStep = 0;
		ButtonSkip();
	}
	/// <summary>
	/// Replay entry for the invasion tutorial; StoryStep 3 makes ButtonSkip load StoryStep 4.
	/// </summary>
	public void PlayShinkoSet(){
		gcObject.DispShinkoGamen();
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		SetStep = 1;
		StoryStep = 3;
		TalkStep = 0;
		ButtonSkip();
	}
	/// <summary>
	/// Replay entry for the research tutorial; StoryStep 4 makes ButtonSkip load StoryStep 5.
	/// </summary>
	public void PlayKenkyuSet(){
		gcObject.DispKenkyuGamen();
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		SetStep = 1;
		StoryStep = 4;
		TalkStep = 0;
		ButtonSkip();
	}
	/// <summary>
	/// Replay entry for the punishment tutorial; StoryStep 5 makes ButtonSkip load StoryStep 6.
	/// </summary>
	public void PlayOshiokiSet(){
		gcObject.DispOshiokiGamen();
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		SetStep = 1;
		StoryStep = 5;
		TalkStep = 0;
		ButtonSkip();
	}
	/// <summary>
	/// Replay entry for the shop tutorial; StoryStep 6 makes ButtonSkip load StoryStep 7.
	/// </summary>
	public void PlayShopSet(){
		gcObject.DispShopGamen();
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		SetStep = 1;
		StoryStep = 6;
		TalkStep = 0;
		ButtonSkip();
	}

	/// <summary>
	/// Replays the opening with SetStep 2, so pressing skip closes the panel at once instead of
	/// jumping to the menu line as on a first run. It plays the first voice directly rather than
	/// through SrfFlag.
	/// </summary>
	public void StoryOpeningSet(){
		SetStep = 2;
		StoryStep = 1;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様..";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t001");
		TalkImage.color = new Color(0,0,0,1.0f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -300.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Shows the single-line prompt of StoryStep 9 after stopping the music; CenterImage is not
	/// assigned here, so it keeps its current sprite.
	/// </summary>
	public void StoryStart1pSet(){
		gcObject.SndBgmStop();
		StoryStep = 9;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		TalkText.text = "";
		TextStr = "魔王様\n侵攻を開始するにはまず魔物画面でモンスターを復活させてください";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t076");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Start scenes stop the music before switching to the invasion screen; the matching end scenes
	/// leave the music alone.
	/// </summary>
	public void StoryStart1Set(){
		gcObject.SndBgmStop();
		gcObject.DispShinkoGamen();
		StoryStep = 10;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = ButoukaTalk1Sprite;
		TalkText.text = "";
		TextStr = "あら\nモンスターとはめずらしいわね";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("butoka01");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the first country's end scene; the portrait shown on entry stays while ButtonNext
	/// plays TalkSteps 0 and 1.
	/// </summary>
	public void StoryEnd1Set(){
		gcObject.DispShinkoGamen();
		StoryStep = 11;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = ButoukaTalk7Sprite;
		TalkText.text = "";
		TextStr = "う..う..";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("butoka06");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the second country's start scene with a Tsukaima briefing line; the ruler appears from
	/// TalkStep 2 in ButtonNext.
	/// </summary>
	public void StoryStart2Set(){
		gcObject.SndBgmStop();
		gcObject.DispShinkoGamen();
		StoryStep = 12;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "次の国は剣士カインが治める工業国ソードニアでございます";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t083");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the second country's end scene; CenterImage holds this sprite through ButtonNext's
	/// TalkStep 0, which sets no sprite.
	/// </summary>
	public void StoryEnd2Set(){
		gcObject.DispShinkoGamen();
		StoryStep = 13;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = KenshiTalk7Sprite;
		TalkText.text = "";
		TextStr = "ぐう..う..";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("kenshi04");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the third country's start scene in the same way as StoryStart2Set.
	/// </summary>
	public void StoryStart3Set(){
		gcObject.SndBgmStop();
		gcObject.DispShinkoGamen();
		StoryStep = 14;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "次の国は賢者レナが治める魔法国エルシオンでございます";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t090");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the third country's end scene.
	/// </summary>
	public void StoryEnd3Set(){
		gcObject.DispShinkoGamen();
		StoryStep = 15;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = KenjyaTalk7Sprite;
		TalkText.text = "";
		TextStr = "う..う..";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("kenjya04");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the fourth country's start scene.
	/// </summary>
	public void StoryStart4Set(){
		gcObject.SndBgmStop();
		gcObject.DispShinkoGamen();
		StoryStep = 16;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "次の国は勇者エリクが治める商業国グランポートでございます";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t097");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the fourth country's end scene.
	/// </summary>
	public void StoryEnd4Set(){
		gcObject.DispShinkoGamen();
		StoryStep = 17;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = YusyaTalk7Sprite;
		TalkText.text = "";
		TextStr = "ぐう..う..";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("yusya04");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the fifth country's start scene.
	/// </summary>
	public void StoryStart5Set(){
		gcObject.SndBgmStop();
		gcObject.DispShinkoGamen();
		StoryStep = 18;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "次の国はソフィア姫が治める軍事国ヴィクトリアでございます";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t105");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the fifth country's end scene, which has the extra line before the flight.
	/// </summary>
	public void StoryEnd5Set(){
		gcObject.DispShinkoGamen();
		StoryStep = 19;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = HimeTalk7Sprite;
		TalkText.text = "";
		TextStr = "う..う..";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("hime04");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// StoryOshiokiEnd1Set to StoryOshiokiEnd5Set open steps 20 to 24 on the punishment screen with
	/// a Tsukaima report; ButtonNext then shows the character's "..." portrait.
	/// </summary>
	public void StoryOshiokiEnd1Set(){
		gcObject.DispOshiokiGamen();
		StoryStep = 20;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n武闘家リンのおしおきが完了したようです";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t081");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	public void StoryOshiokiEnd2Set(){
		gcObject.DispOshiokiGamen();
		StoryStep = 21;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n剣士カインのおしおきが完了したようです";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t089");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	public void StoryOshiokiEnd3Set(){
		gcObject.DispOshiokiGamen();
		StoryStep = 22;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n賢者レナのおしおきが完了したようです";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t096");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	public void StoryOshiokiEnd4Set(){
		gcObject.DispOshiokiGamen();
		StoryStep = 23;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n勇者エリクのおしおきが完了したようです";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t104");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	public void StoryOshiokiEnd5Set(){
		gcObject.DispOshiokiGamen();
		StoryStep = 24;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\nソフィア姫のおしおきが完了したようです";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t111");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
	}
	/// <summary>
	/// Opens the ending talk and saves immediately, so the save happens even if the player never
	/// finishes the talk.
	/// </summary>
	public void StoryEndingSet(){
		StoryStep = 25;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\nついに勇者達全員のおしおきが完了しました";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("t112");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		TitleControll.SaveGameData();
	}
	/// <summary>
	/// Switches from the talk panel to the ending panel. It hides the panel and sets TimerEvent 3,
	/// so after 2.5 seconds Update brings it back with one message, and a press then starts the
	/// credits.
	/// </summary>
	public void StoryEnding2Set(){
		StoryStep = 26;
		TalkStep = 0;
		StoryTimer = 1.0f;
		TimerEvent = 3;
		FinImage.transform.localPosition = new Vector2(5000,5000);
		EndingPanel.transform.localPosition = new Vector2(0,0);
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = BlankSprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPanel.transform.localPosition = new Vector2(5000,5000);
		gcObject.SndCvPlay("maou27");
	}
	/// <summary>
	/// Tutorial*Set methods open single-line hints (steps 27 to 31) with a blinking hand already
	/// running; StoryStep 27 points Hand2 at the tap area (0,500).
	/// </summary>
	public void TutorialMaouSet(){
		StoryStep = 27;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n画面タップで魔力を獲得してください";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("td009");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		StoryTimer = 1.0f;
		TimerEvent = 2;
		HandPos = new Vector2(0,500);
	}
	/// <summary>
	/// Points Hand2 at the Maou menu button (x=-450), where the hint says the needed power is
	/// gathered.
	/// </summary>
	public void TutorialMamono1Set(){
		StoryStep = 28;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n魔王画面でモンスターの復活に必要な魔力を獲得してください";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("td010");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		StoryTimer = 1.0f;
		TimerEvent = 2;
		HandPos = new Vector2(-450,-720);
	}
	/// <summary>
	/// Points Hand2 at (300,670), the same spot the monster tutorial uses for the revive list.
	/// </summary>
	public void TutorialMamono2Set(){
		StoryStep = 29;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n復活ボタンを押してモンスターを復活させてください";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("td011");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		StoryTimer = 1.0f;
		TimerEvent = 2;
		HandPos = new Vector2(300,670);
	}
	/// <summary>
	/// Points Hand2 at (300,350); ButtonNext adds two more lines for this step before closing.
	/// </summary>
	public void TutorialKenkyuSet(){
		StoryStep = 30;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n研究所を使用するためにはまず100ジュエルで研究施設1を解放する必要があります";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("td013");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		StoryTimer = 1.0f;
		TimerEvent = 2;
		HandPos = new Vector2(300,350);
	}
	/// <summary>
	/// Uses TimerEvent 1, so Hand1Image blinks at (360,800), the position the invasion and research
	/// tutorials use for the item menu.
	/// </summary>
	public void TutorialItemSet(){
		StoryStep = 31;
		TalkStep = 0;
		Hand1Image.transform.localPosition = new Vector2(5000,5000);
		Hand2Image.transform.localPosition = new Vector2(5000,5000);
		MenuImage.transform.localPosition = new Vector2(5000,5000);
		LeftImage.sprite = BlankSprite;
		RightImage.sprite = TsukaimaTalk1Sprite;
		CenterImage.sprite = BlankSprite;
		TalkText.text = "";
		TextStr = "魔王様\n獲得したアイテムは画面右上のアイテムアイコンから確認することができます";
		TextTimer = 1.0f;
		gcObject.SndCvPlay("td017");
		TalkImage.color = new Color(0,0,0,0.5f);
		TalkPosPanel.transform.localPosition = new Vector2(0.0f, -380.0f);
		TalkPanel.transform.localPosition = new Vector2(0.0f, 0.0f);
		StoryTimer = 1.0f;
		TimerEvent = 1;
		HandPos = new Vector2(360,800);
	}
	/// <summary>
	/// Gives the current scene number narrowed to short; it is 0 after any closing branch of
	/// ButtonSkip and stays 26 through the credits.
	/// </summary>
	public short GetStoryStep(){
		return (short)StoryStep;
	}
}
