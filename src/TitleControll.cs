/*
 * Holds the game's persistent state as public static fields, loads it from PlayerPrefs the first
 * time the title screen starts in a process, and writes it back through SaveGameData from the end
 * button and when the application quits. Values wider than 32 bits are stored as two int keys,
 * high word first, and rebuilt on load through uint casts. The title buttons start, reset or share
 * the game. Static helpers format large numbers and times as short strings, compute the magic
 * gained per tap and roll treasure drops. On quit the class estimates how long the castle HP will
 * last and registers local notifications, which Start cancels on the next launch.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;

/// <summary>
/// Every data field is static, so the state outlives scene loads and can be read or written without
/// an instance; only Start, the button handlers and OnApplicationQuit need this component in a
/// scene.
/// </summary>
public class TitleControll : MonoBehaviour {
	
	//--------------------------------------------------------------
	public const float SKILL1_ACTIVE_TIME = 300.0f;
	public const float SKILL2_ACTIVE_TIME = 300.0f;
	public const float SKILL3_ACTIVE_TIME = 300.0f;
	/// <summary>
	/// SKILL4 is the only skill whose active time is not 300; it is 1.0.
	/// </summary>
	public const float SKILL4_ACTIVE_TIME = 1.0f;
	public const float SKILL5_ACTIVE_TIME = 300.0f;
	public const float SKILL6_ACTIVE_TIME = 300.0f;
	
	/// <summary>
	/// Each disable time, and SKILL_RESET_TIME below, works out to 60 * 60 = 3600.
	/// </summary>
	public const float SKILL1_DISABLE_TIME = 60.0f * 60.0f;
	public const float SKILL2_DISABLE_TIME = 60.0f * 60.0f;
	public const float SKILL3_DISABLE_TIME = 60.0f * 60.0f;
	public const float SKILL4_DISABLE_TIME = 60.0f * 60.0f;
	public const float SKILL5_DISABLE_TIME = 60.0f * 60.0f;
	public const float SKILL6_DISABLE_TIME = 60.0f * 60.0f;
	public const float SKILL_RESET_TIME = 60.0f * 60.0f;
	
	/// <summary>
	/// The three material times step from 600 to 3600 to 21600 (6 * 60 * 60).
	/// </summary>
	public const float SOZAI1_TIME = 10.0f * 60.0f;
	public const float SOZAI2_TIME = 60.0f * 60.0f;
	public const float SOZAI3_TIME = 6.0f * 60.0f * 60.0f;
	
	public const float SHOP1_TIME = 60.0f * 60.0f;
	/// <summary>
	/// Shop 1 uses 3600 and shop 2 twice that, 7200.
	/// </summary>
	public const float SHOP2_TIME = 2.0f * 60.0f * 60.0f;
	
	public const float GATYA_TIME = 60.0f * 60.0f;
	
	//--------------------------------------------------------------
	public const int ITEM_NUM_SOZAI_TATE = 0;
	/// <summary>
	/// Item numbers run from 0 to 104 with no gaps and index g_info_itemFlag and g_info_itemNum,
	/// whose length of 105 is one more than the highest number; adding an item means widening both
	/// arrays and the literal 105 in the load, clear and save loops.
	/// </summary>
	public const int ITEM_NUM_SOZAI_SLIME = 1;
	public const int ITEM_NUM_SOZAI_KEMONO = 2;
	public const int ITEM_NUM_SOZAI_UNDEAD = 3;
	public const int ITEM_NUM_SOZAI_KUMA = 4;
	public const int ITEM_NUM_SOZAI_HIKOU = 5;
	public const int ITEM_NUM_SOZAI_AKUMA = 6;
	public const int ITEM_NUM_SOZAI_DRAGON = 7;
	public const int ITEM_NUM_SOZAI_JEWEL = 8;
	public const int ITEM_NUM_SOZAI_ORB = 9;
	public const int ITEM_NUM_SOZAI_RINNE = 10;
	public const int ITEM_NUM_DRUG_REVIVE = 11;
	public const int ITEM_NUM_DRUG_POWER = 12;
	public const int ITEM_NUM_DRUG_DARK = 13;
	public const int ITEM_NUM_DRUG_STAMINA = 14;
	public const int ITEM_NUM_DRUG_SPEED = 15;
	public const int ITEM_NUM_DRUG_MAGIC = 16;
	public const int ITEM_NUM_DRUG_SHIELD = 17;
	public const int ITEM_NUM_DRINK_REVIVE = 18;
	public const int ITEM_NUM_DRINK_POWER = 19;
	public const int ITEM_NUM_DRINK_DARK = 20;
	public const int ITEM_NUM_DRINK_STAMINA = 21;
	public const int ITEM_NUM_DRINK_SPEED = 22;
	public const int ITEM_NUM_DRINK_MAGIC = 23;
	public const int ITEM_NUM_DRINK_SHIELD = 24;
	public const int ITEM_NUM_ORB_REVIVE = 25;
	public const int ITEM_NUM_ORB_POWER = 26;
	public const int ITEM_NUM_ORB_DARK = 27;
	public const int ITEM_NUM_ORB_STAMINA = 28;
	public const int ITEM_NUM_ORB_SPEED = 29;
	public const int ITEM_NUM_ORB_MAGIC = 30;
	public const int ITEM_NUM_ORB_SHIELD = 31;
	public const int ITEM_NUM_GOKIN_NML = 32;
	public const int ITEM_NUM_GOKIN_DEVIL = 33;
	public const int ITEM_NUM_GOKIN_DRAGON = 34;
	public const int ITEM_NUM_DRUG_DOPING = 35;
	public const int ITEM_NUM_DRUG_DEVIL = 36;
	public const int ITEM_NUM_DRUG_DRAGON = 37;
	public const int ITEM_NUM_DRINK_DOPING = 38;
	public const int ITEM_NUM_DRINK_DEVIL = 39;
	public const int ITEM_NUM_DRINK_DRAGON = 40;
	public const int ITEM_NUM_ORB_ENERGY = 41;
	public const int ITEM_NUM_ORB_DEVIL = 42;
	public const int ITEM_NUM_ORB_DRAGON = 43;
	public const int ITEM_NUM_SHINKA_MACHINE = 44;
	public const int ITEM_NUM_SHINKA_KYOJIN = 45;
	public const int ITEM_NUM_SHINKA_MEGAMI = 46;
	public const int ITEM_NUM_SHINKA_MAJIN = 47;
	
	/// <summary>
	/// Numbers 48 to 104 form 19 groups of three consecutive values, so group k (counting from 0)
	/// starts at 48 + 3k; the DRAGON group is k = 8 and starts at 72.
	/// </summary>
	public const int ITEM_NUM_FIELD_SLIME1 = 48;
	public const int ITEM_NUM_FIELD_SLIME2 = 49;
	public const int ITEM_NUM_FIELD_SLIME3 = 50;
	public const int ITEM_NUM_FIELD_KEMONO1 = 51;
	public const int ITEM_NUM_FIELD_KEMONO2 = 52;
	public const int ITEM_NUM_FIELD_KEMONO3 = 53;
	public const int ITEM_NUM_FIELD_UNDEAD1 = 54;
	public const int ITEM_NUM_FIELD_UNDEAD2 = 55;
	public const int ITEM_NUM_FIELD_UNDEAD3 = 56;
	public const int ITEM_NUM_FIELD_KUMA1 = 57;
	public const int ITEM_NUM_FIELD_KUMA2 = 58;
	public const int ITEM_NUM_FIELD_KUMA3 = 59;
	public const int ITEM_NUM_FIELD_HIKOU1 = 60;
	public const int ITEM_NUM_FIELD_HIKOU2 = 61;
	public const int ITEM_NUM_FIELD_HIKOU3 = 62;
	public const int ITEM_NUM_FIELD_KENSHI1 = 63;
	public const int ITEM_NUM_FIELD_KENSHI2 = 64;
	public const int ITEM_NUM_FIELD_KENSHI3 = 65;
	public const int ITEM_NUM_FIELD_AKUMA1 = 66;
	public const int ITEM_NUM_FIELD_AKUMA2 = 67;
	public const int ITEM_NUM_FIELD_AKUMA3 = 68;
	public const int ITEM_NUM_FIELD_UTYUUJIN1 = 69;
	public const int ITEM_NUM_FIELD_UTYUUJIN2 = 70;
	public const int ITEM_NUM_FIELD_UTYUUJIN3 = 71;
	public const int ITEM_NUM_FIELD_DRAGON1 = 72;
	public const int ITEM_NUM_FIELD_DRAGON2 = 73;
	public const int ITEM_NUM_FIELD_DRAGON3 = 74;
	public const int ITEM_NUM_FIELD_MADOUSHI1 = 75;
	public const int ITEM_NUM_FIELD_MADOUSHI2 = 76;
	public const int ITEM_NUM_FIELD_MADOUSHI3 = 77;
	public const int ITEM_NUM_FIELD_KIMO1 = 78;
	public const int ITEM_NUM_FIELD_KIMO2 = 79;
	public const int ITEM_NUM_FIELD_KIMO3 = 80;
	public const int ITEM_NUM_FIELD_MACHINE1 = 81;
	public const int ITEM_NUM_FIELD_MACHINE2 = 82;
	public const int ITEM_NUM_FIELD_MACHINE3 = 83;
	public const int ITEM_NUM_FIELD_KYOJIN1 = 84;
	public const int ITEM_NUM_FIELD_KYOJIN2 = 85;
	public const int ITEM_NUM_FIELD_KYOJIN3 = 86;
	public const int ITEM_NUM_FIELD_YOKURYU1 = 87;
	public const int ITEM_NUM_FIELD_YOKURYU2 = 88;
	public const int ITEM_NUM_FIELD_YOKURYU3 = 89;
	public const int ITEM_NUM_FIELD_ONNAAKUMA1 = 90;
	public const int ITEM_NUM_FIELD_ONNAAKUMA2 = 91;
	public const int ITEM_NUM_FIELD_ONNAAKUMA3 = 92;
	public const int ITEM_NUM_FIELD_DAIAKUMA1 = 93;
	public const int ITEM_NUM_FIELD_DAIAKUMA2 = 94;
	public const int ITEM_NUM_FIELD_DAIAKUMA3 = 95;
	public const int ITEM_NUM_FIELD_MEGAMI1 = 96;
	public const int ITEM_NUM_FIELD_MEGAMI2 = 97;
	public const int ITEM_NUM_FIELD_MEGAMI3 = 98;
	public const int ITEM_NUM_FIELD_MAJIN1 = 99;
	public const int ITEM_NUM_FIELD_MAJIN2 = 100;
	public const int ITEM_NUM_FIELD_MAJIN3 = 101;
	public const int ITEM_NUM_FIELD_ALL1 = 102;
	public const int ITEM_NUM_FIELD_ALL2 = 103;
	public const int ITEM_NUM_FIELD_ALL3 = 104;
	
	//--------------------------------------------------------------
	//-- システム制御系 --
	public static ulong g_system_systemTimer = 0;
	/// <summary>
	/// Holds year*10000 + month*100 + day once a date has been stored, or 0 until then;
	/// SaveGameData never writes it, and only OnApplicationQuit stores it, only while it is still
	/// 0.
	/// </summary>
	public static int g_system_todayInt = 0;
	public static int g_system_loginFlag = 0;
	
	//-- 基本パラメータ系 --
	public static int g_info_gameStage = 0;
	public static int g_info_tutorialState = 0;
	/// <summary>
	/// Saved as Maryoku1 (high word) and Maryoku2 (low word); with no save, Start reads 300 from
	/// the low-word default, while ClearSaveData sets 100.
	/// </summary>
	public static ulong g_info_maryokuCnt = 0;
	/// <summary>
	/// g_info_getMaryokuCnt and g_info_attackCnt are not saved or loaded here; ClearSaveData only
	/// zeroes them.
	/// </summary>
	public static ulong g_info_getMaryokuCnt = 0;
	public static ulong g_info_attackCnt = 0;
	/// <summary>
	/// Signed 64-bit, saved as CastleHp1/CastleHp2; Start reads each half through a uint cast
	/// before widening, so the low half never sign-extends.
	/// </summary>
	public static long g_info_castleHp = 500;
	public static int g_info_shinkoStep = 0;
	/// <summary>
	/// Defaults to 300 when no save exists, and ClearSaveData leaves it unchanged, so jewels carry
	/// over both a new game and a tensei clear.
	/// </summary>
	public static int g_info_jewelCnt = 0;
	public static int g_info_sozai1Cnt = 0;
	public static int g_info_sozai2Cnt = 0;
	public static int g_info_sozai3Cnt = 0;
	
	//-- 魔王関連 --
	public static int g_info_maouLv = 1;
	
	//-- スキル関連 --
	public static int g_info_skillActive = 0;
	/// <summary>
	/// g_info_skillActive above is a bit set: the shown code tests 0x02 with skill2Lv, 0x10 with
	/// skill5Lv and 0x20 with skill6Lv. Skill levels start at 1 and survive a tensei clear.
	/// </summary>
	public static int g_info_skill1Lv = 1;
	public static int g_info_skill2Lv = 1;
	public static int g_info_skill3Lv = 1;
	public static int g_info_skill4Lv = 1;
	public static int g_info_skill5Lv = 1;
	public static int g_info_skill6Lv = 1;
	/// <summary>
	/// The skill timers and the reset timer are floats saved with SetFloat; ClearSaveData zeroes
	/// them in both modes.
	/// </summary>
	public static float g_info_skill1Timer = 0.0f;
	public static float g_info_skill2Timer = 0.0f;
	public static float g_info_skill3Timer = 0.0f;
	public static float g_info_skill4Timer = 0.0f;
	public static float g_info_skill5Timer = 0.0f;
	public static float g_info_skill6Timer = 0.0f;
	public static float g_info_skillResetTimer = 0.0f;
	
	//-- 魔物関連 --
	public static int[] g_info_monsterLv = new int[ 18 ];
	/// <summary>
	/// Both monster arrays hold 18 entries, matching the literal 18 in the load, clear and save
	/// loops; their keys run MonsterLv0..MonsterLv17 and MonsterRank0..MonsterRank17.
	/// </summary>
	public static int[] g_info_monsterRank = new int[ 18 ];
	
	//-- 素材関連 --
	public static int g_info_sozaiActive = 0;
	public static float g_info_sozai1Timer = 0.0f;
	public static float g_info_sozai2Timer = 0.0f;
	public static float g_info_sozai3Timer = 0.0f;
	/// <summary>
	/// Five entries saved as Oshioki1Lv..Oshioki5Lv, so each key number is the array index plus
	/// one; both clear modes zero them.
	/// </summary>
	public static int[] g_info_oshiokiLv = new int[ 5 ];
	
	//-- アイテム関連 --
	public static int[] g_info_itemFlag = new int[ 105 ];
	/// <summary>
	/// Per-item flags and counts are keyed ItemFlagN and ItemNumN with N from 0 to 104; a tensei
	/// clear keeps both arrays.
	/// </summary>
	public static int[] g_info_itemNum = new int[ 105 ];
	/// <summary>
	/// The stock maximum starts at 1 and survives a tensei clear, while the stock state below is
	/// cleared in both modes.
	/// </summary>
	public static int g_info_itemStkMax = 1;
	/// <summary>
	/// Start masks this to its low 8 bits each time it runs, even when loading is skipped.
	/// </summary>
	public static int g_info_itemStkState = 0;
	
	//-- ショップ関連 --
	public static float g_info_shop1Timer = 0.0f;
	public static float g_info_shop2Timer = 0.0f;
	public static float g_info_gatyaTimer = 0.0f;
	
	//-- 勲章関連 --
	public static int g_info_kunsyoState = 0;
	/// <summary>
	/// A percentage added to 100 in CalcTapMaryokuValue; it is neither saved nor loaded here, so it
	/// starts at 0 in each process.
	/// </summary>
	public static int g_info_kunsyoBns = 0;
	
	//-- 設定関連 --
	public static int g_settei_bgm = 1;
	public static int g_settei_se = 1;
	public static int g_settei_cv = 1;
	
	//-------表示用一時データ---------
	public static int g_tmp_treasureKind1 = 0;
	/// <summary>
	/// The five treasure kinds are neither saved, loaded nor cleared in this class.
	/// </summary>
	public static int g_tmp_treasureKind2 = 0;
	public static int g_tmp_treasureKind3 = 0;
	public static int g_tmp_treasureKind4 = 0;
	public static int g_tmp_treasureKind5 = 0;
	
	/// <summary>
	/// Static, so once set to false it stays false for the process, and later Start calls from any
	/// instance skip loading and keep the in-memory state.
	/// </summary>
	private static bool isFirst = true;
		
	
	//============================================================
	//============================================================
	void Start () {
		// On the first Start in a process, copies every saved key into the static fields, using
		// defaults that mostly match the field initializers; maryoku and jewels instead default to
		// 300.
		int i = 0;
		
		// Runs before the isFirst check, so every Start keeps only the low 8 bits of the item
		// stock state.
		g_info_itemStkState &= 0xff;
		
		if( !isFirst ){
			return;
		}
				
		// Keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		UniLocalNotification.Initialize();
		// Notifications registered by OnApplicationQuit in the last session are cancelled at
		// launch, so they do not fire while the game is open again.
		UniLocalNotification.CancelAll();
		
		//------セーブデータ読込み-----
		//-- ｼｽﾃﾑﾀｲﾏｰ分割
		uint iTmp1 = (uint)PlayerPrefs.GetInt( "SystemTimer1" ,0);
		// The (uint) casts undo the sign of the stored ints: a low word saved as -1 comes back as
		// 4294967295, so adding it to the shifted high word restores the exact 64-bit value.
		uint iTmp2 = (uint)PlayerPrefs.GetInt( "SystemTimer2" ,0);
		ulong uiTmp;
		uiTmp = iTmp1;
		// The first int is the high word and the second the low word.
		uiTmp <<= 32;
		g_system_systemTimer = uiTmp + iTmp2;
		g_system_todayInt = PlayerPrefs.GetInt( "TodayInt" ,0);
		g_system_loginFlag = PlayerPrefs.GetInt( "LogIn",0);
		
		//---基本パラメータ
		g_info_gameStage = PlayerPrefs.GetInt( "Stage" ,0);
		g_info_tutorialState = PlayerPrefs.GetInt( "Tutorial" ,0);
		//-- 魔力MAX値の64bit分割
		iTmp1 = (uint)PlayerPrefs.GetInt( "Maryoku1" ,0);
		// Example: 5,000,000,000 is saved as Maryoku1 = 1 and Maryoku2 = 705,032,704, and (1 <<
		// 32) + 705,032,704 gives it back; with no save the pair reads 0 and 300.
		iTmp2 = (uint)PlayerPrefs.GetInt( "Maryoku2" ,300);
		uiTmp = iTmp1;
		uiTmp <<= 32;
		g_info_maryokuCnt = uiTmp + iTmp2;
		//-- 魔王ＨＰ値の64bit分割
		long llTmp1 = (uint)PlayerPrefs.GetInt( "CastleHp1" ,0);
		// Both halves are read through uint before widening to long, so a low half above
		// int.MaxValue stays positive; the defaults give 500, the field's initial value.
		long llTmp2 = (uint)PlayerPrefs.GetInt( "CastleHp2" ,500);
		llTmp1 <<= 32;
		g_info_castleHp = llTmp1 + llTmp2;
		g_info_shinkoStep = PlayerPrefs.GetInt( "ShinkoStep" ,0);
		g_info_jewelCnt = PlayerPrefs.GetInt( "Jewel" , 300);
		g_info_sozai1Cnt = PlayerPrefs.GetInt( "Sozai1" , 0);
		g_info_sozai2Cnt = PlayerPrefs.GetInt( "Sozai2" , 0);
		g_info_sozai3Cnt = PlayerPrefs.GetInt( "Sozai3" , 0);
		
		//---魔王関連
		g_info_maouLv = PlayerPrefs.GetInt( "MaouLv" ,1 );
		
		//---スキル関連
		g_info_skillActive = PlayerPrefs.GetInt( "SkillActive" ,0 );
		g_info_skill1Lv = PlayerPrefs.GetInt( "Skill1Lv" ,1 );
		g_info_skill2Lv = PlayerPrefs.GetInt( "Skill2Lv" ,1 );
		g_info_skill3Lv = PlayerPrefs.GetInt( "Skill3Lv" ,1 );
		g_info_skill4Lv = PlayerPrefs.GetInt( "Skill4Lv" ,1 );
		g_info_skill5Lv = PlayerPrefs.GetInt( "Skill5Lv" ,1 );
		g_info_skill6Lv = PlayerPrefs.GetInt( "Skill6Lv" ,1 );
		g_info_skill1Timer =  PlayerPrefs.GetFloat( "Skill1Timer" ,0.0f );
		g_info_skill2Timer =  PlayerPrefs.GetFloat( "Skill2Timer" ,0.0f );
		g_info_skill3Timer =  PlayerPrefs.GetFloat( "Skill3Timer" ,0.0f );
		g_info_skill4Timer =  PlayerPrefs.GetFloat( "Skill4Timer" ,0.0f );
		g_info_skill5Timer =  PlayerPrefs.GetFloat( "Skill5Timer" ,0.0f );
		g_info_skill6Timer =  PlayerPrefs.GetFloat( "Skill6Timer" ,0.0f );
		g_info_skillResetTimer = PlayerPrefs.GetFloat( "SkillResetTimer" ,0.0f );
		
		//---魔物関連
		
		//---素材関連
		g_info_sozaiActive = PlayerPrefs.GetInt( "SozaiActive" ,0 );
		g_info_sozai1Timer = PlayerPrefs.GetFloat( "Sozai1Timer" ,0.0f );
		g_info_sozai2Timer = PlayerPrefs.GetFloat( "Sozai2Timer" ,0.0f );
		g_info_sozai3Timer = PlayerPrefs.GetFloat( "Sozai3Timer" ,0.0f );
		g_info_oshiokiLv[0] = PlayerPrefs.GetInt( "Oshioki1Lv" ,0 );
		g_info_oshiokiLv[1] = PlayerPrefs.GetInt( "Oshioki2Lv" ,0 );
		g_info_oshiokiLv[2] = PlayerPrefs.GetInt( "Oshioki3Lv" ,0 );
		g_info_oshiokiLv[3] = PlayerPrefs.GetInt( "Oshioki4Lv" ,0 );
		g_info_oshiokiLv[4] = PlayerPrefs.GetInt( "Oshioki5Lv" ,0 );
		
		//---アイテム関連
		g_info_itemStkMax = PlayerPrefs.GetInt( "ItemStkMax" ,1 );
		// The value read here is not masked to 8 bits until a later Start call, because the mask
		// at the top ran before loading.
		g_info_itemStkState = PlayerPrefs.GetInt( "ItemStkState" ,0 );
		
		//---ショップ関連
		g_info_shop1Timer = PlayerPrefs.GetFloat( "Shop1Timer" ,0.0f );
		g_info_shop2Timer = PlayerPrefs.GetFloat( "Shop2Timer" ,0.0f );
		g_info_gatyaTimer = PlayerPrefs.GetFloat( "GatyaTimer" ,0.0f );
		
		//---勲章関連
		g_info_kunsyoState = PlayerPrefs.GetInt( "Kunsyo" ,0 );
		
		//---設定関連
		g_settei_bgm = PlayerPrefs.GetInt( "BGM" ,1 );
		g_settei_se = PlayerPrefs.GetInt( "SE" ,1 );
		g_settei_cv = PlayerPrefs.GetInt( "CV" ,1 );
		
		//-一部データを配列にて読込
		for( i=0;i<18;i++ ){
			// Keys are built by appending the index, e.g. MonsterLv0 to MonsterLv17; SaveGameData
			// uses the same scheme, and the two must stay in step.
			g_info_monsterLv[i] = PlayerPrefs.GetInt( "MonsterLv"+i.ToString() ,0 );
			g_info_monsterRank[i] = PlayerPrefs.GetInt( "MonsterRank"+i.ToString() ,0 );
		}
		
		for( i=0;i<105;i++ ){
			g_info_itemFlag[i] = PlayerPrefs.GetInt( "ItemFlag"+i.ToString() ,0 );
			g_info_itemNum[i] = PlayerPrefs.GetInt( "ItemNum"+i.ToString() ,0 );
		}
		
		//--ver2.06以前のスピード２倍が含まれていた場合の補正
		if( (g_info_kunsyoState & 0x0f ) > 0x04 ){
			// Caps the low four bits of the medal state at 4 and keeps the higher bits: 0x37
			// becomes 0x34, while 0x33 is left alone. The mask literal is a uint, so the AND is
			// done in long and then cast back to int.
			g_info_kunsyoState = (int)(g_info_kunsyoState & 0xfffffff0);
			g_info_kunsyoState |= 0x04;
		}
		
		// Set only after every key has been read, so loading happens once per process.
		isFirst = false;
		
	}
	
	//============================================================
	//============================================================
	void Update(){}
	
	//============================================================
	//============================================================
	public void ButtonStart() {
	
		// Replaces the current scenes with LoadScene; the state Start loaded stays in the static
		// fields.
		SceneManager.LoadSceneAsync( "LoadScene", LoadSceneMode.Single );
	}
	
	public void ButtonEnd() {
		// Saves before asking to quit; OnApplicationQuit saves again as the application closes.
		SaveGameData();
		Application.Quit();
	}

	public void ButtonNew() {
		// Performs a full, non-tensei clear of the in-memory statics only; nothing is written to
		// PlayerPrefs here, so the stored save stays as it was until SaveGameData next runs.
		ClearSaveData( false );
		SceneManager.LoadSceneAsync( "LoadScene", LoadSceneMode.Single );
	}
	
	public void ButtonApp() {
		Application.OpenURL( "https://apps.example/index2.html");
	}
	
	public void ButtonKiyaku() {
		Application.OpenURL("http://maker.example/appli-rules.html");
	}
	
	public void ButtonShare() {
		// Hands a fixed message, a store link and the share image from StreamingAssets to the
		// Share coroutine.
		StartCoroutine(Share("スマホゲーム「放置魔王」無料配信中！", "https://play.google.com/store/apps/details?id=com.example.HouchiMaou", Application.streamingAssetsPath+"/share.jpg"));
	}
	
	//============================================================
	//============================================================
	private IEnumerator Share(string text, string url, string streamAssetsImagePath) {
		// Reads the image through WWW, since a StreamingAssets path need not be a plain file on
		// every platform; the yield waits until the read completes.
		WWW www = new WWW( streamAssetsImagePath );
		yield return www;

		string imagePath = Application.temporaryCachePath+"/shareimage.jpg";
		// Copies the bytes into the temporary cache so SocialConnector gets a regular file path;
		// every share overwrites the same file.
		System.IO.File.WriteAllBytes(imagePath, www.bytes);

		SocialConnector.SocialConnector.Share (text, url, imagePath);
	}
	
	//============================================================
	//============================================================
	public static string ChgStrNum5(ulong num,  bool marume) {
		// Writes num with four significant digits and a Japanese myriad unit (万 = 10^4, 億 = 10^8,
		// 兆 = 10^12, 京 = 10^16), with the decimal point placed so the digits before the unit count
		// that unit; each digit goes through ChgStrNum. Example: 123456 takes the >= 100000 branch
		// and becomes 12.34万 with n = 2.
		string str="";
		// n records where the point sits, for marume: 1 means three digits before it, 2 means two,
		// 3 means one; 0 means no point, and those strings are never trimmed.
		short n = 0;
		// The top branch treats num / 10^18 as one digit, so the result reads in units of 京: 1.2 ×
		// 10^18 becomes 120.0京.
		if (num>=1000000000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000000000);
			str += TitleControll.ChgStrNum((num/100000000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += "京";
			n = 1;
		}else if (num>=100000000000000000) {
			str += TitleControll.ChgStrNum(num/100000000000000000);
			str += TitleControll.ChgStrNum((num/10000000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += "京";
			n = 2;
		}else if (num>=10000000000000000) {
			str += TitleControll.ChgStrNum(num/10000000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += "京";
			n = 3;
		}else if (num>=1000000000000000) {
			// Four-digit counts such as 1234兆 get no point and keep n = 0, so marume leaves them
			// alone.
			str += TitleControll.ChgStrNum(num/1000000000000000);
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += "兆";
		}else if (num>=100000000000000) {
			str += TitleControll.ChgStrNum(num/100000000000000);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += "兆";
			n = 1;
		}else if (num>=10000000000000) {
			str += TitleControll.ChgStrNum(num/10000000000000);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += "兆";
			n = 2;
		}else if (num>=1000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += "兆";
			n = 3;
		}else if (num>=100000000000) {
			str += TitleControll.ChgStrNum(num/100000000000);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += "億";
		}else if (num>=10000000000) {
			str += TitleControll.ChgStrNum(num/10000000000);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += "億";
			n = 1;
		}else if (num>=1000000000) {
			str += TitleControll.ChgStrNum(num/1000000000);
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += "億";
			n = 2;
		}else if (num>=100000000) {
			str += TitleControll.ChgStrNum(num/100000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += "億";
			n = 3;
		}else if (num>=10000000) {
			str += TitleControll.ChgStrNum(num/10000000);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += "万";
		}else if (num>=1000000) {
			str += TitleControll.ChgStrNum(num/1000000);
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += "万";
			n = 1;
		}else if (num>=100000) {
			str += TitleControll.ChgStrNum(num/100000);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += TitleControll.ChgStrNum((num/100)%10);
			str += "万";
			n = 2;
		}else if (num>=10000) {
			str += TitleControll.ChgStrNum(num/10000);
			str += ".";
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += TitleControll.ChgStrNum((num/100)%10);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += "万";
			n = 3;
		}else if (num>=1000) {
			// Below 10000 the number is written out in full with no unit.
			str += TitleControll.ChgStrNum(num/1000);
			str += TitleControll.ChgStrNum((num/100)%10);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += TitleControll.ChgStrNum(num%10);
		}else if (num>=100) {
			str += TitleControll.ChgStrNum(num/100);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += TitleControll.ChgStrNum(num%10);
		}else if (num>=10) {
			str += TitleControll.ChgStrNum(num/10);
			str += TitleControll.ChgStrNum(num%10);
		}else{
			str += TitleControll.ChgStrNum(num);
		}
		
		// Trims trailing zeros after the point. This relies on every string with a point having
		// exactly four digits at indices 0 to 4 around a point at index 3, 2 or 1.
		if( marume ){
			if( n == 1 ){
				// For n = 1, a zero last digit removes both the point and that digit: 1230000
				// gives 123.0万, which becomes 123万.
				if( str.Substring(4,1) == "0" ){
					str = str.Remove(3,2);
				}
			}else if( n == 2 ){
				// For n = 2, 120000 gives 12.00万, and the two zeros go along with the point,
				// leaving 12万; 123000 gives 12.30万 and loses only its last zero, leaving 12.3万.
				if( str.Substring(3,2) == "00" ){	str = str.Remove(2,3);	}
				else if( str.Substring(4,1) == "0" ){	str = str.Remove(4,1);	}
			}else if( n == 3 ){
				// For n = 3, 10000 gives 1.000万, which becomes 1万; 12000 gives 1.200万, which
				// becomes 1.2万; 12300 gives 1.230万, which becomes 1.23万.
				if( str.Substring(2,3) == "000" ){	str = str.Remove(1,4);	}
				else if( str.Substring(3,2) == "00" ){	str = str.Remove(3,2);	}
				else if( str.Substring(4,1) == "0" ){	str = str.Remove(4,1);	}
			}
		}
		
		return str;
	}
	
	
	/// <summary>
	/// Writes num with three significant digits and a letter for each factor of 1000 (A = 10^3, B =
	/// 10^6, up to F = 10^18), with the point placed so the digits before it count that unit.
	/// Example: 12345 gives 12.3A and 1234567 gives 1.23B. Below 1000 the plain number is written,
	/// and zeros are never trimmed.
	/// </summary>
	public static string ChgStrNum4(ulong num) {
		string str="";
		// In this branch num / 10^18 is a single digit: 1.2 × 10^18 gives 1.20F.
		if (num>=1000000000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000000)%10);
			str += "F";
		}else if (num>=100000000000000000) {
			str += TitleControll.ChgStrNum(num/100000000000000000);
			str += TitleControll.ChgStrNum((num/10000000000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += "E";
		}else if (num>=10000000000000000) {
			str += TitleControll.ChgStrNum(num/10000000000000000);
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += "E";
		}else if (num>=1000000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += "E";
		}else if (num>=100000000000000) {
			str += TitleControll.ChgStrNum(num/100000000000000);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += "D";
		}else if (num>=10000000000000) {
			str += TitleControll.ChgStrNum(num/10000000000000);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += "D";
		}else if (num>=1000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += "D";
		}else if (num>=100000000000) {
			str += TitleControll.ChgStrNum(num/100000000000);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += "C";
		}else if (num>=10000000000) {
			str += TitleControll.ChgStrNum(num/10000000000);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += "C";
		}else if (num>=1000000000) {
			str += TitleControll.ChgStrNum(num/1000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += "C";
		}else if (num>=100000000) {
			str += TitleControll.ChgStrNum(num/100000000);
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += "B";
		}else if (num>=10000000) {
			str += TitleControll.ChgStrNum(num/10000000);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += "B";
		}else if (num>=1000000) {
			str += TitleControll.ChgStrNum(num/1000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += "B";
		}else if (num>=100000) {
			str += TitleControll.ChgStrNum(num/100000);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += "A";
		}else if (num>=10000) {
			str += TitleControll.ChgStrNum(num/10000);
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100)%10);
			str += "A";
		}else if (num>=1000) {
			str += TitleControll.ChgStrNum(num/1000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100)%10);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += "A";
		}else if (num>=100) {
			str += TitleControll.ChgStrNum(num/100);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += TitleControll.ChgStrNum(num%10);
		}else if (num>=10) {
			str += TitleControll.ChgStrNum(num/10);
			str += TitleControll.ChgStrNum(num%10);
		}else{
			str += TitleControll.ChgStrNum(num);
		}
		
		return str;
	}
	/// <summary>
	/// From 1000 upward it formats exactly like ChgStrNum4. Below 1000 it always writes four digits
	/// with leading zeros, so 42 becomes 0042 and 0 becomes 0000.
	/// </summary>
	public static string ChgStrNum0000(ulong num) {
		string str="";
		if (num>=1000000000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000000)%10);
			str += "F";
		}else if (num>=100000000000000000) {
			str += TitleControll.ChgStrNum(num/100000000000000000);
			str += TitleControll.ChgStrNum((num/10000000000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += "E";
		}else if (num>=10000000000000000) {
			str += TitleControll.ChgStrNum(num/10000000000000000);
			str += TitleControll.ChgStrNum((num/1000000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += "E";
		}else if (num>=1000000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += "E";
		}else if (num>=100000000000000) {
			str += TitleControll.ChgStrNum(num/100000000000000);
			str += TitleControll.ChgStrNum((num/10000000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += "D";
		}else if (num>=10000000000000) {
			str += TitleControll.ChgStrNum(num/10000000000000);
			str += TitleControll.ChgStrNum((num/1000000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += "D";
		}else if (num>=1000000000000) {
			str += TitleControll.ChgStrNum(num/1000000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000000)%10);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += "D";
		}else if (num>=100000000000) {
			str += TitleControll.ChgStrNum(num/100000000000);
			str += TitleControll.ChgStrNum((num/10000000000)%10);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += "C";
		}else if (num>=10000000000) {
			str += TitleControll.ChgStrNum(num/10000000000);
			str += TitleControll.ChgStrNum((num/1000000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += "C";
		}else if (num>=1000000000) {
			str += TitleControll.ChgStrNum(num/1000000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000000)%10);
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += "C";
		}else if (num>=100000000) {
			str += TitleControll.ChgStrNum(num/100000000);
			str += TitleControll.ChgStrNum((num/10000000)%10);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += "B";
		}else if (num>=10000000) {
			str += TitleControll.ChgStrNum(num/10000000);
			str += TitleControll.ChgStrNum((num/1000000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += "B";
		}else if (num>=1000000) {
			str += TitleControll.ChgStrNum(num/1000000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100000)%10);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += "B";
		}else if (num>=100000) {
			str += TitleControll.ChgStrNum(num/100000);
			str += TitleControll.ChgStrNum((num/10000)%10);
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += "A";
		}else if (num>=10000) {
			str += TitleControll.ChgStrNum(num/10000);
			str += TitleControll.ChgStrNum((num/1000)%10);
			str += ".";
			str += TitleControll.ChgStrNum((num/100)%10);
			str += "A";
		}else if (num>=1000) {
			str += TitleControll.ChgStrNum(num/1000);
			str += ".";
			str += TitleControll.ChgStrNum((num/100)%10);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += "A";
		}else{
			str += TitleControll.ChgStrNum(num/1000);
			str += TitleControll.ChgStrNum((num/100)%10);
			str += TitleControll.ChgStrNum((num/10)%10);
			str += TitleControll.ChgStrNum(num%10);
		}
		
		return str;
	}
	/// <summary>
	/// Turns a float count into H:MM:SS; the hour part and its colon are left out below 3600, and
	/// the ulong casts drop any fraction. Example: 3725.9 gives 1:02:05, and 125 gives 02:05.
	/// </summary>
	public static string ChgStrTime(float time) {
		string str="";
		if (time>=60.0f*60.0f) {
			str += TitleControll.ChgStrNum((ulong)time/(60*60));
			str += ":";
		}
		// Only the remainder under an hour is kept before the minutes are formatted; float % keeps
		// the fraction until the casts below.
		time = time%(60*60);
		// From ten minutes on the minutes already have two digits, so no leading "0" is added.
		if (time>=10.0f*60.0f) {
			str += TitleControll.ChgStrNum((ulong)time/600);
			str += TitleControll.ChgStrNum(((ulong)time/60)%10);
			str += ":";
		}else if (time>=60.0f) {
			str += "0";
			str += TitleControll.ChgStrNum((ulong)time/60);
			str += ":";
		}else{
			// Under one minute the minutes field is written as 00.
			str += "00:";
		}
		time = time%60;
		if (time>=10.0f) {
			str += TitleControll.ChgStrNum((ulong)time/10);
			str += TitleControll.ChgStrNum((ulong)time%10);
		}else{
			str += "0";
			str += TitleControll.ChgStrNum((ulong)time%10);
		}
		
		return str;
	}
	/// <summary>
	/// Maps 1 to 9 to their digit characters and every other value, 0 and anything above 9
	/// included, to "0"; the formatters above call it once per digit.
	/// </summary>
	public static string ChgStrNum(ulong num) {
		string str=string.Empty;
		if (num == 1) {
			str = "1";
		}else if (num == 2) {
			str = "2";
		}else if (num == 3) {
			str = "3";
		}else if (num == 4) {
			str = "4";
		}else if (num == 5) {
			str = "5";
		}else if (num == 6) {
			str = "6";
		}else if (num == 7) {
			str = "7";
		}else if (num == 8) {
			str = "8";
		}else if (num == 9) {
			str = "9";
		}else{
			str = "0";
		}
		return str;
	}
	
	//============================================================
	//============================================================
	//-- データ削除 --
	public static void ClearSaveData( bool isTensei ) {
		// Resets the static state in memory only, and nothing reaches PlayerPrefs until
		// SaveGameData runs. With isTensei true it keeps the skill levels, the material active
		// flags and timers, the stock maximum, the shop and gacha timers, the medal state and the
		// item arrays. In both modes it resets progress, maouLv, the skill timers, the monster
		// arrays and the oshioki levels. It never touches jewels, settings, the stored date or the
		// login flag.
		int i;
		
		g_system_systemTimer = 0;
		g_info_gameStage = 0;
		g_info_tutorialState = 0;
		// A cleared game starts at 100 here, not the 300 that a missing save gives in Start.
		g_info_maryokuCnt = 100;
		g_info_getMaryokuCnt = 0;
		g_info_attackCnt = 0;
		g_info_castleHp = 500;
		g_info_shinkoStep = 0;
		g_info_sozai1Cnt = 0;
		g_info_sozai2Cnt = 0;
		g_info_sozai3Cnt = 0;
		
		//---魔王関連
		g_info_maouLv = 1;
		
		//---スキル関連
		g_info_skillActive = 0;
		if( !isTensei ){
			g_info_skill1Lv = 1;
			g_info_skill2Lv = 1;
			g_info_skill3Lv = 1;
			g_info_skill4Lv = 1;
			g_info_skill5Lv = 1;
			g_info_skill6Lv = 1;
		}
		g_info_skill1Timer =  0.0f;
		g_info_skill2Timer =  0.0f;
		g_info_skill3Timer =  0.0f;
		g_info_skill4Timer =  0.0f;
		g_info_skill5Timer =  0.0f;
		g_info_skill6Timer =  0.0f;
		g_info_skillResetTimer = 0.0f;
		
		//---素材関連
		if( !isTensei ){ g_info_sozaiActive = 0; }
		if( !isTensei ){ g_info_sozai1Timer = 0.0f; }
		if( !isTensei ){ g_info_sozai2Timer = 0.0f; }
		if( !isTensei ){ g_info_sozai3Timer = 0.0f; }
		
		//---アイテム関連
		if( !isTensei ){ g_info_itemStkMax = 1; }
		// Cleared in both modes, unlike the stock maximum above it.
		g_info_itemStkState = 0;
		
		//---ショップ関連
		if( !isTensei ){ g_info_shop1Timer = 0.0f; }
		if( !isTensei ){ g_info_shop2Timer = 0.0f; }
		if( !isTensei ){ g_info_gatyaTimer = 0.0f; }
		
		//---勲章関連
		if( !isTensei ){ g_info_kunsyoState = 0; }
		
		//---設定関連は抹消しない
		
		//-一部データを配列にて初期化
		for( i=0;i<18;i++ ){
			g_info_monsterLv[i] = 0;
			g_info_monsterRank[i] = 0;
		}
		
		if( !isTensei ){
			for( i=0;i<105;i++ ){
				g_info_itemFlag[i] = 0;
				g_info_itemNum[i] = 0;
			}
		}
		
		// Cleared in both modes, even though a tensei clear keeps the material timers.
		for( i=0;i<5;i++ ){
			g_info_oshiokiLv[i] = 0;
		}
		
	}
	
	
	//============================================================
	//============================================================
	//-- データセーブ --
	public static void SaveGameData(){
		// Writes every persisted static under the same keys Start reads, then calls
		// PlayerPrefs.Save to flush them to storage. TodayInt is not written here;
		// OnApplicationQuit stores it on its own.
		int i=0;
				
		//-- ｼｽﾃﾑﾀｲﾏｰ分割
		PlayerPrefs.SetInt( "SystemTimer1" ,(int)(g_system_systemTimer>>32) );
		// The (int) cast keeps the bit pattern, so a low word of 4294967295 is stored as -1, and
		// Start turns it back with a uint cast.
		PlayerPrefs.SetInt( "SystemTimer2" ,(int)g_system_systemTimer );
		PlayerPrefs.SetInt( "LogIn",g_system_loginFlag );
		
		//---基本パラメータ
		PlayerPrefs.SetInt( "Stage" , g_info_gameStage );
		PlayerPrefs.SetInt( "Tutorial" , g_info_tutorialState );
		//-- 魔力MAX値の64bit分割
		PlayerPrefs.SetInt( "Maryoku1" , (int)(g_info_maryokuCnt>>32) );
		// Uses the same high/low split as the system timer; castle HP below does too.
		PlayerPrefs.SetInt( "Maryoku2" , (int)g_info_maryokuCnt );
		//-- 魔王ＨＰ値の64bit分割
		PlayerPrefs.SetInt( "CastleHp1" , (int)(g_info_castleHp>>32) );
		PlayerPrefs.SetInt( "CastleHp2" , (int)g_info_castleHp );
		
		PlayerPrefs.SetInt( "ShinkoStep" , g_info_shinkoStep );
		PlayerPrefs.SetInt( "Jewel" , g_info_jewelCnt );
		PlayerPrefs.SetInt( "Sozai1" , g_info_sozai1Cnt );
		PlayerPrefs.SetInt( "Sozai2" , g_info_sozai2Cnt );
		PlayerPrefs.SetInt( "Sozai3" , g_info_sozai3Cnt );
		
		//---魔王関連
		PlayerPrefs.SetInt( "MaouLv" , g_info_maouLv );
		
		//---スキル関連
		PlayerPrefs.SetInt( "SkillActive" , g_info_skillActive );
		PlayerPrefs.SetInt( "Skill1Lv" , g_info_skill1Lv );
		PlayerPrefs.SetInt( "Skill2Lv" , g_info_skill2Lv );
		PlayerPrefs.SetInt( "Skill3Lv" , g_info_skill3Lv );
		PlayerPrefs.SetInt( "Skill4Lv" , g_info_skill4Lv );
		PlayerPrefs.SetInt( "Skill5Lv" , g_info_skill5Lv );
		PlayerPrefs.SetInt( "Skill6Lv" , g_info_skill6Lv );
		PlayerPrefs.SetFloat( "Skill1Timer" , g_info_skill1Timer );
		PlayerPrefs.SetFloat( "Skill2Timer" , g_info_skill2Timer );
		PlayerPrefs.SetFloat( "Skill3Timer" , g_info_skill3Timer );
		PlayerPrefs.SetFloat( "Skill4Timer" , g_info_skill4Timer );
		PlayerPrefs.SetFloat( "Skill5Timer" , g_info_skill5Timer );
		PlayerPrefs.SetFloat( "Skill6Timer" , g_info_skill6Timer );
		PlayerPrefs.SetFloat( "SkillResetTimer" , g_info_skillResetTimer );
		
		//---魔物関連
		
		//---素材関連
		PlayerPrefs.SetInt( "SozaiActive" , g_info_sozaiActive );
		PlayerPrefs.SetFloat( "Sozai1Timer" , g_info_sozai1Timer );
		PlayerPrefs.SetFloat( "Sozai2Timer" , g_info_sozai2Timer );
		PlayerPrefs.SetFloat( "Sozai3Timer" , g_info_sozai3Timer );
		PlayerPrefs.SetInt( "Oshioki1Lv" , g_info_oshiokiLv[0] );
		PlayerPrefs.SetInt( "Oshioki2Lv" , g_info_oshiokiLv[1] );
		PlayerPrefs.SetInt( "Oshioki3Lv" , g_info_oshiokiLv[2] );
		PlayerPrefs.SetInt( "Oshioki4Lv" , g_info_oshiokiLv[3] );
		PlayerPrefs.SetInt( "Oshioki5Lv" , g_info_oshiokiLv[4] );
		
		//---アイテム関連
		PlayerPrefs.SetInt( "ItemStkMax" , g_info_itemStkMax );
		PlayerPrefs.SetInt( "ItemStkState" , g_info_itemStkState );
		
		//---ショップ関連
		PlayerPrefs.SetFloat( "Shop1Timer" , g_info_shop1Timer );
		PlayerPrefs.SetFloat( "Shop2Timer" , g_info_shop2Timer );
		PlayerPrefs.SetFloat( "GatyaTimer" , g_info_gatyaTimer );
		
		//---勲章関連
		PlayerPrefs.SetInt( "Kunsyo" , g_info_kunsyoState );
		
		//---設定関連
		PlayerPrefs.SetInt( "BGM" , g_settei_bgm );
		PlayerPrefs.SetInt( "SE" , g_settei_se );
		PlayerPrefs.SetInt( "CV" , g_settei_cv );
		
		//-一部データを配列にて保存
		for( i=0;i<18;i++ ){
			// The loop bounds 18 and 105 must match the array sizes and the matching loops in
			// Start and ClearSaveData.
			PlayerPrefs.SetInt( "MonsterLv"+i.ToString() , g_info_monsterLv[i] );
			PlayerPrefs.SetInt( "MonsterRank"+i.ToString() , g_info_monsterRank[i] );
		}
		for( i=0;i<105;i++ ){
			PlayerPrefs.SetInt( "ItemFlag"+i.ToString() , g_info_itemFlag[i] );
			PlayerPrefs.SetInt( "ItemNum"+i.ToString() , g_info_itemNum[i] );
		}
		
		PlayerPrefs.Save();
	}
	
	//============================================================
	//============================================================
	//-- タップあたりの魔力増加値算出処理 --
	//-- ※返り値：増加値
	public static ulong CalcTapMaryokuValue( short skillKind ){
		// Starts from maouLv times a multiplier that rises in level bands of 40: 1 below 40, then
		// 2, 3, 5, 9, 15, 40, 100, 200, and 500 from level 360 up. It then applies one skill bonus
		// chosen by skillKind, and last the medal bonus. Example: level 50 gives 100; with
		// skillKind 1, bit 0x02 set and skill2Lv 3, that becomes 100*130/100 = 130, and a
		// kunsyoBns of 0 leaves it at 130.
		ulong ullResult = 1;
		
		//---魔王ＬＶによる計算
		if( g_info_maouLv < 40 ){
			ullResult = (ulong)g_info_maouLv;
		}else if( g_info_maouLv < 80 ){
			ullResult = (ulong)g_info_maouLv * 2;
		}else if( g_info_maouLv < 120 ){
			ullResult = (ulong)g_info_maouLv * 3;
		}else if( g_info_maouLv < 160 ){
			ullResult = (ulong)g_info_maouLv * 5;
		}else if( g_info_maouLv < 200 ){
			ullResult = (ulong)g_info_maouLv * 9;
		}else if( g_info_maouLv < 240 ){
			ullResult = (ulong)g_info_maouLv * 15;
		}else if( g_info_maouLv < 280 ){
			ullResult = (ulong)g_info_maouLv * 40;
		}else if( g_info_maouLv < 320 ){
			ullResult = (ulong)g_info_maouLv * 100;
		}else if( g_info_maouLv < 360 ){
			ullResult = (ulong)g_info_maouLv * 200;
		}else{
			ullResult = (ulong)g_info_maouLv * 500;
		}
		
		//---スキルによるボーナス計算(掛け算)
		if( skillKind == 1 ){
			// skillKind 1 uses skill 2 (bit 0x02) and 2 uses skill 6 (bit 0x20); any other value
			// skips this bonus. Each level adds 10 percent, and integer division truncates: 7 at
			// level 1 gives 770/100 = 7.
			if( (g_info_skillActive & (0x02)) > 0 ){
				ullResult = (ulong)((long)ullResult * (100+(g_info_skill2Lv*10)) ) / 100;
			}
		}else if( skillKind == 2 ){
			if( (g_info_skillActive & (0x20)) > 0 ){
				ullResult = (ulong)((long)ullResult * (100+(g_info_skill6Lv*10)) ) / 100;
			}
		}
		
		//---勲章スキルによるボーナス計算(掛け算)
		ullResult = (ulong)((long)ullResult * (100+g_info_kunsyoBns) ) / 100;
		
		return ullResult;
	}
	
	//============================================================
	//============================================================
	//-- 宝箱枠抽選処理 --
	public static bool LotTreasureDrop(){
		// Draws a number from 0 to 9999 and returns true when it falls below dropLine, so dropLine
		// is the chance in hundredths of a percent; every stage band sets 500, which is 5 percent.
		bool ret = false;
		int dropLine=0;
		
		//--ステージによって基礎確率を変更
		if( g_info_gameStage <= 2 ){
			// The bands are tested in ascending order, so stage 3 falls in the <= 4 band.
			dropLine = 500;
		}else if( g_info_gameStage <= 4 ){
			dropLine = 500;
		}else if( g_info_gameStage <= 6 ){
			dropLine = 500;
		}else if( g_info_gameStage <= 8 ){
			dropLine = 500;
		}else if( g_info_gameStage <= 10 ){
			dropLine = 500;
		}else{
			dropLine = 500;
		}
		
		//---スキルによるボーナス計算
		if( (g_info_skillActive & (0x10)) > 0 ){
			// With skill 5 active (bit 0x10) each level adds 10 percent: skill5Lv 2 gives
			// 500*120/100 = 600, a 6 percent chance.
			dropLine = dropLine * (100 + (g_info_skill5Lv * 10)) / 100;
		}
		
		//--抽選--
		int lot = UnityEngine.Random.Range( 0,10000 );
		if( lot < dropLine ){
			ret = true;
		}
		
		return ret;
	}
	
	//============================================================
	//============================================================
	// アプリ終了時に処理される
	void OnApplicationQuit(){
		// Saves on exit and registers local notifications for the time away. i ends as the loop
		// index at which castle HP first reaches 0, or as 86400 when 86400 steps at the current
		// attack value are not enough.
		int i;
		//--侵攻時間計算：城ＨＰが０になるまで何秒かかるか算出--
		long llCastleHp = g_info_castleHp;
		// The attack value is read once and subtracted once per step; a value of 0 runs the loop
		// to 86400. Example: HP 500 and value 100 reach 0 on the fifth subtraction, at i = 4, so i
		// ends as 4.
		ulong value = MamonoControll.CalcTotalAttackValue( false );
		for(i=0; i<86400; i++ ){
			llCastleHp -= (long)value;
			if( llCastleHp <= 0){ 
				break; 
			}
		}
		
		//--ｾｰﾌﾞｷｬﾝｾﾙ予備対処
		TitleControll.SaveGameData();
		
		//---起動当日ならば本日の日付を保存
		if( g_system_todayInt == 0 ){
			// Stored only while no date is held; it is written straight to PlayerPrefs, not to
			// g_system_todayInt.
			System.DateTime now = System.DateTime.Now;
			// The value packs year*10000 + month*100 + day. For example, March 7 adds 307.
			int iTodayInt = (now.Year*10000)+(now.Month*100)+now.Day;
			PlayerPrefs.SetInt( "TodayInt" , iTodayInt );
		}
		
		// Stages below 2 or above 10 get no notifications at all, not even the weekly reminder
		// below.
		if( g_info_gameStage < 2 || g_info_gameStage > 10 ){
			return;
		}
		// Only stages 2, 4, 6, 8 and 10 keep the computed time; the odd stages in range are forced
		// to 86400 and so get the full-magic message.
		if( g_info_gameStage != 2 && g_info_gameStage != 4 && g_info_gameStage != 6 && g_info_gameStage != 8 && g_info_gameStage != 10 ){
			i = 86400;
		}
		// A time under 86400 schedules the invasion-step message with i as its first argument;
		// otherwise the full-magic message is registered with 86400.
		if( i < 86400) {
			UniLocalNotification.Register(i, "魔王様、侵攻が１ステップ進みました","放置魔王");
		}else{
			UniLocalNotification.Register(86400, "魔王様、魔力が最大値までたまりました","放置魔王");
		}
		// 604800 is 7 × 86400; this reminder is registered for every stage from 2 to 10.
		UniLocalNotification.Register(604800, "魔王様、そろそろ侵攻のご指示をください","放置魔王");
	}
	
	
}
