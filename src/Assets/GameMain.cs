/*
 * Holds the game's shared static settings and master-data tables, and runs the screen fades, a
 * pulsing system message, a gold gacha overlay and a main menu overlay. The gacha is a state
 * machine in GameMain_Gacha_flg[0]. Tapping the handle in state 0 draws a prize, and
 * action-completion callbacks then step it through 2 (flash), 3 (gear and coins) and 4 (lights and
 * prize label) to 5. A tap in state 5 closes the overlay and sets state 6. Both overlays follow
 * Init, then On, then Off, with completion callbacks that set SKActionLevel and the music gain.
 * MainMenuFlg is shared between the two overlays, and Init must run before On, Tap or Off because
 * those use the nodes Init creates.
 */
using System;
using UnityEngine;

using UnityEngine.Purchasing;

using UnityEngine.Advertisements;

public partial class GameMain : SKSpriteKit {
	/// <summary>
	/// Logical screen size; full-screen rectangles, fade travel and centred text are all derived
	/// from these two values.
	/// </summary>
	public static float COMMON_WIDTH = 640f;
	public static float COMMON_HEIGHT = 1136f;
	public static float COMMON_SCENE_SPEED = 0.2f;
	public static int COMMON_FLM_CNT = 0;

	public static string Common_Directory_Path = "AssetBundle";

	public static bool Sound_Play_Mode;
	public static AVAudioPlayer Sound_Player;

	public static bool Common_Sound_Mode = true;

	public static AVAudioPlayer Sound_SE_Player;

	public static bool Common_SE_Mode = true;

	public static int Sound_Play_Num;

	public const int Unity_Ads_num = 5;

	public static UnityEngine.Purchasing.IStoreController MenuIAPcontroller;

	public static int MenuIAPswitchFlg;

	public static int MenuIAPonFlg;

	public static SKShapeNode[] MenuIAPRect = new SKShapeNode[2];

	/// <summary>
	/// Only slot 0 is used; each SystemText_Set call replaces the reference with a newly added
	/// label.
	/// </summary>
	SKLabelNode[] SystemText = new SKLabelNode[4];

	/// <summary>
	/// Slot 0 is the fade-in sprite and slot 1 the fade-out sprite; FadeIn_Set hides slot 1 once it
	/// exists.
	/// </summary>
	SKSpriteNode[] FadeEffect = new SKSpriteNode[4];

	private const int GACHA_ICN_MAX = 6;

	UIColor[] ColorsLight = new UIColor[]{
		new UIColor(1f, 1f, 1f, 0f),
		new UIColor(0.25f, 0.25f, 0.25f, 0f)
	};

	/// <summary>
	/// One sprite per GachaPic entry, placed at the GachaPos entry with the same index. Index 1
	/// slides down by prize tier, index 3 is rotated and is the start tap target, and index 5 pops
	/// in at the end.
	/// </summary>
	SKSpriteNode[] GachaP = new SKSpriteNode[GACHA_ICN_MAX];

	SKSpriteNode[] GachaLight = new SKSpriteNode[10];

	SKSpriteNode[] GachaCoin = new SKSpriteNode[20];

	SKTexture[] GachaCoin_tex = new SKTexture[8];

	SKTexture[] GachaLight_tex = new SKTexture[6];

	SKLabelNode[] GachaText = new SKLabelNode[4];

	SKShapeNode[] GachaRect = new SKShapeNode[4];

	string[] GachaPic = new string[]{
		"gacha_back",
		"gacha_treasure",
		"gacha_frame",
		"gacha_handle",
		"gacha_money",
		"goldgetfont"
	};

	/// <summary>
	/// Each entry is an {x, y} pair; cx is a const, so it can be used here before its declaration.
	/// </summary>
	float[][] GachaPos = new float[][]{
		new float[]{cx, 568f},
		new float[]{cx, 920f},
		new float[]{cx, 878f},
		new float[]{cx, 878f},
		new float[]{cx, 67f},
		new float[]{cx, 352f}
	};

	/// <summary>
	/// Slot 0 is the gacha state, 2 the prize gold, 3 the random bonus cap, 4 the drawn tier index,
	/// and 5 the roulette step counter.
	/// </summary>
	long[] GameMain_Gacha_flg = new long[8];

	private const int MAIN_MENU_ICN_MAX = 5;

	private const float cx = 320f;

	private const float cy = 616f;

	SKSpriteNode[] MainMenuP = new SKSpriteNode[MAIN_MENU_ICN_MAX + 1];

	SKSpriteNode[] MainMenuW = new SKSpriteNode[2];

	SKShapeNode[] MainMenuRect = new SKShapeNode[2];

	/// <summary>
	/// Slot 0 is raised by both Init methods; slot 1 is raised while an overlay is open. Each Off
	/// method clears both slots at once, before its fade ends.
	/// </summary>
	public static int[] MainMenuFlg = new int[4];

	string[] MainMenuPic = new string[]{
		"configu_bg",
		"close",
		"official",
		"btn_help",
		"btn_review",
		"twitter"
	};

	/// <summary>
	/// Parallel to MainMenuPic: entry i positions MainMenuP[i].
	/// </summary>
	float[][] MainMenuPos = new float[][]{
		new float[]{cx, cy},
		new float[]{593f, 290f},
		new float[]{154f, 458f},
		new float[]{320f, 458f},
		new float[]{486f, 458f},
		new float[]{542f, 892f}
	};

	public static GameData gameD = new GameData();

	public static MenuData menuD = new MenuData();

	public static SkillOnData skillonD = new SkillOnData();

	public static IventOnData iventD = new IventOnData();

	// マスターデータ size 100
	public const int MASTER_DATA_MAX = 100;
	/// <summary>
	/// Tables are sized one above MASTER_DATA_MAX, so any index from 0 to 100 fits.
	/// </summary>
	public static int CLOTHES_MAX = 101;
	public static ClothesData[] ClothesMasterData = new ClothesData[CLOTHES_MAX];

	public static int TEXT_DAMAGE_NUM = 50;

	public static int EFFECT_NUM = 20;

	public static int EFFECT_LZ_NUM = 20;

	public static int ITEM_OBJ_NUM_MASTER = 20;
	public static int ITEM_OBJ_NUM = 50;

	public static RatioData RatioMasterData = new RatioData ();

	public static PlayerData PlayerGameData = new PlayerData ();

	public static JewlXchgData JewlXchgMasterData = new JewlXchgData();

	public static GachaData GachaMasterData = new GachaData();

	public static int IAP_ITEM_NUM = 4;

	public static int IAP_MAX = 101;
	public static IAPData[] IAPMasterData = new IAPData[IAP_MAX];

	public static int ITEM_MAX = 101;
	public static ItemData[] ItemMasterData = new ItemData[ITEM_MAX];

	public static int IVENT_MAX = 101;
	public static IventData[] IventMasterData = new IventData[IVENT_MAX];

	public static int IVENTTEXT_MAX = 1001;
	public static IventTextData[] IventTextMasterData = new IventTextData[IVENTTEXT_MAX];

	public static int LV_MAX = 101;
	public static PlayerLvData[] PlayerLvMasterData = new PlayerLvData[LV_MAX];

    /// <summary>
    /// Upper bound on the map-level row used to index GachaMasterData.GachaGold.
    /// </summary>
    public static int MAP_MAX_NUM = 20;
	public static int MAP_MAX = 101;
	public static MapData[] MapMasterData = new MapData[MAP_MAX];

	public const int MASTER_MONSTER_DATA_MAX = 200;
	public static int MONSTER_MAX = 201;
	public static MonsterData[] MonsterMasterData = new MonsterData[MONSTER_MAX];

	public static int NPC_MAX = 101;
	public static NpcData[] NpcMasterData = new NpcData[NPC_MAX];

	public static int SKILL_MAX = 101;
	public static SkillData[] SkillMasterData = new SkillData[SKILL_MAX];

	/// <summary>
	/// Twenty rows of ten monster IDs. The rows come in pairs that share a hundreds block (1–14,
	/// 101–114, up to 901–914), and the two rows of a pair overlap on their middle IDs.
	/// </summary>
	public static int[][] MonsterIDTBL = new int[][]{
		new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 11},
		new int[]{ 4, 5, 6, 7, 8, 9, 12, 13, 14, 10},

		new int[]{101, 102, 103, 104, 105, 106, 107, 108, 109, 111},
		new int[]{104, 105, 106, 107, 108, 109, 112, 113, 114, 110},

		new int[]{201, 202, 203, 204, 205, 206, 207, 208, 211, 209},
		new int[]{204, 205, 206, 207, 208, 211, 212, 213, 214, 210},

		new int[]{301, 302, 303, 304, 305, 306, 307, 308, 309, 310},
		new int[]{304, 305, 306, 307, 308, 309, 311, 312, 313, 314},

		new int[]{401, 402, 403, 404, 405, 406, 407, 408, 411, 409},
		new int[]{404, 405, 406, 407, 408, 409, 412, 413, 414, 410},

		new int[]{501, 502, 503, 504, 505, 506, 507, 508, 511, 509},
		new int[]{504, 505, 506, 507, 508, 511, 512, 513, 514, 510},

		new int[]{601, 602, 603, 604, 605, 606, 607, 608, 611, 609},
		new int[]{604, 605, 606, 607, 608, 611, 612, 613, 614, 610},

		new int[]{701, 702, 703, 704, 705, 706, 707, 708, 711, 709},
		new int[]{704, 705, 706, 707, 708, 711, 712, 713, 714, 710},

		new int[]{801, 802, 803, 804, 805, 806, 808, 809, 811, 807},
		new int[]{804, 805, 806, 808, 809, 811, 812, 813, 814, 810},

		new int[]{901, 902, 903, 904, 905, 906, 907, 908, 909, 910},
		new int[]{904, 905, 906, 907, 908, 909, 911, 912, 913, 914}
	};

	public static int STAGE_MAX = 101;
	public static StageData[] StageMasterData = new StageData[STAGE_MAX];

	public static int WEAPON_MAX = 101;
	public static WeaponData[] WeaponMasterData = new WeaponData[WEAPON_MAX];

	public static int[] WEAPON_COMPLETE = new int[]{
		1, //ダミー
		90, 90, 91
	};

	/// <summary>
	/// The last entry appends a URL-escaped multi-line message as a query parameter.
	/// </summary>
	public static string[] WebViewMasterData = new string[]{
		"http://game.example/megadan",
		"http://game.example/megadan/help",
		"http://game.example/megadan/redirect",
		"http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("メ\n  ガ\n     ダ\n　　ダ\n　　　ダ\n　　　   ｧ\n　　　 ｧ\n　　　ｧ\n　　　ｧ\n　　　 ｧ\n　　　　ン\n　ヽ＼　 /／\n　 　 ∧∧　｡\n　ﾟ (ﾟ∀ﾟ)っ ﾟ\n　　　(っﾉ\n 　　　`Ｊ \n" +
			"女神様にこき使われてダンジョンに潜っています。-タップ☆ドットRPG-\ngoo.gl/mfmuwP\n#メガダン#gamedev#retro")
	};

	/// <summary>
	/// Zeroes every field of the shared event state that is listed here, but only the first two
	/// slots of IventOnTap.
	/// </summary>
	public void IventOnDataClear(){
		iventD.IventOnFlag = 0;
		iventD.IventOnID = 0;
		iventD.IventOnTap[0] = 0;
		iventD.IventOnTap[1] = 0;
		iventD.ReturnLose = 0;
		iventD.ReturnClear = 0;
		iventD.DotTap = 0;
		iventD.ClothesIcn = 0;
		iventD.BattleOn = 0;
		iventD.ReturnClearOld = 0;
		iventD.ReturnTimeOver = 0;
		iventD.IventOnSTS = 0;
	}

	/* スプライトフェードイン */
	public void FadeIn_Set(float time, Action CallBack){

		// Starts at x = 0 (width minus width) at mid-height, rotated by π about x and y. It slides
		// to x = 1280, two screen widths, over the given time, and CallBack runs when the sequence
		// completes.
		FadeEffect[0] = Sprite_Data_Make("fade_0001", COMMON_WIDTH - COMMON_WIDTH, COMMON_HEIGHT / 2, 1f, 1f, 1f);
		FadeEffect[0].hidden = false;
		FadeEffect[0].xRotation  = 1 * M_PI;
		FadeEffect[0].yRotation  = 1 * M_PI;
		FadeEffect[0].zPosition  = 4500f;
		addChild (FadeEffect[0]);
		FadeEffect[0].runAction(
			SKAction.sequence(new SKAction[]{
			SKAction.moveToX((COMMON_WIDTH * 2), time),
			SKAction.hiddenOffForDuration(0f), 
		}), CallBack);

		// Hides the earlier fade-out sprite, if one exists, so the fade-in sprite is what remains
		// on screen.
		if(FadeEffect[1] != null){
			FadeEffect[1].hidden = true;
		}

	}

	/* スプライトフェードアウト */
	public void FadeOut_Set(float time, Action CallBack){

		// Slides from x = −640 to x = 640 over the given time. Z 4500 keeps it under the system
		// text (4600) and under the overlays (5000+).
		FadeEffect[1] = Sprite_Data_Make("fade_0001", -COMMON_WIDTH, COMMON_HEIGHT / 2, 1f, 1f, 1f);
		FadeEffect[1].hidden = false;
		FadeEffect[1].zPosition  = 4500f;
		addChild (FadeEffect[1]);
		FadeEffect[1].runAction(
			SKAction.sequence(new SKAction[]{
				SKAction.moveToX(COMMON_WIDTH, time),
			}), CallBack);
	}

	/* システムメッセージ */
	public void SystemText_Set(string str, int size, Action CallBack = null){
		// Centred label at z 4600; it pulses between scale 1.2 and 1, one second each way, until
		// it is removed.
		SystemText[0] = Message_Set(str, COMMON_WIDTH / 2, COMMON_HEIGHT / 2, ColorsLight[0], size, "Verdana", "Center");

		SystemText[0].fontStyle = "Bold";
		SystemText[0].zPosition  = 4600f;
		addChild (SystemText[0]);

		SystemText[0].runAction(SKAction.repeatActionForever(
			SKAction.sequence(new SKAction[]{
				SKAction.scaleTo(1.2f, 1f),
				SKAction.scaleTo(1, 1f)
		})));
	}

	/* ガチャ初期関数 */
	public void GameMain_Gacha_Init(){
		int i;

		// All six sprites start hidden at z 5000; the lines after this loop raise four of them.
		for(i = 0; i < GACHA_ICN_MAX; i++){
			GachaP[i] = Sprite_Data_Make(GachaPic[i], GachaPos[i][0], GachaPos[i][1], 1f, 1f, 0f);
			addChild (GachaP[i]);
			GachaP[i].hidden = true;
			GachaP[i].zPosition  = 5000f ;
		}

		// Frame, handle, money and prize label sit at 6000, above the lights and coins at 5000, so
		// the effects appear behind the machine.
		GachaP[2].zPosition  = 6000f ;
		GachaP[3].zPosition  = 6000f ;
		GachaP[4].zPosition  = 6000f ;
		GachaP[5].zPosition  = 6000f ;

		// ダンジョンレベルに即応したゴールド幅テキスト設定
		int tMapLevel = PlayerGameData.NewOpenMap - 1;
		if(MAP_MAX_NUM <= tMapLevel){
			tMapLevel = MAP_MAX_NUM - 1;
		}
		// Column 2 of the row is the amount shown before a draw; GameMain_Gacha_On repeats this
		// calculation because NewOpenMap may have changed since Init.
		long tGold = GachaMasterData.GachaGold[tMapLevel][2];
		//tGold = 0; // <=デバッグ用
		string msg = string.Format("{0:#,0}", tGold) + "G";
		float fontSize = 30;
		float addx = 536;
		float addy = 67;

		// Right-aligned at y 67, the same row as the money sprite (GachaPos[4]).
		GachaText[0] = Message_Set (msg, addx, addy, new UIColor.whiteColor(), fontSize, "Verdana", "Right");
		GachaText[0].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
		GachaText[0].alpha  = 0f;
		GachaText[0].zPosition  = 6000f ;
		GachaText[0].hidden = true;
		addChild(GachaText[0]);

		// Frame counts 6 and 8 match the lengths of GachaLight_tex and GachaCoin_tex, which later
		// feed animateWithTextures.
		for(i = 0; i < 6; i++){
			GachaLight_tex[i] = Texture_Make_TexSize(i, 0, "gacha_glitter", 6, 1);
		}

		// Pools of 10 lights and 20 coins that are reused by index; the loops in Off and the
		// indices passed to CoinDrop and Light must stay within these sizes.
		for(i = 0; i < 10; i++){
			GachaLight[i]  = SKSpriteKit.SKSpriteNode.init(GachaLight_tex[0]) ;
			GachaLight[i].position  = new CGPoint(0, 0);
			GachaLight[i].xScale  = 1f;
			GachaLight[i].yScale  = 1f;
			GachaLight[i].alpha  = 1f;
			GachaLight[i].zPosition  = 5000f ;
			GachaLight[i].hidden = true;
			addChild (GachaLight[i]);
		}

		for(i = 0; i < 8; i++){
			GachaCoin_tex[i] = Texture_Make_TexSize(i, 0, "gacha_coin", 8, 1);
		}

		for(i = 0; i < 20; i++){
			GachaCoin[i]  = SKSpriteKit.SKSpriteNode.init(GachaCoin_tex[0]) ;
			GachaCoin[i].position  = new CGPoint(0, 0);
			GachaCoin[i].xScale  = 1f;
			GachaCoin[i].yScale  = 1f;
			GachaCoin[i].alpha  = 1f;
			GachaCoin[i].zPosition  = 5000f ;
			GachaCoin[i].hidden = true;
			addChild (GachaCoin[i]);
		}

		// フラッシュ
		GachaRect[0] = Rect_Set (0f, 0f, COMMON_WIDTH, COMMON_HEIGHT, 1f, 1f, new UIColor.whiteColor (), 1f);
		addChild (GachaRect[0]);
		GachaRect[0].zPosition  = 6000f ;
		GachaRect[0].hidden = true;

		// メニュー関係なしのフラグを立てる
		MainMenuFlg[0] = 1;
	}

	/* ガチャオープン */
	public void GameMain_Gacha_On(){
		SKAction action = SKAction.fadeAlphaTo(1f, 0.25f);
		// Fades in indices 0 to 4 only; the prize label at index 5 stays hidden until StartEnd3.
		// Only index 0 carries the callback, so OnEnd runs once.
		for(int i = 0; i < GACHA_ICN_MAX - 1; i++){
			GachaP[i].hidden = false;
			GachaP[i].ActionLevel = 1;
			if(i == 0){
				GachaP[i].runAction(action, GameMain_Gacha_OnEnd);
			}else{
				GachaP[i].runAction(action);
			}
		}

		// ガチャダイヤルとレバーの初期化
		GachaP[1].position = new CGPoint(GachaPos[1][0], GachaPos[1][1]);

		// ダンジョンレベルに即応したゴールド幅テキスト設定
		int tMapLevel = PlayerGameData.NewOpenMap - 1;
		if(MAP_MAX_NUM <= tMapLevel){
			tMapLevel = MAP_MAX_NUM - 1;
		}
		long tGold = GachaMasterData.GachaGold[tMapLevel][2];
		//tGold = 0; // <=デバッグ用
		string msg = string.Format("{0:#,0}", tGold) + "G";
		GachaText[0].text = msg;
		GachaText[0].hidden = false;
		GachaText[0].ActionLevel = 1;
		GachaText[0].runAction(action);

		// メニュー関係なしのフラグを立てる
		MainMenuFlg[1] = 1;

		// WEB解放
		WebView.WebViewFlg[0] = 2;

		// State 0 accepts a handle tap.
		GameMain_Gacha_flg[0] = 0;

		Sound_SE_Play_Start(5);
	}

	/// <summary>
	/// Runs when the open fade finishes; it sets SKActionLevel to 1 and drops the music gain to 0.1
	/// while the overlay is up.
	/// </summary>
	public void GameMain_Gacha_OnEnd(){
		SKActionLevel = 1;
		// BGM制御
		Cmn.gainBgm(Sound_Player.soundNum, 0.1f);
	}

	/* ガチャクローズ */
	public void GameMain_Gacha_Off(){

		int i;
		// Fades everything to alpha 0 over 0.25 s, including the pooled lights and coins; only
		// index 0 triggers OffEnd.
		SKAction action = SKAction.sequence(new SKAction[]{
			SKAction.fadeAlphaTo(0f, 0.25f),
			SKAction.hiddenOffForDuration(0f), 
		});

		for(i = 0; i < GACHA_ICN_MAX; i++){
			GachaP[i].ActionLevel = 1;
			if(i == 0){
				GachaP[i].runAction(action, GameMain_Gacha_OffEnd);
			}else{
				GachaP[i].runAction(action);
			}
		}

		//ゴールドテキスト
		GachaText[0].ActionLevel = 1;
		GachaText[0].runAction(action);

		for(i = 0; i < 10; i++){
			GachaLight[i].ActionLevel = 1;
			GachaLight[i].runAction(action);
		}

		for(i = 0; i < 20; i++){
			GachaCoin[i].ActionLevel = 1;
			GachaCoin[i].runAction(action);
		}

		// フラグ下げ
		MainMenuFlg[1] = 0;
		MainMenuFlg[0] = 0;

		// WEB封じる
		WebView.WebViewFlg[0] = 0;
	}

	/// <summary>
	/// Restores full music gain and calls GodBtn(1) on the canvas's Tap_Game after resetting its
	/// GodBtnFlg.
	/// </summary>
	public void GameMain_Gacha_OffEnd(){
		SKActionLevel = 0;

		// BGM制御
		Cmn.gainBgm(Sound_Player.soundNum, 1f);
		Cmn.soundCheck();

		Tap_Game tapGame = Main.CanvasObj.transform.GetComponent<Tap_Game> ();
		tapGame.GodBtnFlg = 0;
		tapGame.GodBtn (1);
	}

	/* ガチャタップ */
	public void GameMain_Gacha_Tap(){
		// A handle tap starts a draw only in state 0. A handle or background tap closes the
		// overlay only in state 5 and sets state 6. Taps in any other state do nothing, so a
		// running draw cannot be restarted or cut short.
		int ret = GameMain_Gacha_IcnGet();

		if(ret != -1){
			if(ret == 3 && GameMain_Gacha_flg[0] == 0){
				GameMain_Gacha_flg[0] = 1;
				GameMain_Gacha_Start();
				Sound_SE_Play_Start(1);
			}
			else if(ret == 0 || ret == 3){
				if(GameMain_Gacha_flg[0] == 5){
					GameMain_Gacha_Off();
					GameMain_Gacha_flg[0] = 6;
					Sound_SE_Play_Start(1);
				}
			}
		}

	}

	/* ガチャアイコンタップ */
	public int GameMain_Gacha_IcnGet(){
		// The handle is tested first, so it wins where it overlaps the background.
		if(SpriteKit_Touch_Check(GachaP[3]) == 1){
			return 3;
		}

		if(SpriteKit_Touch_Check(GachaP[0]) == 1){
			return 0;
		}
		return -1;
	}

	/* ガチャスタート */
	public void GameMain_Gacha_Start(){
		// ダンジョンレベルに即応したゴールド幅テキスト設定
		int tMapLevel = PlayerGameData.NewOpenMap - 1;
		if(MAP_MAX_NUM <= tMapLevel){
			tMapLevel = MAP_MAX_NUM - 1;
		}
		//取得金額抽選
		int i;
		// Weighted draw over GachaRatio, comparing against the truncated running sum. For example,
		// with ratios {50, 30, 20} and rnd 65, the sums 50 and then 80 stop at i = 1. If the
		// ratios total no more than rnd, the loop ends at GachaNum and the clamp picks the last
		// tier.
		int rnd = (int)random (100f);
		float sum = 0f;
		for(i = 0; i < GachaMasterData.GachaNum; i++){
			sum += GachaMasterData.GachaRatio[i];
			if(rnd < (int)sum){
				break;
			}
		}
		if(GachaMasterData.GachaNum <= i){
			i = GachaMasterData.GachaNum - 1;
		}

		GameMain_Gacha_flg[2] = GachaMasterData.GachaGold[tMapLevel][i];

		// Bonus cap is base × GachaGoldAddRandRatio; for example, base 1000 with ratio 0.2 gives a
		// cap of 200, and a draw of 137.6 truncates to a prize of 1137.
		double ratio = GachaMasterData.GachaGoldAddRandRatio;
		double gold = GameMain_Gacha_flg[2];

		GameMain_Gacha_flg[3] = (long)(gold * ratio);

		gold = random((double)GameMain_Gacha_flg[3]);
		GameMain_Gacha_flg[2] = GameMain_Gacha_flg[2] + (long)gold;

		// The tier index sets the gear distance and the coin count in StartEnd2.
		GameMain_Gacha_flg[4] = i;

		// ゴールド表示ロールテキストリセット
		GameMain_Gacha_flg[5] = 0;

		// ダイヤルを回す
		SKAction action = SKAction.sequence(new SKAction[]{
			SKAction.rotateByAngle(-2 * M_PI, 1f),
			SKAction.waitForDuration(2f), 
		});
		GachaP[3].ActionLevel = 1;
		GachaP[3].runAction(action, GameMain_Gacha_StartEnd);

		// ゴールド表示ロール開始
		GachaText[0].ActionLevel = 1;
		// A zero-length wait used only to schedule the roulette callback.
		GachaText[0].runAction(SKAction.waitForDuration(0f), GameMain_Gacha_roulette);

		Sound_SE_Play_Start(33);
	}

	public void GameMain_Gacha_StartEnd(){

		// State 2 ends the roulette loop, which only continues in state 1, and replaces the text
		// with the final prize.
		GameMain_Gacha_flg[0] = 2;

		//ゴールド表示
		string msg = string.Format("{0:#,0}", GameMain_Gacha_flg[2]) + "G";
		GachaText[0].text = msg;

		// The flash jumps to full white and fades out over 0.5 s, then StartEnd2 runs.
		SKAction action2 = SKAction.sequence(new SKAction[]{
			SKAction.fadeAlphaTo(1f, 0f),
			SKAction.fadeAlphaTo(0f, 0.5f), 
			SKAction.hiddenOffForDuration(0f), 
		});
		GachaRect[0].ActionLevel = 1;
		GachaRect[0].runAction(action2, GameMain_Gacha_StartEnd2);
		GachaRect[0].hidden = false;
	}

	public void GameMain_Gacha_StartEnd2(){
		GameMain_Gacha_flg[0] = 3;

		float sWidth = 478f;
		// Gear distance is (tier + 1) × 478 / GachaNum. For example, with GachaNum 5 and tier 2, i
		// = 3 and the gear moves 286.8 down over 6 s after a 0.2 s hold.
		int i = (int)GameMain_Gacha_flg[4] + 1;
		float gearMoveY	= i * (sWidth / GachaMasterData.GachaNum);

		SKAction action = SKAction.sequence(new SKAction[]{
			SKAction.moveTo(new CGPoint(GachaPos[1][0], GachaPos[1][1]), 0f),
			SKAction.waitForDuration(0.2f), 
		});
		SKAction action2 = SKAction.sequence(new SKAction[]{
			action,
			SKAction.moveTo(new CGPoint(GachaPos[1][0], GachaPos[1][1] - gearMoveY), 2.0f * i)
		});
		GachaP[1].ActionLevel = 1;
		GachaP[1].runAction(action2, GameMain_Gacha_StartEnd3);

		// Integer division runs first: with GachaNum 5 and i 3, the count is 4 × 3 = 12 coins.
		// Because i ≤ GachaNum, the count never exceeds the 20-coin pool.
		int loop = 20 / GachaMasterData.GachaNum * i;
		for(i = 0; i < loop; i++){
			float coinTime = i * 0.025f;
			float coinPosY = GachaP[1].position.y - 300;
			GameMain_Gacha_CoinDrop(i, coinTime, coinPosY, GameMain_Gacha_StartEnd3Coin);
		}
	}

	/// <summary>
	/// Respawns coin i each time it lands, for as long as the state stays 3, so coins keep falling
	/// until the gear stops.
	/// </summary>
	public void GameMain_Gacha_StartEnd3Coin(int i){
		if(GameMain_Gacha_flg[0] == 3){
			float coinPosY = GachaP[1].position.y - 300;
			GameMain_Gacha_CoinDrop(i, 0, coinPosY, GameMain_Gacha_StartEnd3Coin);
		}
	}

	/// <summary>
	/// State 4 stops coin respawns; the ten lights start 0.5 s apart.
	/// </summary>
	public void GameMain_Gacha_StartEnd3(){
		int i = 0;
		GameMain_Gacha_flg[0] = 4;

		for(i = 0; i < 10; i++){
			float LightTime = i * 0.5f;
			float LightPosY = GachaP[1].position.y - 300;
			GameMain_Gacha_Light(i, LightTime, LightPosY, GameMain_Gacha_LightEnd);
		}

		//ゴールド表示
		SKAction action = SKAction.sequence(new SKAction[]{
			SKAction.scaleTo(0f, 0),
			SKAction.fadeAlphaTo(1f, 0),
			SKAction.scaleTo(1, 0.25f),
		});

		GachaP[5].hidden = false;
		GachaP[5].ActionLevel = 1;
		GachaP[5].runAction(action, GameMain_Gacha_StartEnd4);

		Sound_SE_Play_Start(34);

	}

	public void GameMain_Gacha_StartEnd4(){
		GameMain_Gacha_flg[0] = 5;
	}

	/* ガチャコインドロップ */
	public void GameMain_Gacha_CoinDrop(int i, float time, float ay, Action<int> func){
		// Spawns near the horizontal centre (cx ± 50) and between y −20 and −320, at scale 0.75
		// and showing the first frame, after the given delay.
		float posX = cx + (random (100) - 50);
		float posY = -20 - random (300);

		SKAction action1 = SKAction.group(new SKAction[]{
			SKAction.waitForDuration(time),
			SKAction.fadeAlphaTo(1f, 0f),
			SKAction.moveTo(new CGPoint(posX, posY), 0f),
			SKAction.scaleTo(0.75f, 0f),
			SKAction.setTexture(GachaCoin_tex[0])
		});

		float Xscale = 1.25f + random (0.25f);
		float endX = 50 + random(540);
		float y = 760f;
		float x = endX;

		// 移動量を決めておく
		float xspeed = Mathf.Abs(endX - cx) * 0.000f;
		float yspeed = ay + xspeed;

		float Bmtm = 0.25f + random(0.5f);

		// The two animation passes show 16 frames at Bmtm / tOnePly each; tOnePly is at least 16,
		// so spinning ends no later than the move. For example, Bmtm 0.5 with tOnePly 20 gives 0.4
		// s of spin.
		float tOnePly = 16 + random(16);

		SKAction action2 = SKAction.group(new SKAction[]{
			SKAction.repeatAction(SKAction.animateWithTextures(GachaCoin_tex, Bmtm / tOnePly), 2),
			SKAction.scaleTo(Xscale, Bmtm),
			SKAction.moveToBJ2(new CGPoint(endX, y), new CGPoint(x, yspeed), Bmtm)
		});

		SKAction action3 = SKAction.sequence(new SKAction[]{
			action1,
			action2
		});

		GachaCoin[i].ActionLevel = 1;
		// func receives i on completion, which lets the respawn callbacks reuse the same coin; the
		// sound plays only for even indices.
		GachaCoin[i].runAction(action3, func, i);
		GachaCoin[i].hidden = false;
		if(i % 2 == 0){
			Sound_SE_Play_Start(7);
		}
	}

	/* ガチャライトドロップ */
	public void GameMain_Gacha_Light(int i, float time, float ay, Action<int> func){
		// Position is x 70–570, with y between ay + 20 and 570. The six frames take 0.3 s, then a
		// 0.5–1.5 s wait precedes the callback.
		float posX = 70 + random (500);
		float posY = randomRange(ay + 20, 570);
		float waitTime = 0.5f + random (1f);

		SKAction action1 = SKAction.group(new SKAction[]{
			SKAction.waitForDuration(time),
			SKAction.fadeAlphaTo(1f, 0f),
			SKAction.moveTo(new CGPoint(posX, posY), 0f),
			SKAction.scaleTo(1f, 0f),
			SKAction.setTexture(GachaLight_tex[0])
		});
		SKAction action2 = SKAction.group(new SKAction[]{
			SKAction.animateWithTextures(GachaLight_tex, 0.05f)
		});

		SKAction action3 = SKAction.sequence(new SKAction[]{
			action1,
			SKAction.hiddenOnForDuration(0f),
			action2,
			SKAction.hiddenOffForDuration(0f),
			SKAction.waitForDuration(waitTime)
		});

		GachaLight[i].ActionLevel = 1;
		GachaLight[i].runAction(action3, func, i);
	}

	/// <summary>
	/// Keeps lights cycling through states 4 and 5; state 6, set on close, stops them.
	/// </summary>
	public void GameMain_Gacha_LightEnd(int i){
		if(GameMain_Gacha_flg[0] == 4 || GameMain_Gacha_flg[0] == 5){
			float posY = GachaP[1].position.y - 300;
			GameMain_Gacha_Light(i, 0, posY, GameMain_Gacha_LightEnd);
		}
	}

	/* ゴールドロールテキスト */
	public void GameMain_Gacha_roulette(){
		if(GameMain_Gacha_flg[0] == 1){
			// Each value stays for five callbacks (j = counter / 5). The tier column cycles
			// fastest and the row advances once per full cycle, wrapping over all rows. For
			// example, with GachaNum 4 and counter 47, j = 9, giving row 2 and column 1. The sound
			// plays only when the text changes.
			int j = (int)(GameMain_Gacha_flg[5] / 5);
			int cntA = j / GachaMasterData.GachaNum % GachaMasterData.GachaGold.Length;
			int cntB = j % GachaMasterData.GachaNum;
			long gold = GachaMasterData.GachaGold[cntA][cntB];
			string goldText = string.Format("{0:#,0}", gold) + "G";
			if(goldText != GachaText[0].text){
				Sound_SE_Play_Start(7);
			}
			GachaText[0].text = goldText;
			GameMain_Gacha_flg[5]++;

			GachaText[0].ActionLevel = 1;
			GachaText[0].runAction(SKAction.waitForDuration(0f), GameMain_Gacha_roulette);
		}
	}

	/* メニュー初期関数 */
	public void GameMain_Menu_Init(){
		// メニュー用背景矩形
		MainMenuRect[0] = Rect_Set (0f, 0f, COMMON_WIDTH, COMMON_HEIGHT, 1f, 1f, new UIColor.blackColor (), 0f);
		addChild (MainMenuRect[0]);
		MainMenuRect[0].hidden = true;
		MainMenuRect[0].zPosition  = 5000f ;

		// メニュー画像と公式サイト
		int i;
		for (i = 0; i < (MAIN_MENU_ICN_MAX + 1); i++) {
			MainMenuP [i] = Sprite_Data_Make (MainMenuPic [i], MainMenuPos [i] [0], MainMenuPos [i] [1], 1f, 1f, 0f);
			addChild (MainMenuP [i]);
			MainMenuP[i].hidden = true;
			MainMenuP[i].zPosition  = 5000f ;
		}

		// メニューのへるぷぼたん
		MainMenuW[0] = Sprite_Data_Make ("X_btn", 615f, 25f, 1f, 1f, 1f);
		addChild (MainMenuW[0]);
		MainMenuW[0].hidden = true;
		MainMenuW[0].zPosition  = 5000f ;

		// メニュー関係なしのフラグを立てる
		MainMenuFlg[0] = 1;
	}

	/* メニューオープン */
	public void GameMain_Menu_On(){

		int i;
		// Only the dim rectangle carries the OnEnd callback; the icons fade to full alpha
		// alongside it.
		SKAction action = SKAction.fadeAlphaTo(0.75f, 0.25f);

		MainMenuRect[0].hidden = false;
		MainMenuRect[0].ActionLevel = 0;
		MainMenuRect[0].runAction(action, GameMain_Menu_OnEnd);

		action = SKAction.fadeAlphaTo(1f, 0.25f);
		for(i = 0; i < MAIN_MENU_ICN_MAX + 1; i++){
			MainMenuP[i].hidden = false;
			MainMenuP[i].ActionLevel = 0;
			MainMenuP[i].runAction(action);
		}

		// メニュー関係なしのフラグを立てる
		MainMenuFlg[1] = 1;
	}

	/// <summary>
	/// Same role as GameMain_Gacha_OnEnd: sets SKActionLevel to 1 and lowers the music gain to 0.1.
	/// </summary>
	public void GameMain_Menu_OnEnd(){
		SKActionLevel = 1;
		// BGM制御
		Cmn.gainBgm(Sound_Player.soundNum, 0.1f);
	}

	/* メニュークローズ */
	public void GameMain_Menu_Off(){

		int i;
		// The rectangle fades fully out, not just back to 0.75, and it alone triggers OffEnd.
		SKAction action = SKAction.sequence(new SKAction[]{
			SKAction.fadeAlphaTo(0f, 0.25f),
			SKAction.hiddenOffForDuration(0f), 
			});

		MainMenuRect[0].ActionLevel = 1;
		MainMenuRect[0].runAction(action, GameMain_Menu_OffEnd);

		for(i = 0; i < MAIN_MENU_ICN_MAX + 1; i++){
			MainMenuP[i].ActionLevel = 1;
			MainMenuP[i].runAction(action);
		}

		// 全てのメニューを開いてないフラグを立てる
		MainMenuFlg[1] = 0;
		MainMenuFlg[0] = 0;
	}

	/// <summary>
	/// Restores full music gain and calls soundCheck. Unlike the gacha close, it does not touch the
	/// god button.
	/// </summary>
	public void GameMain_Menu_OffEnd(){
		SKActionLevel = 0;

		// BGM制御
		Cmn.gainBgm(Sound_Player.soundNum, 1f);
		Cmn.soundCheck();
	}

}
