/*
 * Runs a tapping screen for five characters, each with a stored level in
 * TitleControll.g_info_oshiokiLv. The player picks a character (TargetChar), and each tap adds to
 * TitleControll.g_info_maryokuCnt and may raise that character's level. Start loads the sprites
 * and paints the level bars. The ButtonOshiokiN and CharNSet methods pick the target, and
 * setTapPos followed by TapOshioki handles each tap: it plays sounds, queues a floating value text
 * and rolls JudgeOshiokiEnd for a level up. Update counts down the timers those calls set and
 * hands a character that reaches level 5 to TalkObject; DspUpdate redraws the screen from the
 * stored levels after each level, target or timed change.
 */
using UnityEngine;
using UnityEngine.UI;

public class OshiokiControll  : MonoBehaviour 
{
	public GameControll GcObject;
	public TalkControll TalkObject;

//	内部変数
	private short TsukaimaWingState;
	private float TsukaimaWingTimer;
	/// <summary>
	/// 0 means no character is picked; 1 to 5 select a character, and TargetChar - 1 indexes every
	/// per-character array and TitleControll.g_info_oshiokiLv.
	/// </summary>
	private int TargetChar;
	/// <summary>
	/// While above zero, Update keeps LevelUpImage on screen; it is set to 1 second on each level
	/// up.
	/// </summary>
	private float LvUpTimer;
	/// <summary>
	/// Number (1 to 5) of a character that has just reached level 5 and still awaits its end story;
	/// while nonzero, TapOshioki ignores taps.
	/// </summary>
	private short LvEndChar;

	/// <summary>
	/// Next slot of the ten-entry tap text ring; it wraps from 9 back to 0.
	/// </summary>
	private short TapIdx;
	/// <summary>
	/// Cooldown before another voice clip may start: 1 second after an ordinary clip, 4 seconds
	/// after a level-5 clip.
	/// </summary>
	private float CvTimer;
	/// <summary>
	/// Length of the hit-face flash; when it runs out, Update calls DspUpdate to restore the normal
	/// face and position.
	/// </summary>
	private float FaceTimer;
	/// <summary>
	/// Remaining time the level-5 image is shown; when it expires, Update redraws and restarts the
	/// background music.
	/// </summary>
	private float CutTimer;
	/// <summary>
	/// Remaining time BaiImage stays on screen after a tap (0.25 seconds).
	/// </summary>
	private float BaiTimer;
	/// <summary>
	/// Last tap position stored by setTapPos, in the same units as Screen.width and Screen.height.
	/// </summary>
	private float tapPosX,tapPosY;

	/// <summary>
	/// Drawn in place of any character or face image that should be empty.
	/// </summary>
	private Sprite BlankSprite;

	private Sprite TsukaimaWing1Sprite;
	private Sprite TsukaimaWing2Sprite;
	private Sprite TsukaimaTail1Sprite;
	private Sprite TsukaimaTail2Sprite;
	private Sprite LevelSprite;
	private Sprite LvUpSprite;
	private Sprite LvEndSprite;

	/// <summary>
	/// Each per-character sprite array below is indexed by TargetChar - 1; the f1 and f2 sets are
	/// the normal and hit faces for levels 1 to 3 only.
	/// </summary>
	private Sprite[] OshiokiLv1Sprite = new Sprite[5];
	private Sprite[] OshiokiLv2Sprite = new Sprite[5];
	private Sprite[] OshiokiLv3Sprite = new Sprite[5];
	private Sprite[] OshiokiLv4Sprite = new Sprite[5];
	private Sprite[] OshiokiLv5Sprite = new Sprite[5];
	private Sprite[] OshiokiMaxSprite = new Sprite[5];
	private Sprite[] OshiokiLv1f1Sprite = new Sprite[5];
	private Sprite[] OshiokiLv2f1Sprite = new Sprite[5];
	private Sprite[] OshiokiLv3f1Sprite = new Sprite[5];
	private Sprite[] OshiokiLv1f2Sprite = new Sprite[5];
	private Sprite[] OshiokiLv2f2Sprite = new Sprite[5];
	private Sprite[] OshiokiLv3f2Sprite = new Sprite[5];

	/// <summary>
	/// Level bar sprites drawn on the character buttons, one set for each level 0 to 5.
	/// </summary>
	private Sprite[] CharLv0Sprite = new Sprite[5];
	private Sprite[] CharLv1Sprite = new Sprite[5];
	private Sprite[] CharLv2Sprite = new Sprite[5];
	private Sprite[] CharLv3Sprite = new Sprite[5];
	private Sprite[] CharLv4Sprite = new Sprite[5];
	private Sprite[] CharLv5Sprite = new Sprite[5];

	private Sprite[] OshiokiBaiSprite = new Sprite[5];

	/// <summary>
	/// Level-up chances out of 10000, one row of five per character, indexed by the character index
	/// times 5 plus level minus 1. For example, character 2 at level 3 reads entry 1*5+2, which is
	/// 50, a 0.5% chance. The last column belongs to level 5, which never rolls.
	/// </summary>
	static int[] arrayLotValue = new int[]{
		200, 100,  50,  20,   0,
		200, 100,  50,  20,   0,
		100,  50,  20,  10,   0,
		100,  50,  20,  10,   0,
		100,  50,  20,  10,   0,
	};

//	ゲームオブジェクトへの参照
	public GameObject TsukaimaPanel; 
	public Image TsukaimaWingImage;
	public Image TsukaimaTailImage;
	/// <summary>
	/// Ten floating "+value" texts that TapOshioki and Update use as a ring, so at most ten can
	/// animate at once.
	/// </summary>
	public Text[] TapValueText = new Text[10];
	public Image LevelImage;
	public Text LevelText;
	public Image LevelUpImage;
	public Image[] OshiokiImage = new Image[5];
	public Image[] FaceImage = new Image[5];
	public Image[] LvMinImage = new Image[5];
	public Text[] LvMinText = new Text[5];
	public Image CutImage;
	public Image BaiImage;
	public ParticleSystem EffPar;
	public Button[] CharButton = new Button[5];
	private Image[] CharImage = new Image[5];

	/// <summary>
	/// Per slot: 0 idle, 1 set by TapOshioki and waiting for Update to start it, 2 floating while
	/// TapTimer counts down from 1 second.
	/// </summary>
	private short[] TapState = new short[10];
	private float[] TapTimer = new float[10];
	private ulong[] TapDspValue = new ulong[10];


	/// <summary>
	/// Loads every sprite, caches each button's Image, paints each level bar from the stored level,
	/// clears the tap slots and moves the timed images off screen before the first DspUpdate.
	/// </summary>
	void Start ()
	{
		int i = 0;

		//画像の読込
		BlankSprite = Resources.Load<Sprite>("Image/common/blank");

		TsukaimaWing1Sprite = Resources.Load<Sprite>("Image/oshioki/tsukaima-oshioki-wing1");
		TsukaimaWing2Sprite = Resources.Load<Sprite>("Image/oshioki/tsukaima-oshioki-wing2");
		TsukaimaTail1Sprite = Resources.Load<Sprite>("Image/oshioki/tsukaima-oshioki-tail1");
		TsukaimaTail2Sprite = Resources.Load<Sprite>("Image/oshioki/tsukaima-oshioki-tail2");
		LevelSprite = Resources.Load<Sprite>("Image/oshioki/obj-oshioki-01");
		LvUpSprite = Resources.Load<Sprite>("Image/oshioki/txt-oshioki-01");
		LvEndSprite = Resources.Load<Sprite>("Image/oshioki/txt-oshioki-02");

		// Resource paths are numbered from 1, so index i loads the files for character i+1.
		for (i = 0; i < 5; i++) {
			OshiokiLv1Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-1");
			OshiokiLv2Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-2");
			OshiokiLv3Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-3");
			OshiokiLv4Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-4");
			OshiokiLv5Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-5");
			OshiokiMaxSprite [i] = Resources.Load<Sprite>("Image/oshioki/oshiokiend" + (i+1).ToString());
			OshiokiLv1f1Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-1-f1");
			OshiokiLv2f1Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-2-f1");
			OshiokiLv3f1Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-3-f1");
			OshiokiLv1f2Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-1-f2");
			OshiokiLv2f2Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-2-f2");
			OshiokiLv3f2Sprite [i] = Resources.Load<Sprite>("Image/oshioki/oshioki" + (i+1).ToString() + "-3-f2");

			CharLv0Sprite [i] = Resources.Load<Sprite>("Image/oshioki/bar-oshioki-" + (i+1).ToString() + "-0");
			CharLv1Sprite [i] = Resources.Load<Sprite>("Image/oshioki/bar-oshioki-" + (i+1).ToString() + "-1");
			CharLv2Sprite [i] = Resources.Load<Sprite>("Image/oshioki/bar-oshioki-" + (i+1).ToString() + "-2");
			CharLv3Sprite [i] = Resources.Load<Sprite>("Image/oshioki/bar-oshioki-" + (i+1).ToString() + "-3");
			CharLv4Sprite [i] = Resources.Load<Sprite>("Image/oshioki/bar-oshioki-" + (i+1).ToString() + "-4");
			CharLv5Sprite [i] = Resources.Load<Sprite>("Image/oshioki/bar-oshioki-" + (i+1).ToString() + "-5");

			// The Bai sprites are numbered from 2, so character 1 loads the file ending in 02.
			OshiokiBaiSprite [i] = Resources.Load<Sprite>("Image/oshioki/obj-oshioki-ef-0" + (i+2).ToString());
			CharImage [i] = CharButton [i].GetComponent<Image> ();
		}

		LevelImage.sprite = BlankSprite;
		LevelText.text = string.Empty;

		// A stored level of 0, or any value outside 1 to 5, shows the level-0 bar.
		for (i = 0; i < 5; i++) {
			if (TitleControll.g_info_oshiokiLv [i] == 1) {
				CharImage [i].sprite = CharLv1Sprite [i];
			} else if (TitleControll.g_info_oshiokiLv [i] == 2) {
				CharImage [i].sprite = CharLv2Sprite [i];
			} else if (TitleControll.g_info_oshiokiLv [i] == 3) {
				CharImage [i].sprite = CharLv3Sprite [i];
			} else if (TitleControll.g_info_oshiokiLv [i] == 4) {
				CharImage [i].sprite = CharLv4Sprite [i];
			} else if (TitleControll.g_info_oshiokiLv [i] == 5) {
				CharImage [i].sprite = CharLv5Sprite [i];
			} else {
				CharImage [i].sprite = CharLv0Sprite [i];
			}
		}

		// Clears all ten tap slots so none starts floating until TapOshioki fills it.
		for (i = 0; i < 10; i++) {
			TapValueText [i].text = string.Empty;
			TapState [i] = 0;
			TapTimer [i] = 0;
			TapDspValue[i] = 0;
		}

		// Offscreen images are parked at (5000, 5000) rather than disabled; the same coordinates
		// hide them throughout this class.
		CutImage.transform.localPosition = new Vector2(5000f, 5000f);
		BaiImage.transform.localPosition = new Vector2(5000f, 5000f);
		LevelUpImage.transform.localPosition = new Vector2(5000f, 5000f);

		// TargetChar is still 0 here, so DspUpdate only sets the level badges, blanks the
		// character images and hides the cut image.
		DspUpdate ();
	}


	/// <summary>
	/// Runs every frame, but the early return below freezes every timer, including the tap texts,
	/// while a story is running. Timers that only drive drawing run on any screen, while voice,
	/// wing and level-up handling runs only on screen 5.
	/// </summary>
	void Update () 
	{
		int i = 0;

		if (TalkObject.GetStoryStep () != 0)
			return;

		// TapTimer keeps falling in idle slots too; that has no effect, because state 1 resets it
		// to 1 before it is read.
		for (i = 0; i < 10; i++) {
			TapTimer [i] -= Time.deltaTime;
			// State 1 becomes 2 on the first frame after the tap, with the text placed at its
			// starting height for the current character.
			if ( TapState [i] == 1 ) {
				TapState [i] = 2;
				TapTimer [i] = 1.0f;
				TapValueText [i].text = "+" + TitleControll.ChgStrNum5( TapDspValue[i] , true );
				if (TargetChar == 2) {
					TapValueText [i].transform.localPosition = new Vector2 (180f, 350f);
				} else if (TargetChar == 3 || TargetChar == 4) {
					TapValueText [i].transform.localPosition = new Vector2 (180f, 350f);
				} else if (TargetChar == 5) {
					TapValueText [i].transform.localPosition = new Vector2 (180f, 500f);
				} else {
					TapValueText [i].transform.localPosition = new Vector2 (130f, 550f);
				}
				TapValueText [i].color = new Color (1f, 1f, 1f, 1f);
			} else if (TapState [i] == 2 ) {
				if (TapTimer [i] < 0f) {
					TapState [i] = 0;
					TapTimer [i] = 0f;
					TapValueText[i].text = string.Empty;
				} else {
					if (TargetChar == 2) {
						TapValueText [i].transform.localPosition = new Vector2 (180f, 450f - 100f * TapTimer [i] / 1.0f);
					} else if (TargetChar == 3 || TargetChar == 4) {
						TapValueText [i].transform.localPosition = new Vector2 (180f, 450f - 100f * TapTimer [i] / 1.0f);
					} else if (TargetChar == 5) {
						TapValueText [i].transform.localPosition = new Vector2 (180f, 600f - 100f * TapTimer [i] / 1.0f);
					} else {
						TapValueText [i].transform.localPosition = new Vector2 (130f, 650f - 100f * TapTimer [i] / 1.0f);
					}
					TapValueText [i].color = new Color (0.5f + TapTimer [i] / 2.0f, 0.5f + TapTimer [i] / 2.0f, 0.5f + TapTimer [i] / 2.0f, TapTimer [i]);
				}
			}
		}

		// The face, cut and Bai timers run before the screen check, so they still expire after the
		// player leaves screen 5.
		if (FaceTimer > 0f) {
			FaceTimer -= Time.deltaTime;
			if (FaceTimer <= 0f) {
				DspUpdate ();
			}
		}
		if (CutTimer > 0f) {
			CutTimer -= Time.deltaTime;
			if (CutTimer <= 0f) {
				DspUpdate ();
				GcObject.SndBgmPlay ("yuuhitokobuta");
			}
		}
		if (BaiTimer > 0f) {
			BaiTimer -= Time.deltaTime;
			if (BaiTimer <= 0f) {
				BaiImage.transform.localPosition = new Vector2 (5000f, 5000f);
			}
		}

		// Leaving screen 5 cuts a running level-5 display short by stopping the voice and
		// redrawing, which hides CutImage.
		if (GcObject.getSelectGamen () != 5) {
			if (CutTimer > 0f) {
				CutTimer = 0f;
				GcObject.SndCvStop ();
				DspUpdate ();
			}
			return;
		}
	
		// CvTimer only counts down on screen 5, so the voice cooldown pauses on other screens.
		if (CvTimer > 0f) {
			CvTimer -= Time.deltaTime;
		}
		// With no character picked, the wings alternate: the second pose lasts 1.5 to 2.5 seconds
		// (Random.value lies between 0 and 1) and the first pose 0.5 seconds. Both timer and state
		// start at 0, so the first frame switches to the second pose.
		if (TargetChar == 0) {
			TsukaimaWingTimer -= Time.deltaTime;
			if (TsukaimaWingState == 0 && TsukaimaWingTimer < 0f) {
				TsukaimaWingState = 1;
				TsukaimaWingTimer = Random.value + 1.5f;
				TsukaimaWingImage.sprite = TsukaimaWing2Sprite;
				TsukaimaTailImage.sprite = TsukaimaTail2Sprite;
				TsukaimaPanel.transform.localPosition = new Vector2 (260f, -200f);
			} else if (TsukaimaWingState == 1 && TsukaimaWingTimer < 0f) {
				TsukaimaWingState = 0;
				TsukaimaWingTimer = 0.5f;
				TsukaimaWingImage.sprite = TsukaimaWing1Sprite;
				TsukaimaTailImage.sprite = TsukaimaTail1Sprite;
				TsukaimaPanel.transform.localPosition = new Vector2 (260f, -200f);
			}
		} else {
			// Any picked character hides the familiar panel on every frame.
			TsukaimaPanel.transform.localPosition = new Vector2 (5000f, 5000f);
		}

		// The banner stays up for the 1 second set on a level up. After that, this else branch
		// runs every frame, so a pending end story fires once, right after the banner for level 5
		// has been shown.
		if (LvUpTimer > 0f) {
			LevelUpImage.transform.localPosition = new Vector2 (0, 100f);
			LvUpTimer -= Time.deltaTime;
		} else {
			// Only the character that reached level 5 triggers the music stop and its own end
			// story; clearing LvEndChar then allows taps again.
			if (LvEndChar > 0) {
				GcObject.SndBgmStop ();
			}
			LevelUpImage.transform.localPosition = new Vector2 (5000f, 5000f);
			if (LvEndChar == 1) {
				TalkObject.StoryOshiokiEnd1Set ();
			} else if (LvEndChar == 2) {
				TalkObject.StoryOshiokiEnd2Set ();
			} else if (LvEndChar == 3) {
				TalkObject.StoryOshiokiEnd3Set ();
			} else if (LvEndChar == 4) {
				TalkObject.StoryOshiokiEnd4Set ();
			} else if (LvEndChar == 5) {
				TalkObject.StoryOshiokiEnd5Set ();
			}
			LvEndChar = 0;
		}
	}


	/// <summary>
	/// Rebuilds the display from TitleControll.g_info_oshiokiLv and TargetChar. It blanks all
	/// character and face images, updates the level badges and hides CutImage, then draws only the
	/// target.
	/// </summary>
	private void DspUpdate()
	{
		int i = 0;

		// A level of 0 hides that character's badge; levels 1 to 4 show the number and level 5
		// shows "MAX".
		for (i = 0; i < 5; i++) {
			OshiokiImage [i].sprite = BlankSprite;
			FaceImage [i].sprite = BlankSprite;
			if (TitleControll.g_info_oshiokiLv [i] == 1) {
				LvMinText [i].text = "1";
				LvMinImage [i].transform.localPosition = new Vector2 (70f, 70f);
			} else if (TitleControll.g_info_oshiokiLv [i] == 2) {
				LvMinText [i].text = "2";
				LvMinImage [i].transform.localPosition = new Vector2 (70f, 70f);
			} else if (TitleControll.g_info_oshiokiLv [i] == 3) {
				LvMinText [i].text = "3";
				LvMinImage [i].transform.localPosition = new Vector2 (70f, 70f);
			} else if (TitleControll.g_info_oshiokiLv [i] == 4) {
				LvMinText [i].text = "4";
				LvMinImage [i].transform.localPosition = new Vector2 (70f, 70f);
			} else if (TitleControll.g_info_oshiokiLv [i] == 5) {
				LvMinText [i].text = "MAX";
				LvMinImage [i].transform.localPosition = new Vector2 (70f, 70f);
			} else {
				LvMinImage [i].transform.localPosition = new Vector2 (5000f, 5000f);
			}
		}
		CutImage.transform.localPosition = new Vector2 (5000f, 5000f);

		// With no target, or a target at level 0, LevelImage and LevelText keep whatever they
		// showed before.
		if (TargetChar < 1)
			return;
		if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 0)
			return;

		// Resets every character's resting position, which also undoes the 8-unit shake that
		// TapOshioki applies on hits.
		OshiokiImage [0].transform.localPosition = new Vector2 (0f, 60f);
		OshiokiImage [1].transform.localPosition = new Vector2 (0f, -150f);
		OshiokiImage [2].transform.localPosition = new Vector2 (0f, -100f);
		OshiokiImage [3].transform.localPosition = new Vector2 (0f, -200f);
		OshiokiImage [4].transform.localPosition = new Vector2 (0f, 0f);

		// Levels 4 and 5 have no face sprite, so their face stays blank from the loop above.
		LevelImage.sprite = LevelSprite;
		if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 2) {
			LevelText.text = "2";
			OshiokiImage [TargetChar - 1].sprite = OshiokiLv2Sprite [TargetChar - 1];
			FaceImage [TargetChar - 1].sprite = OshiokiLv2f1Sprite [TargetChar - 1];
			CharImage [TargetChar - 1].sprite = CharLv2Sprite [TargetChar - 1];
		} else if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 3) {
			LevelText.text = "3";
			OshiokiImage [TargetChar - 1].sprite = OshiokiLv3Sprite [TargetChar - 1];
			FaceImage [TargetChar - 1].sprite = OshiokiLv3f1Sprite [TargetChar - 1];
			CharImage [TargetChar - 1].sprite = CharLv3Sprite [TargetChar - 1];
		} else if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 4) {
			LevelText.text = "4";
			OshiokiImage [TargetChar - 1].sprite = OshiokiLv4Sprite [TargetChar - 1];
			CharImage [TargetChar - 1].sprite = CharLv4Sprite [TargetChar - 1];
		} else if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 5) {
			LevelText.text = "MAX";
			OshiokiImage [TargetChar - 1].sprite = OshiokiLv5Sprite [TargetChar - 1];
			CharImage [TargetChar - 1].sprite = CharLv5Sprite [TargetChar - 1];
		} else {
			// Reached for level 1 and for any level that is not 2 to 5, since level 0 has already
			// returned.
			LevelText.text = "1";
			OshiokiImage [TargetChar - 1].sprite = OshiokiLv1Sprite [TargetChar - 1];
			FaceImage [TargetChar - 1].sprite = OshiokiLv1f1Sprite [TargetChar - 1];
			CharImage [TargetChar - 1].sprite = CharLv1Sprite [TargetChar - 1];
		}
	}


	/// <summary>
	/// TapOshioki reads these values, so a caller sets the position before each tap; otherwise the
	/// previous tap's position is used.
	/// </summary>
	public void setTapPos(float x, float y) 
	{
		tapPosX = x;
		tapPosY = y;
	}

	
	/// <summary>
	/// Handles one tap on the picked character. It may play a voice clip, then either scores the
	/// tap and rolls a level up (levels 1 to 4) or shows the level-5 image.
	/// </summary>
	public void TapOshioki()
	{
		int num;

		// Taps are ignored while an end story is pending, with no target, or while the target is
		// at level 0.
		if (LvEndChar > 0)
			return;

		if (TargetChar < 1)
			return;
		if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 0)
			return;

		// One roll in 0 to 9999 picks the voice clip. In the lower-level lists each of the first
		// four clips covers 2000 values (20%) and the last two 1000 each (10%).
		num = Random.Range (0, 10000);
		// When CvTimer is still running, no voice plays, but the tap is still scored below.
		if (TargetChar == 1 && CvTimer <= 0f) {
			if (TitleControll.g_info_oshiokiLv [0] >= 5) {
				GcObject.SndCvPlay ("butoka20");
				CvTimer = 4.0f;
			} else if (TitleControll.g_info_oshiokiLv [0] >= 4) {
				// The level-4 list has four clips at 25% each for characters 1, 3 and 5, and five
				// clips at 20% for characters 2 and 4.
				if (num < 2500) {
					GcObject.SndCvPlay ("butoka11");
				} else if (num < 5000) {
					GcObject.SndCvPlay ("butoka17-2");
				} else if (num < 7500) {
					GcObject.SndCvPlay ("butoka18");
				} else {
					GcObject.SndCvPlay ("butoka19");
				}
				CvTimer = 1.0f;
			} else {
				if (num < 2000) {
					GcObject.SndCvPlay ("butoka11");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("butoka12");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("butoka13");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("butoka14");
				} else if (num < 9000) {
					GcObject.SndCvPlay ("butoka15");
				} else {
					GcObject.SndCvPlay ("butoka16-2");
				}
				CvTimer = 1.0f;
			}
		} else if (TargetChar == 2 && CvTimer <= 0f) {
			if (TitleControll.g_info_oshiokiLv [1] >= 5) {
				GcObject.SndCvPlay ("kenshi18");
				CvTimer = 4.0f;
			} else if (TitleControll.g_info_oshiokiLv [1] >= 4) {
				if (num < 2000) {
					GcObject.SndCvPlay ("kenshi09-2");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("kenshi15");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("kenshi16-2");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("kenshi17-2");
				} else {
					GcObject.SndCvPlay ("kenshi13");
				}
				CvTimer = 1.0f;
			} else {
				if (num < 2000) {
					GcObject.SndCvPlay ("kenshi09-2");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("kenshi10-2");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("kenshi11-2");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("kenshi12-2");
				} else if (num < 9000) {
					GcObject.SndCvPlay ("kenshi13");
				} else {
					GcObject.SndCvPlay ("kenshi14-2");
				}
				CvTimer = 1.0f;
			}
		} else if (TargetChar == 3 && CvTimer <= 0f) {
			if (TitleControll.g_info_oshiokiLv [2] >= 5) {
				GcObject.SndCvPlay ("kenjya18");
				CvTimer = 4.0f;
			} else if (TitleControll.g_info_oshiokiLv [2] >= 4) {
				if (num < 2500) {
					GcObject.SndCvPlay ("kenjya09");
				} else if (num < 5000) {
					GcObject.SndCvPlay ("kenjya15-2");
				} else if (num < 7500) {
					GcObject.SndCvPlay ("kenjya16");
				} else {
					GcObject.SndCvPlay ("kenjya17-2");
				}
				CvTimer = 1.0f;
			} else {
				if (num < 2000) {
					GcObject.SndCvPlay ("kenjya09");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("kenjya10-2");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("kenjya11");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("kenjya12");
				} else if (num < 9000) {
					GcObject.SndCvPlay ("kenjya13-2");
				} else {
					GcObject.SndCvPlay ("kenjya14-2");
				}
				CvTimer = 1.0f;
			}
		} else if (TargetChar == 4 && CvTimer <= 0f) {
			if (TitleControll.g_info_oshiokiLv [3] >= 5) {
				GcObject.SndCvPlay ("yusya18");
				CvTimer = 4.0f;
			} else if (TitleControll.g_info_oshiokiLv [3] >= 4) {
				if (num < 2000) {
					GcObject.SndCvPlay ("yusya09");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("yusya15");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("yusya16");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("yusya17-2");
				} else {
					GcObject.SndCvPlay ("yusya13-2");
				}
				CvTimer = 1.0f;
			} else {
				if (num < 2000) {
					GcObject.SndCvPlay ("yusya09");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("yusya10");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("yusya11");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("yusya12-2");
				} else if (num < 9000) {
					GcObject.SndCvPlay ("yusya13-2");
				} else {
					GcObject.SndCvPlay ("yusya14-2");
				}
				CvTimer = 1.0f;
			}
		} else if (TargetChar == 5 && CvTimer <= 0f) {
			if (TitleControll.g_info_oshiokiLv [4] >= 5) {
				GcObject.SndCvPlay ("hime18");
				CvTimer = 4.0f;
			} else if (TitleControll.g_info_oshiokiLv [4] >= 4) {
				if (num < 2500) {
					GcObject.SndCvPlay ("hime09-2");
				} else if (num < 5000) {
					GcObject.SndCvPlay ("hime15");
				} else if (num < 7500) {
					GcObject.SndCvPlay ("hime16-2");
				} else {
					GcObject.SndCvPlay ("hime17-2");
				}
				CvTimer = 1.0f;
			} else {
				if (num < 2000) {
					GcObject.SndCvPlay ("hime09-2");
				} else if (num < 4000) {
					GcObject.SndCvPlay ("hime10-2");
				} else if (num < 6000) {
					GcObject.SndCvPlay ("hime11");
				} else if (num < 8000) {
					GcObject.SndCvPlay ("hime12");
				} else if (num < 9000) {
					GcObject.SndCvPlay ("hime13");
				} else {
					GcObject.SndCvPlay ("hime14");
				}
				CvTimer = 1.0f;
			}
		}

		// Levels 1 to 4 score the tap; level 5 only shows the cut image.
		if (TitleControll.g_info_oshiokiLv [TargetChar - 1] < 5) {
			GcObject.SndSe4Play ("whip-attack-1",0.5f);
			// The int overload of Random.Range excludes its upper bound, so x falls in -200 to
			// 199. The y value moves the tap to a centre origin: with a height of 1920 and tapPosY
			// 1200, y is 240 plus an offset from -100 to 99.
			EffPar.transform.localPosition = new Vector2 (Random.Range (-200,200), tapPosY - Screen.height/2 + Random.Range (-100,100));
			EffPar.Play ();

			// The displayed value is the base value, while the counter receives it multiplied by
			// the character number plus 1. A base of 10 on character 3 shows "+10" in ChgStrNum5's
			// format and adds 40.
			TapDspValue[TapIdx] = TitleControll.CalcTapMaryokuValue(2);
			if (TargetChar == 2) {
				TitleControll.g_info_maryokuCnt += TapDspValue[TapIdx] * 3;
			} else if (TargetChar == 3) {
				TitleControll.g_info_maryokuCnt += TapDspValue[TapIdx] * 4;
			} else if (TargetChar == 4) {
				TitleControll.g_info_maryokuCnt += TapDspValue[TapIdx] * 5;
			} else if (TargetChar == 5) {
				TitleControll.g_info_maryokuCnt += TapDspValue[TapIdx] * 6;
			} else {
				TitleControll.g_info_maryokuCnt += TapDspValue[TapIdx] * 2;
			}

			// Marks the slot for Update to start. If more than ten taps come within one second,
			// the oldest slot is reused and its text restarts.
			TapState [TapIdx] = 1;
			TapIdx += 1;
			if (TapIdx >= 10) {
				TapIdx = 0;
			}

			// BaiImage is hidden by Update after 0.25 seconds.
			BaiTimer = 0.25f;
			BaiImage.sprite = OshiokiBaiSprite[TargetChar - 1];
			if (TargetChar == 2) {
				BaiImage.transform.localPosition = new Vector2 (280f, 400);
			} else if (TargetChar == 3) {
				BaiImage.transform.localPosition = new Vector2 (280f, 400);
			} else if (TargetChar == 4) {
				BaiImage.transform.localPosition = new Vector2 (280f, 400);
			} else if (TargetChar == 5) {
				BaiImage.transform.localPosition = new Vector2 (280f, 550f);
			} else {
				BaiImage.transform.localPosition = new Vector2 (230f, 600);
			}

			// The roll passes the character index and the current level minus 1, which here is 0
			// to 3.
			if (JudgeOshiokiEnd (TargetChar - 1, TitleControll.g_info_oshiokiLv [TargetChar - 1] - 1)) {
				GcObject.SndSe1Play ("kyoka");
				TitleControll.g_info_oshiokiLv [TargetChar - 1]++;
				// Reaching level 5 queues the end story through LvEndChar and stops the voice.
				// Clearing CvTimer lets the next tap after the story play the level-5 clip at
				// once.
				if (TitleControll.g_info_oshiokiLv [TargetChar - 1] >= 5) {
					LvEndChar = (short)TargetChar;
					LevelUpImage.sprite = LvEndSprite;
					GcObject.SndCvStop ();
					CvTimer = 0f;
				} else {
					LevelUpImage.sprite = LvUpSprite;
				}
				LvUpTimer = 1.0f;
				DspUpdate ();
			} else if (FaceTimer <= 0f) {
				FaceTimer = 0.2f;
				if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 1) {
					FaceImage [TargetChar - 1].sprite = OshiokiLv1f2Sprite [TargetChar - 1];
				} else if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 2) {
					FaceImage [TargetChar - 1].sprite = OshiokiLv2f2Sprite [TargetChar - 1];
				} else if (TitleControll.g_info_oshiokiLv [TargetChar - 1] == 3) {
					FaceImage [TargetChar - 1].sprite = OshiokiLv3f2Sprite [TargetChar - 1];
				}
				// Tapping the right half of the screen pushes the character 8 units left and the
				// left half pushes it right. DspUpdate snaps it back when FaceTimer expires.
				if (TitleControll.g_info_oshiokiLv [TargetChar - 1] <= 4) {
					Vector2 temp = OshiokiImage [TargetChar - 1].transform.localPosition;
					if (tapPosX >= Screen.width * 0.5 ) {
						temp.x -= 8f;
					} else {
						temp.x += 8f;
					}
					OshiokiImage [TargetChar - 1].transform.localPosition = temp;
				}
			}
		} else {
			// A new tap during the 4-second display does not restart it. Update restarts the music
			// when the display ends.
			if (CutTimer <= 0f) {
				CutTimer = 4f;
				GcObject.SndBgmStop ();
				CutImage.sprite = OshiokiMaxSprite [TargetChar - 1];
				CutImage.transform.localPosition = new Vector2 (0f, 100f);
			}
		}
	}


	/// <summary>
	/// Returns true when a roll in 0 to 9999 falls below the table rate for character index kind
	/// and level index Lv.
	/// </summary>
	private bool JudgeOshiokiEnd(int kind , int Lv)
	{
		bool rtnFlg = false;
		int num = Random.Range (0, 10000);
		int rate;

		rate = arrayLotValue [kind * 5 + Lv];
		// When skill bit 0x20 is set, the rate grows by 10% per skill6 level, in integer
		// arithmetic. Rate 50 at skill6 level 3 gives 50 * 130 / 100 = 65, a 0.65% chance.
		if ((TitleControll.g_info_skillActive & 0x20) != 0) {
			rate = rate * (100 + TitleControll.g_info_skill6Lv * 10) / 100;
		}
		if (num < rate ) {
			rtnFlg = true;
		}

		return rtnFlg;
	}


	/// <summary>
	/// Selects character 1 if its level is not 0, plays the select sound and redraws.
	/// ButtonOshioki2 to ButtonOshioki5 do the same for their own character.
	/// </summary>
	public void ButtonOshioki1()
	{
		if(TitleControll.g_info_oshiokiLv[0] == 0)
			return;

		GcObject.SndSe1Play ("select");
		TargetChar = 1;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		DspUpdate ();
	}

	public void ButtonOshioki2()
	{
		if(TitleControll.g_info_oshiokiLv[1] == 0)
			return;

		GcObject.SndSe1Play ("select");
		TargetChar = 2;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		DspUpdate ();
	}

	public void ButtonOshioki3()
	{
		if(TitleControll.g_info_oshiokiLv[2] == 0)
			return;

		GcObject.SndSe1Play ("select");
		TargetChar = 3;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		DspUpdate ();
	}

	public void ButtonOshioki4()
	{
		if(TitleControll.g_info_oshiokiLv[3] == 0)
			return;

		GcObject.SndSe1Play ("select");
		TargetChar = 4;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		DspUpdate ();
	}

	public void ButtonOshioki5()
	{
		if(TitleControll.g_info_oshiokiLv[4] == 0)
			return;

		GcObject.SndSe1Play ("select");
		TargetChar = 5;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		DspUpdate ();
	}


	/// <summary>
	/// Selects character 1 with no level check and no sound. It sets the level-1 bar and hides the
	/// familiar panel at once; Char2Set to Char5Set do the same for their own character.
	/// </summary>
	public void Char1Set()
	{
		// If the stored level is still 0, DspUpdate returns early, so this level-1 bar stays and
		// no character is drawn; otherwise DspUpdate replaces it with the bar for the stored
		// level.
		CharImage[0].sprite = CharLv1Sprite[0];
		TargetChar = 1;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		TsukaimaPanel.transform.localPosition = new Vector2 (5000f, 5000f);
		DspUpdate ();
	}


	public void Char2Set()
	{
		CharImage[1].sprite = CharLv1Sprite[1];
		TargetChar = 2;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		TsukaimaPanel.transform.localPosition = new Vector2 (5000f, 5000f);
		DspUpdate ();
	}


	public void Char3Set()
	{
		CharImage[2].sprite = CharLv1Sprite[2];
		TargetChar = 3;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		TsukaimaPanel.transform.localPosition = new Vector2 (5000f, 5000f);
		DspUpdate ();
	}


	public void Char4Set()
	{
		CharImage[3].sprite = CharLv1Sprite[3];
		TargetChar = 4;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [4].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [4].sprite = BlankSprite;
		TsukaimaPanel.transform.localPosition = new Vector2 (5000f, 5000f);
		DspUpdate ();
	}

	public void Char5Set()
	{
		CharImage[4].sprite = CharLv1Sprite[4];
		TargetChar = 5;
		OshiokiImage [0].sprite = BlankSprite;
		OshiokiImage [1].sprite = BlankSprite;
		OshiokiImage [2].sprite = BlankSprite;
		OshiokiImage [3].sprite = BlankSprite;
		FaceImage [0].sprite = BlankSprite;
		FaceImage [1].sprite = BlankSprite;
		FaceImage [2].sprite = BlankSprite;
		FaceImage [3].sprite = BlankSprite;
		TsukaimaPanel.transform.localPosition = new Vector2 (5000f, 5000f);
		DspUpdate ();
	}

}
