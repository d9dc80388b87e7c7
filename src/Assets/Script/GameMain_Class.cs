/*
 * Holds the GameMain scene's battle and object-count containers, the God_Room scene that builds
 * the goddess room screen and handles its touches, and plain data records for clothes, ratios,
 * player state, jewel exchange, gacha tables, IAP packs, items, events, level rows, maps and
 * monsters. God_Room builds its sprites and labels in didMoveToView and fades in. Only in the
 * fade-in callback Action_Start01 does it start its two 0.01-second timers and set Effct_Flg[0],
 * so the touch handlers react only after the fade ends. touchesBegan, touchesMoved and
 * touchesEnded share the GameMain.menuD.MenuLevel and MenuLevelCnt flags to tell a tap from a
 * scroll drag and to block double taps. GodBtn plays a 20-coin animation whose completion
 * callbacks add the exchanged gold and save it, and Action_End01 then Action_End02 stop the
 * timers, fade out and switch to the Tap_Game scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;


//*************************//
//   GameMainクラス  　    //
//*************************//
public partial class GameMain : SKSpriteKit
{
    //データ---------------------------------
    public class BattleData 
    {
        /// <summary>
        /// While this is nonzero, touchesBegan and touchesMoved return at once and touchesEnded
        /// skips its Menu_Tap, so it works as a global touch lock for the room.
        /// </summary>
        public int AttackOffFlg = 0; 		    //攻撃開始フラグ
        public int InitCnt;                     //初期化カウント
        /// <summary>
        /// The character arrays have four slots indexed 0-3, while the monster table arrays below
        /// (ID, TblNum, HP, attributes) have five, matching the five entries of MonsterName.
        /// </summary>
        public int[] CharFlg = new int[4];	    //キャラ出現フラグ
        public int[] CharNum = {0, 1, 2, 3};    //キャラ出現番号
        public int[] CharWeapon = {0, 1, 2, 3}; //キャラ出現武器選択番号
        public int[] CharEffect = {0, 1, 2, 3}; //キャラ出現武器エフェクト番号
        public int[] CharAttack = {0, 60, 90, 120};//キャラ攻撃力
        public int[] CharCnt = new int[4];      //キャラ移動カウント
        public float[] CharCntF = new float[4]; //キャラ移動カウント(小数)
        public int[] CharColor = {0, 2, 3, 4};  //キャラ出現色番号
        public int[] MonsterFlg = new int[4];	//モンスター出現フラグ
        public int[] MonsterCnt = new int[4];	//モンスター移動カウント
        public int[] MonsterNum = {5, 0, 0, 0}; //モンスター出現番号
        public float[] MonsterSize = {1.0f, 1.0f, 0.0f, 0.0f};    //モンスター倍率
        public float[] MonsterDP = {1.0f, 1.0f, 0.0f, 0.0f};      //モンスター擬似奥行き係数
        public int[] MonsterID = new int[5];	//モンスター用ID番号(MonsterTblNum値の５倍)
        public int[] MonsterTblNum = new int[5];//モンスター特定IDテーブル番号
        public string[] MonsterName = {"アーリマン", "ドラゴンゾンビ", "ベヒーモスライダー", "アーマードデーモン", "ウルティマ"};//モンスター名
        public long[] MonsterHP = new long[5];		//モンスターHP
        public long[] MonsterHPTbl = new long[5];	//モンスターHPテーブル
        public int[] MonsterAtr = new int[5];	//モンスター属性
        public int[] MonsterWkAtr = new int[5];	//モンスター弱点属性
        public long[] SummonHP = new long[1];	//召喚ダメージ
        public int[] DamageFlg = new int[4];	//ヒットエフェクト出現フラグ
        public int[] DamageCnt = new int[4];	//ヒットエフェクトカウント
        public int[] EffectCnt = new int[4];	//剣エフェクトカウント
        public int[] EffectLZCnt = new int[4];	//レーザーカウント
        public int[] ItemCnt = new int[4];		//アイテムカウント
        public int[] StageClear = new int[4];	//同ステージで３回目のクリアのフラグ
    }

    /// <summary>
    /// Integer arrays grouped per kind of scene object; their lengths fix how many entries of each
    /// group can be held, some from class constants and the rest from literal sizes.
    /// </summary>
    public class ObjAddNumData 
    {
        public int[] Char = new int[4];
        public int[] Weapon = new int[4];
        public int[] Monster = new int[2];
        public int[] MonsterBom = new int[64];
        public int[] MonsterDamage = new int[TEXT_DAMAGE_NUM];
        public int[] Item = new int[ITEM_OBJ_NUM];
        public int[] Effect = new int[EFFECT_NUM];
        public int[] EffectLZ = new int[EFFECT_LZ_NUM];
        public int[] Mes = new int[4];
        public int[] MenuIcn = new int[100];
        public int[] MenuMini = new int[32];
        public int[] GodIvent = new int[2];
        public int[] GodDot = new int[2];
    }

    //シーン移行
    public void Scene_Change(string scene, int se_no)//transitionの追加=フェードアウト
    {
        // Fades over 0.05 seconds into the named scene; the se_no argument does not reach the
        // transition.
        SKTransition action = SKTransition.fadeWithDuration(0.05f);
        presentScene(scene, action);
    }

    //メニュー----------------------------------------

    //女神の部屋
    public partial class God_Room : GameMain
    {
        /// <summary>
        /// Set to 1 by GodBtn and cleared by GodBtnEnd2 when the last coin lands; while it is 1,
        /// GodBtn returns at once, so a second press cannot start overlapping coin runs.
        /// </summary>
        public int GodBtnFlg;
        /// <summary>
        /// Both timers stay null until Action_Start01 schedules them, which is why Action_End01
        /// checks for null before invalidating.
        /// </summary>
        NSTimer Set_Timer10;
        NSTimer Set_TimerMenu;
        public int Menu_TapFlg;
        /// <summary>
        /// While nonzero, the pot menu's buy and back buttons in touchesBegan are ignored but still
        /// end the touch check.
        /// </summary>
        int MenuMiniBuyFlg;

        //メニュー用
        List<SKSpriteNode> MenuP = new List<SKSpriteNode>();
        /// <summary>
        /// touchesEnded uses MenuIcnGet to find an icon in this list and resets its zRotation to
        /// stop its shake.
        /// </summary>
        public List<SKSpriteNode> MenuIcn = new List<SKSpriteNode>();
        List<SKSpriteNode> MenuEtc = new List<SKSpriteNode>();
        List<SKLabelNode> MenuText = new List<SKLabelNode>();
        List<SKSpriteNode> MenuKey = new List<SKSpriteNode>();
        List<SKSpriteNode> MenuSelect = new List<SKSpriteNode>();
        List<SKSpriteNode> MenuMini = new List<SKSpriteNode>();
        List<SKLabelNode> MenuMiniText = new List<SKLabelNode>();

        float[] MenuXtbl = new float[]{90, 205, 320, 435, 550};
        float[] MeneYtbl = new float[]{690, 128};
        float MenuTextY = 62;
        float[] MenuMiniIcnPos = new float[]{485, 786, 485, 918};
        /// <summary>
        /// MenuMiniTextH is also the row spacing for the exchange crystals in XchgJwl_Set.
        /// </summary>
        public int MenuMiniTextNum = 15;
        public int MenuMiniTextH = 25;
        public int[] MenuMiniONsetEndP = new int[2];

        //その他
        int[] Effct_Flg = new int[8];           //エフェクトフラグ

        /// <summary>
        /// Index 0 places the room background, 1 the full window, 2 both the scroll window and its
        /// mask window, 3 the hidden basket button and 4 the settings button.
        /// </summary>
        float[][] ObjPos = new float[][]{new float[]{cx, 387}, new float[]{cx, 75}, new float[]{cx, 829}, new float[]{533, 194}, new float[]{604, 27}, new float[]{349, 37}};

        /// <summary>
        /// A fresh BattleData per room, so AttackOffFlg starts at 0 and touches are not locked.
        /// </summary>
        BattleData battleD = new BattleData();
        ObjAddNumData objadd = new ObjAddNumData();

        //背景用
        List<SKSpriteNode> Bg = new List<SKSpriteNode>();
        List<SKSpriteNode> BgPT = new List<SKSpriteNode>();
        /// <summary>
        /// Twenty coin sprites each; Item_Set_1 fills both arrays, and GodBtn animates every
        /// GodCoin entry, so Item_Set_1 must run before any GodBtn call.
        /// </summary>
        SKSpriteNode[] BgCoin = new SKSpriteNode[20];
        SKSpriteNode[] GodCoin = new SKSpriteNode[20];

        /// <summary>
        /// didMoveToView adds entries in this order: 0 window3 (the scroll touch area), 1 window1,
        /// 2 window2, 3 footer_bg; the touch code reads WindowP[0] by index.
        /// </summary>
        List<SKSpriteNode> WindowP = new List<SKSpriteNode>();

        /// <summary>
        /// Btn1 holds the selected-tab images and Btn2 the matching "_off" images at the same
        /// positions; for each tab exactly one of the pair is visible.
        /// </summary>
        List<SKSpriteNode> Btn1 = new List<SKSpriteNode>();
        List<SKSpriteNode> Btn2 = new List<SKSpriteNode>();

        //女神の部屋用
        SKSpriteNode[] GodIvent = new SKSpriteNode[5];
        SKTexture[] GodIvent_tex = new SKTexture[2];
        SKSpriteNode[] GodDot = new SKSpriteNode[2];
        SKTexture[] goddot_tex = new SKTexture[2];
        SKSpriteNode[] XchgJwl = new SKSpriteNode[4];
        /// <summary>
        /// Slot x shows master item key x + 1; slots whose key is missing from ItemMasterData stay
        /// null.
        /// </summary>
        SKSpriteNode[] RoomItem = new SKSpriteNode[100];
        List<SKLabelNode> GodIventText = new List<SKLabelNode>();
        int GodIventTextNum = 8;                //イベントテキスト行数

        //ボタン用
        float[][] BtnPos = new float[][]{new float[]{80, 1088}, new float[]{240, 1088}, new float[]{400, 1088}, new float[]{4880, 1088}, new float[]{560, 1088},
            new float[]{720, 1088}, new float[]{66, 536}, new float[]{194, 536}, new float[]{322, 536}, new float[]{450, 536}, new float[]{578, 536}, new float[]{706, 536}};

        //アイテム用
        SKTexture[][] item_tex = new SKTexture[][]{new SKTexture[8], new SKTexture[8], new SKTexture[8], new SKTexture[8]};

        /// <summary>
        /// X positions of the four animated jewel sprites; they share y 119 with the jewel count
        /// labels placed at Gx in didMoveToView.
        /// </summary>
        float[] ItemXtbl = new float[]{25, 177, 335, 493};
        /// <summary>
        /// The first two entries are the point where BgCoin sprites are created and where GodCoin
        /// sprites fly to in GodBtn.
        /// </summary>
        float[] CoinEftPos = new float[]{262, 26, 525, 735};

        //テキスト用
        List<SKLabelNode> Text = new List<SKLabelNode>();

        //図形用
        SKShapeNode[] RectEffect = new SKShapeNode[8];

        //色用
        UIColor[] Colors = new UIColor[]{new UIColor(1.0f,0,0,0),new UIColor(1.0f,0.5f,0,0),new UIColor(1.0f,1.0f,0,0),new UIColor(0,1.0f,0,0),new UIColor(0,0,1.0f,0),new UIColor(1.0f,0,1.0f,0),new UIColor(0,1.0f,1.0f,0), new UIColor(1.0f,1.0f,1.0f,0)};
        UIColor[] Colors2 = new UIColor[]{new UIColor(1,1,1,0)};

        //ビューハンドラ-------------------------
        public void didMoveToView(SKView view)//シーンに入る前にコールされる
        {
            //プレイヤーレベル計算データセット
            PlayerLvSet();

            //ゲーム１０１周目(建国１００周目突破でのリセット)で２０ステージレベルをゼロに戻す
            GameMain.Stage20Clear();

            //女神の部屋から出現するイベント
            GodIvent_Clear();

			//メニューフラグ―クリア
            GameMain.menuD.MenuFlg[0] = 0;
            // MenuFlg[1] = 0 selects the first tab, which the Btn1 and Btn2 loops below read to
            // choose which image of each pair to hide.
            GameMain.menuD.MenuFlg[1] = 0;
            GameMain.menuD.MenuFlg[2] = 0;
            GameMain.menuD.MenuLevel[0] = 0;
            GameMain.menuD.MenuLevelCnt[0] = 0;
            GameMain.menuD.MenuScrollY = 0.0f;

            //プレイデータをマップデータに上書き
            GameMain.gameD.StageCnt[0] = 0;
            // Zeroing the three stage counters here happens before any sprite is built.
            GameMain.gameD.StageCnt[1] = 0;
            GameMain.gameD.StageCnt[2] = 0;

            GameMain.PlayerGameData.SummonAttackInfo[0] = 0;
            GameMain.PlayerGameData.SummonAttackInfo[1] = 0;

            //画面初期化
            GameMain_Menu_Init();

            // window3 is added before the background, and touchesBegan, touchesMoved and
            // touchesEnded hit-test it as the scrollable menu area.
            WindowP.Add(Sprite_Data_Make("window3", ObjPos[2][0], ObjPos[2][1]));
            this.addChild(WindowP[0]);

            //データセット
            Menu_Init();

            //背景データ
            Bg.Add(Sprite_Data_Make("room_bg", ObjPos[0][0], ObjPos[0][1]));
            // Besides drawing the room, Bg[0] is the tap target that advances an event when
            // IventOnTap[0] is 1.
            this.addChild(Bg[0]);

            //オブジェクト生成
            RoomItem_Set();

            //ドアスライドパーツ
            GodDot_Init(GameMain.menuD.MenuSelectIcn[2][1] + 1, 0);

            //ウィンドウ全体
            WindowP.Add(Sprite_Data_Make("window1", ObjPos[1][0], ObjPos[1][1]));
            // Window sprites must be appended in this order because later code reads WindowP by
            // fixed index.
            this.addChild(WindowP[1]);

            //ウィンドウスクロール
            WindowP.Add(Sprite_Data_Make("window2", ObjPos[2][0], ObjPos[2][1]));
            this.addChild(WindowP[2]);

            //終了ーボタンパーツ
            WindowP.Add(Sprite_Data_Make("footer_bg", GameMain.cx, BtnPos[0][1]));
            // The footer is centred horizontally and uses the y of the first BtnPos row.
            this.addChild(WindowP[3]);

            //邪神・女神キャラクター出現
            GodIvent_Init(1, 1, 0);

            //ウィンドウ用ボタン
            for (int x = 0; x < 3; x++)
            {
                // Tab images are numbered from 06, so x = 0 gives "button_tab_06" and x = 2 gives
                // "button_tab_08", placed at BtnPos[6] to BtnPos[8].
                Btn1.Add(Sprite_Data_Make("button_tab_" + (x + 1 + 5).ToString("d2"), BtnPos[x + 6][0], BtnPos[x + 6][1]));
                // With MenuFlg[1] reset to 0 above, only Btn1[0] stays visible here, and the next
                // loop hides only Btn2[0].
                if (GameMain.menuD.MenuFlg[1] != x) { Btn1[x].hidden = true; }
                this.addChild(Btn1[x]);
            } 
            for (int x = 0; x < 3; x++)
            {
                Btn2.Add(Sprite_Data_Make("button_tab_" + (x + 1 + 5).ToString("d2") + "_off", BtnPos[x + 6][0], BtnPos[x + 6][1]));
                if (GameMain.menuD.MenuFlg[1] == x) { Btn2[x].hidden = true; }
                this.addChild(Btn2[x]);
            }
            //ボタン
            BgPT.Add(Sprite_Data_Make("button_kago", ObjPos[3][0], ObjPos[3][1]));
            // BgPT[0] is drawn at z 100 but starts hidden; GodBtn plays its squash animation when
            // called with flg 0.
            BgPT[0].zPosition = 100.0f;
            BgPT[0].hidden = true;
            this.addChild(BgPT[0]);
            BgPT.Add(Sprite_Data_Make("setting_btn", ObjPos[4][0], ObjPos[4][1]));
            this.addChild(BgPT[1]);

            //テキスト
            float FontSize = 20.0f;
            string Mssage = "女神の部屋";
            float Position_x1 = 14.0f;
            float Position_y1 = 28.0f;
            Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                FontSize, "Verdana", "Left"));
            // Labels are appended in a fixed order: 0 title, 1 gold, 2 LV, 3 STR, 4 DEX, 5 LUK,
            // 6-9 jewel counts; GodBtnEnd1 rewrites Text[1] by that index.
            int a = this.addChild(Text[0]);

            //所持ゴールド
            GameMain.gameD.GOLD = GameMain.PlayerGameData.GOLD;
            // The "#,0" format adds group separators, so 1234567 gold shows as "1,234,567G".
            Mssage = string.Format("{0:#,0}", GameMain.gameD.GOLD) + "G";
            Position_x1 = 550.0f;
            Position_y1 = 28.0f;
            Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                FontSize, "Verdana", "Right"));
            Text[1].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
            // The gold label is right-aligned and given a fixed width of 272 so large amounts stay
            // inside the header.
            Text[1].textWidth = 272.0f;
            this.addChild(Text[1]);

            //パラメーター
            GameMain.gameD.LV = GameMain.PlayerGameData.LV;
            Mssage = GameMain.gameD.LV.ToString();
            Position_x1 = 148.0f;
            Position_y1 = 79.0f;
            Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                FontSize, "Verdana", "Right"));
            Text[2].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
            this.addChild(Text[2]);

            GameMain.gameD.STR = GameMain.PlayerGameData.STR;
            Mssage = GameMain.gameD.STR.ToString();
            Position_x1 = 310.0f;
            Position_y1 = 79.0f;
            Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                FontSize, "Verdana", "Right"));
            Text[3].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
            this.addChild(Text[3]);

            GameMain.gameD.DEX = GameMain.PlayerGameData.DEX;
            // The cast truncates, so a DEX of 2.7 shows as "2%" and 1.0 as "1%".
            a = (int)(GameMain.gameD.DEX * 1.0f);
            Mssage = a.ToString() + "%";
            Position_x1 = 467.0f;
            Position_y1 = 79.0f;
            Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                FontSize, "Verdana", "Right"));
            Text[4].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
            this.addChild(Text[4]);

            GameMain.gameD.LUK = GameMain.PlayerGameData.LUK;
            a = (int)(GameMain.gameD.LUK * 1.0f);
            Mssage = a.ToString() + "%";
            Position_x1 = 620.0f;
            Position_y1 = 79.0f;
            Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                FontSize, "Verdana", "Right"));
            Text[5].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
            this.addChild(Text[5]);

            // The four jewel counts are copied from the saved player data into gameD before their
            // labels are built from gameD.
            GameMain.gameD.GameItemCnt[0] = GameMain.PlayerGameData.Jewel1;
            GameMain.gameD.GameItemCnt[1] = GameMain.PlayerGameData.Jewel2;
            GameMain.gameD.GameItemCnt[2] = GameMain.PlayerGameData.Jewel3;
            GameMain.gameD.GameItemCnt[3] = GameMain.PlayerGameData.Jewel4;
            float[] Gx = {148.0f, 310.0f, 467.0f, 620.0f};

            // Builds Text[6] to Text[9], one right-aligned count per jewel, on the row y 119
            // beside the jewel sprites from Item_Set_1.
            for (int x = 0; x < 4; x++)
            {
                Mssage = GameMain.gameD.GameItemCnt[x].ToString();
                Position_x1 = Gx[x];
                Position_y1 = 119.0f;
                Text.Add(Message_Set(Mssage, Position_x1, Position_y1, new UIColor.whiteColor(),
                    FontSize, "Verdana", "Right"));
                Text[6 + x].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
                this.addChild(Text[6 + x]);
            }

            //アイテムポジションセット１
            Item_Set_1();

            //長方形（マスク用）０
            float height = 470.0f;
            float y = 150.0f;
            // Both mask rectangles span the full width from y 150 with height 470 and start
            // hidden; the second uses the "light" composite mode.
            RectEffect[0] = Rect_Set(0.0f, y, COMMON_WIDTH, height, 1.0f, 1.0f, new UIColor.whiteColor(), 0.0f);
            this.addChild(RectEffect[0]);
            RectEffect[0].hidden = true;//かならず表示を消す

            //長方形（マスク用）１
            RectEffect[1] = Rect_Set(0.0f, y, COMMON_WIDTH, height, 1.0f, 1.0f, new UIColor.whiteColor(), 0.0f);
            RectEffect[1].globalCompositeOperation = "light";
            this.addChild(RectEffect[1]);
            RectEffect[1].hidden = true;//かならず表示を消す 

            //メニュークラス初期化
            MenuMini_Init();

            //交換アイコン
            XchgJwl_Set();

            //データ初期化
            Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] = 0;

            //オブジェクト移動量
            Menu_Scroll(0.0f);

            //同時タップ防止
            GameMain.menuD.MenuLevel[1] = 0;

            //フェードメッシュ
            Cmn.mesh_effect_01_off(6);
            // The fade mesh is reset, then given alpha 0.5, scale 1.05 and sorting order 5000
            // before the camera is reset.
            Cmn.mesh_effect_01_alpha = 0.5f;
            Cmn.mesh_effect_01_scale = 1.05f;
            Cmn.mesh_effect_01_sortingOrder = 5000;
            Cmn.renderTexture_camera_reset(Cmn.camera4);

            //フェードイン処理
            Sound_Play_Start(1);
            // Action_Start01 runs only after the 0.75-second fade-in, so the touch flag and timers
            // are not active during the fade.
            FadeIn_Set(0.75f, Action_Start01);
            Sound_SE_Play_Start(5);

            //プレイデータ更新
            GameMain.PlayerDataSave();
        }

        //アクション
        public void Action_Start01()
        {
            // 判定用タイマーを開始.
            Set_Timer10 = NSTimer.scheduledTimerWithTimeInterval(0.01f, this, Timer_Check10, null, true);
            // Both timers repeat every 0.01 seconds until Action_End01 invalidates them.
            Set_TimerMenu = NSTimer.scheduledTimerWithTimeInterval(0.01f, this, Menu_Timer, null, true);

            //リターンメニュー用
            if (GameMain.iventD.ReturnLose != 0 || GameMain.iventD.ReturnClear != 0 || GameMain.iventD.ReturnClearOld != 0 || GameMain.iventD.ReturnTimeOver != 0)
            {
                // When any of the four return flags (lose, clear, old clear, time over) is set, a
                // mini menu opens as soon as the fade-in ends.
                MenuMiniONset(4, 7);
                Sound_SE_Play_Start(1);
            }

            //黒フェード終了
            FadeEffect[0].hidden = true;//かならず表示を消す

            //タッチ許可フラグ
            Effct_Flg[0] = 1;
        }

        //アクションタイマー関連
        public void Timer_Check10()
        {
            // Runs every 0.01 seconds from Set_Timer10, checking the event state first and then
            // advancing its playback.
            GodIvent_Check();
            GodIvent_Play();
        }

        public void Next_End()
        {
        }

        //遷移アクション
        public void Action_End01()
        {
            //タイマー停止
            if (Set_Timer10 != null) { Set_Timer10.invalidate(); }
            // Stopping the timers first keeps Timer_Check10 and Menu_Timer from running while the
            // scene fades out.
            if (Set_TimerMenu != null) { Set_TimerMenu.invalidate(); }
            Cmn.mesh_effect_01_off(6);
            Cmn.renderTexture_camera_reset(Cmn.camera4);

            //フェードアウト処理
            Sound_Play_Stop_Soon();
            // Action_End02 runs after the 0.75-second fade-out.
            FadeOut_Set(0.75f, Action_End02);
            Sound_SE_Play_Start(5);

            // Clearing the touch flag blocks every button during the fade-out.
            Effct_Flg[0] = 0;
        }

        public void Action_End02()
        {
            SystemText_Set("Now Loading...", 25);
            // Switches to the "Tap_Game" scene after showing the loading text.
            Scene_Change("Tap_Game", 0);//シーン名、SEナンバー
        }

        //タッチ処理
        public void touchesBegan()
        {
            // The outer for loop runs its body once and exists so break can leave the if/else
            // chain; the inner loops reuse i, and whatever value they leave also ends the outer
            // loop.
            int i;
            int flg;

            //タッチ防止処理
            if(battleD.AttackOffFlg != 0){ return ; }

            //メニュー開いている最中
            if(GameMain.MainMenuFlg[1] == 1)
            {
                //WebView起動中
                if(WebView.WebViewFlg[0] == 0)
                {
                    // While the main menu is open, taps go to the menu or to the web view
                    // according to WebViewFlg[0], and the room itself ignores them.
                    GameMain_Menu_Tap();
                }
                else if(WebView.WebViewFlg[0] == 1)
                {
                    GameMain_WebView_Tap();
                }

                // Returning here keeps a menu tap from also hitting room objects under the menu.
                return ;
            }

            //タッチ判定
            for (i = 0; i < 1; i++)
            {
                //設定ボタン
                if (SpriteKit_Touch_Check(BgPT[1]) == 1 && Effct_Flg[0] == 1)
                {
                    //拡大縮小アクション
                    var Set_Action = SKAction.sequence(new SKAction[]{
                        SKAction.scaleTo(1.0f, 0.0f),
                        SKAction.scaleTo(1.75f, 0.1f),
                        SKAction.scaleTo(1.0f, 0.1f)
                    });
                    // The pulse snaps the scale to 1.0, grows to 1.75 over 0.1 s and shrinks back
                    // to 1.0 over 0.1 s.
                    BgPT[1].runAction(Set_Action);

                    //設定メニュー呼び出し
                    GameMain_Menu_On();

                    Sound_SE_Play_Start(1);

                    // The settings button is checked before any room state, so it works whether or
                    // not an event is running.
                    break;
                }
                //女神の部屋　イベント非発生中
                else if (GameMain.menuD.MenuLevel[0] == 0 && GameMain.menuD.MenuLevel[1] == 0 && GameMain.iventD.IventOnFlag == 0)
                {
                    //追加マップボタン
                    if (SpriteKit_Touch_Check(GodDot[0]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
                    {
                        // A dot tap is accepted only when no event runs and no earlier dot tap is
                        // pending; DotTap then holds the player's NewOpenMap number.
                        if (GameMain.iventD.IventOnFlag == 0 && GameMain.iventD.DotTap == 0)
                        {
                            GameMain.iventD.DotTap = GameMain.PlayerGameData.NewOpenMap;
                            Sound_SE_Play_Start(1);
                        }

                        break;
                    }
                    //メニュースクロール領域
                    else if (SpriteKit_Touch_Check(WindowP[0]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
                    {
                        // Touching the scroll area halts any running scroll, and the press counter
                        // lets the release logic spot repeated taps; touchesMoved and touchesEnded
                        // reset it to 0.
                        Menu_ScrollStop();

                        if (GameMain.menuD.MenuLevel[0] == 0) { GameMain.menuD.MenuLevelCnt[0]++; }

                        break;
                    }
                    //メニュー画面のボタン
                    else
                    {
                        flg = 0;
                        for (i = 0; i < 3; i++)
                        {
                            // A tab counts as touched through either its on or off image, since
                            // only one of each pair is visible.
                            if (SpriteKit_Touch_Check(Btn1[i]) == 1 || SpriteKit_Touch_Check(Btn2[i]) == 1)
                            {
                                if (Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
                                {
                                    // Menu_Change receives the tab index 0-2.
                                    Menu_Change(i, 0);
                                    flg = 1;
                                    Sound_SE_Play_Start(1);
                                    break;
                                }
                            }
                        }
                        // flg carries the inner loop's break out to the outer loop.
                        if (flg == 1) { break; }
                    }
                }
                //女神の部屋イベント発生時
                else if (GameMain.menuD.MenuLevel[0] == 0 && GameMain.menuD.MenuLevel[1] == 0 && GameMain.iventD.IventOnFlag == 1)
                {
                    //女神の部屋 邪神　モニターモード
                    if (SpriteKit_Touch_Check(GodIvent[4]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
                    {
                        // XOR with 3000 toggles GodZpos between 0 and 3000 when it holds either
                        // value, swapping the god sprites between the back and the front.
                        GameMain.iventD.GodZpos ^= 3000;
                        GodIvent_TexChange(GameMain.iventD.GodZpos);

                        //邪神・女神　オブジェクト１
                        GodIvent[0].zPosition = GameMain.iventD.GodZpos + 1;
                        // Placing the two main god sprites one step above GodZpos keeps them drawn
                        // over any sprite at exactly that depth, such as the GodCoin sprites at
                        // 3000.
                        GodIvent[1].zPosition = GameMain.iventD.GodZpos + 1;

                        //拡大縮小アクション
                        var Set_Action = SKAction.sequence(new SKAction[]{
                            SKAction.scaleTo(1.0f, 0.0f),
                            SKAction.scaleTo(1.75f, 0.1f),
                            SKAction.scaleTo(1.0f, 0.1f)
                        });
                        // Uses the same scale pulse as the settings button.
                        GodIvent[4].runAction(Set_Action);

                        Sound_SE_Play_Start(1);

                        break;
                    }
                    else if (SpriteKit_Touch_Check(Bg[0]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
                    {
                        // The background tap only records IventOnTap[1] when the event has set
                        // IventOnTap[0] to 1 to ask for a tap.
                        if (GameMain.iventD.IventOnFlag != 0 && GameMain.iventD.IventOnTap[0] == 1)
                        {
                            GameMain.iventD.IventOnTap[1] = 1;
                            Sound_SE_Play_Start(1);
                        }

                        break;
                    }
                }
                //壺メニューの場合ー＞レベル１の処理
                else if (GameMain.menuD.MenuLevel[0] == 1 && GameMain.menuD.MenuLevel[1] == 0)
                {
                    //いずれかの消費ゴールド内分ゴールドとアイテム数を入れ替える
                    flg = 0;
                    // The pot menu's five buy buttons are MenuMini[3] to MenuMini[7]; the loop
                    // index i tells MenuMiniBuy which one was hit.
                    for (i = 0; i < 5; i++)
                    {
                        if (SpriteKit_Touch_Check(MenuMini[3 + i]) == 1 && Effct_Flg[0] == 1)
                        {
                            // MenuLevel[1] = 1 blocks further taps until touchesEnded clears it,
                            // so a buy goes through once per touch.
                            if (MenuMiniBuyFlg == 0)
                            {
                                //共通処理
                                MenuMiniBuy(GameMain.menuD.MenuFlg[1], GameMain.menuD.MenuFlg[2], i, 0);
                                GameMain.menuD.MenuLevel[1] = 1;
                                flg = 1;
                                Sound_SE_Play_Start(1);
                            }

                            break;
                        }
                    }
                    // After a buy button hit, the back and monitor buttons are not checked.
                    if (flg == 1) { break; }

                    //戻るボタン
                    if (SpriteKit_Touch_Check(MenuMini[1]) == 1 && Effct_Flg[0] == 1)
                    {
                        // MenuMini[1] closes the pot menu; like a buy, it sets MenuLevel[1] so the
                        // same touch cannot act again.
                        if (MenuMiniBuyFlg == 0)
                        {
                            MenuMiniOFF();
                            GameMain.menuD.MenuLevel[1] = 1;
                            Sound_SE_Play_Start(2);
                        }
                        break;
                    }
                    //女神の部屋 邪神　モニターモード
                    else if (SpriteKit_Touch_Check(GodIvent[4]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 1)
                    {
                        // Same depth toggle as in the event branch above, here allowed while the
                        // pot menu is open.
                        GameMain.iventD.GodZpos ^= 3000;
                        GodIvent_TexChange(GameMain.iventD.GodZpos);

                        //邪神・女神　オブジェクト１
                        GodIvent[0].zPosition = GameMain.iventD.GodZpos + 1;
                        GodIvent[1].zPosition = GameMain.iventD.GodZpos + 1;

                        //拡大縮小アクション
                        var Set_Action = SKAction.sequence(new SKAction[]{
                            SKAction.scaleTo(1.0f, 0.0f),
                            SKAction.scaleTo(1.75f, 0.1f),
                            SKAction.scaleTo(1.0f, 0.1f)
                        });
                        GodIvent[4].runAction(Set_Action);

                        Sound_SE_Play_Start(1);

                        break;
                    }
                    // Ends the single pass even when nothing in the pot menu was hit.
                    break;
                }
            }
        }

        //スワイプ処理
        public void touchesMoved()
        {
            //ゲームプレイ以外は処理を飛ばす
            if(battleD.AttackOffFlg != 0){ return ; }

            //メニュー開いている最中
            if(GameMain.MainMenuFlg[1] != 0){ return ; }

            //女神の部屋　イベント非発生中
            if (GameMain.iventD.IventOnFlag == 0 && SpriteKit_Touch_Check(WindowP[0]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
            {
                // Scrolls by the negated vertical move; when Menu_Scroll reports 1 the touch is
                // marked as a drag in MenuLevel[2], so touchesEnded will not treat it as a tap.
                if (Menu_Scroll(Cmn.move_wh[1] * -1) == 1) { GameMain.menuD.MenuLevel[2] = 1; }
            }

            //連打防止
            GameMain.menuD.MenuLevelCnt[0] = 0;
        }

        /// <summary>
        /// Runs Menu_Tap only for a clean tap on the scroll area; Menu_ScrollDecSet sits inside the
        /// &amp;&amp; chain, so it is called only when all earlier conditions hold.
        /// </summary>
        public void touchesEnded()
        {
            //メニュー開いている最中
            if(GameMain.MainMenuFlg[1] != 0){ return ; }

            //女神の部屋　イベント非発生中
            if (battleD.AttackOffFlg == 0 && GameMain.iventD.IventOnFlag == 0 &&
                SpriteKit_Touch_Check(WindowP[0]) == 1 && Effct_Flg[0] == 1 &&
                GameMain.menuD.MenuLevel[0] == 0 && GameMain.menuD.MenuLevel[1] == 0 &&
                Menu_ScrollDecSet() == 0 &&  GameMain.menuD.MenuLevel[2] == 0 && Cmn.mouse_flg[(int)g_mouseH.MOUSE1DRAG] == 0
            )
            {
                Menu_Tap();
            }

            //連打防止
            GameMain.menuD.MenuLevelCnt[0] = 0;
            // These flags are cleared on every release, so each new touch starts with no tap lock
            // and no drag mark.
            GameMain.menuD.MenuLevel[1] = 0;
            GameMain.menuD.MenuLevel[2] = 0;

            //アイコンゆれ終了用
            int num = MenuIcnGet();
            // MenuIcnGet returns -1 when no icon is shaking; otherwise that icon's rotation is
            // reset.
            if (num != -1)
            {
                MenuIcn[num].zRotation = 0.0f;
            }
        }

        //ガチャボタン
        public void GodBtn(int flg)
        {
            // Re-entry guard: a press during a running coin animation does nothing.
            if (GodBtnFlg != 0) { return; }

            int i;
            float x;
            float y;

            // Each coin shrinks to normal size while flying over 0.4 seconds to the coin point at
            // CoinEftPos[0], CoinEftPos[1].
            var GodSet1_Action = SKAction.group(new SKAction[]{
                SKAction.scaleTo(1.0f, 0.4f),
                SKAction.moveTo(new CGPoint(CoinEftPos[0], CoinEftPos[1]), 0.4f)
            });

            // On arrival each coin pulses to 1.75 and back over 0.2 seconds in total.
            var GodSet2_Action = SKAction.sequence(new SKAction[]{
                SKAction.scaleTo(1.75f, 0.1f),
                SKAction.scaleTo(1.0f, 0.1f)
            });

            // The last step of each coin sequence, run after the pulse.
            var GodSet3_Action = SKAction.hiddenOffForDuration(0.0f);

            //ガチャボタンを押したとき、顔面タップ時の処理
            if(flg == 0)
            {
                // With flg 0 the basket button gets a squash, 1.25 wide and 0.6 tall, then returns
                // to normal over 0.1 s each.
                var Set_Action = SKAction.group(new SKAction[]{
                    SKAction.scaleXTo(1.25f, 0.1f),
                    SKAction.scaleYTo(0.6f, 0.1f)
                });

                var Set_Action2 = SKAction.group(new SKAction[]{
                    SKAction.scaleXTo(1.0f, 0.1f),
                    SKAction.scaleYTo(1.0f, 0.1f)
                });
                BgPT[0].runAction(SKAction.sequence(new SKAction[]{Set_Action, Set_Action2}));
            }

            //GOLDコイン吹き出し
            for (i = 0; i < 20; i++)
            {
                // Coin i waits i * 0.1 seconds, so the 20 coins leave one after another across
                // about 1.9 seconds.
                var Set_Action6 = SKAction.hiddenOnForDuration(i * 0.1f);

                // Each coin starts at a random point at least COMMON_WIDTH from the left and up to
                // 640 above the coin point, and is scaled to 3.0 at once.
                x = COMMON_WIDTH + random(GameMain.cx);
                y = CoinEftPos[1] + random(640.0f);

                var Set_Action5 = SKAction.group(new SKAction[]{
                    SKAction.scaleTo(3.0f, 0.0f),
                    SKAction.moveTo(new CGPoint(x, y), 0.0f)
                });

                // All sequences share the same lengths and only the delays differ, so coin 19
                // finishes last and is the only one that calls GodBtnEnd2.
                if (i < 19)
                {
                    GodCoin[i].runAction(SKAction.sequence(new SKAction[]{
                        Set_Action6, Set_Action5, GodSet1_Action, GodSet2_Action, GodSet3_Action
                    }), GodBtnEnd1);
                }
                else
                {
                    GodCoin[i].runAction(SKAction.sequence(new SKAction[]{
                        Set_Action6, Set_Action5, GodSet1_Action, GodSet2_Action, GodSet3_Action
                    }), GodBtnEnd2);
                }
            }

            // The gold to add is split into 20 equal shares with the remainder kept apart; for
            // 1005 each coin adds 50 and the remainder 5 goes to the last coin.
            GameMain.menuD.MenuMiniXchgGOLD[1] = GameMain.menuD.MenuMiniXchgGOLD[0] / 20;
            GameMain.menuD.MenuMiniXchgGOLD[2] = GameMain.menuD.MenuMiniXchgGOLD[0] % 20;
            GodBtnFlg = 1;
        }

        /// <summary>
        /// Called once per landing coin; adds one share to the saved gold, refreshes the gold label
        /// Text[1] and mirrors the value into gameD.GOLD.
        /// </summary>
        public void GodBtnEnd1()
        {
            // GOLD is a long and grows with no upper check here.
            GameMain.PlayerGameData.GOLD += GameMain.menuD.MenuMiniXchgGOLD[1];
            Text[1].text = string.Format("{0:#,0}", GameMain.PlayerGameData.GOLD) + "G";
            GameMain.gameD.GOLD = GameMain.PlayerGameData.GOLD;
            Sound_SE_Play_Start(7);
        }

        public void GodBtnEnd2()
        {
            // The last coin adds share plus remainder: with 1005, 50 + 5 = 55, so the 20 coins
            // total 19 * 50 + 55 = 1005; the changed share value is recomputed by the next GodBtn.
            GameMain.menuD.MenuMiniXchgGOLD[1] += GameMain.menuD.MenuMiniXchgGOLD[2];
            GodBtnEnd1();
            // The guard is released and the gold saved only after the last coin, so a press cannot
            // start before the previous payout is complete.
            GodBtnFlg = 0;

            //プレイデータ更新
            GameMain.PlayerDataSave();
        }

        //アイテムポジションセット１
        public void Item_Set_1()
        {
            //アイテムポジションセット１
            int i, n;
            // num and x step together, so num always equals x and jewel x uses the image name
            // "jwl_000" + (x + 1).
            int num = 0;
            int x = 0;

            while (x < 4)
            {
                for (i = 0; i < 8; i++)
                {
                    // Each jewel gets eight 40x40 frames cut from its image by the frame index i.
                    item_tex[x][i] = Texture_Make(i, 0.0f, "jwl_" + (num + 1).ToString("d4"), 40.0f, 40.0f);
                }

                // The jewel sprites become BgPT[2] to BgPT[5], which only works because
                // didMoveToView adds BgPT[0] and BgPT[1] before calling this method.
                BgPT.Add(SKSpriteNode.init(item_tex[x][0]));
                this.addChild(BgPT[2 + x]);

                float w = ItemXtbl[x];
                float h = 119.0f;
                BgPT[2 + x].position = new CGPoint(w, h);
                BgPT[2 + x].xScale = 1.0f;
                BgPT[2 + x].yScale = 1.0f;
                BgPT[2 + x].alpha = 1.0f;
                BgPT[2 + x].hidden = false;
                // Eight frames at 0.05 s each loop every 0.4 seconds for as long as the sprite
                // exists.
                BgPT[2 + x].runAction(SKAction.repeatActionForever(
                    SKAction.animateWithTextures(item_tex[x], 0.05f)
                ));

                x = x + 1; num = num + 1;
            }

            //コインエフェクト
            for (n = 0; n < 20; n++)
            {
                // BgCoin sprites sit at depth 1000 and start hidden at the coin point.
                BgCoin[n] = Sprite_Data_Make("coin_0001", CoinEftPos[0], CoinEftPos[1]);
                BgCoin[n].zPosition = 1000.0f;
                BgCoin[n].hidden = true;
                this.addChild(BgCoin[n]);
            }

            //女神のコイン
            for (n = 0; n < 20; n++)
            {
                GodCoin[n] = Sprite_Data_Make("coin_0001", CoinEftPos[0], CoinEftPos[1]);
                // GodCoin sprites sit at depth 3000, over most of the room, and stay hidden until
                // GodBtn animates them.
                GodCoin[n].zPosition = 3000.0f;
                GodCoin[n].hidden = true;
                this.addChild(GodCoin[n]);
            }
        }

        //女神の部屋宝石変換用クリスタル
        public void XchgJwl_Set()
        {
            for (int x = 0; x < 4; x++)
            {
                // Reuses the jewel textures from Item_Set_1, so that method must run first or the
                // frames are null.
                XchgJwl[x] = SKSpriteNode.init(item_tex[x][0]);
                this.addChild(XchgJwl[x]);

                float w = 92.0f;
                // Rows step by MenuMiniTextH from y 690: x = 0 gives 715 and x = 3 gives 790, each
                // sprite drawn at 0.7 scale and hidden until shown.
                float h = 690 + (x + 1) * MenuMiniTextH;
                XchgJwl[x].position = new CGPoint(w, h);
                XchgJwl[x].xScale = 0.7f;
                XchgJwl[x].yScale = 0.7f;
                XchgJwl[x].alpha = 1.0f;
                XchgJwl[x].hidden = true;
                XchgJwl[x].runAction(SKAction.repeatActionForever(
                    SKAction.animateWithTextures(item_tex[x], 0.05f)
                ));
            }
        }

        /// <summary>
        /// Places one sprite per room item found in the master table, with visibility taken from
        /// that item's Flag.
        /// </summary>
        public void RoomItem_Set()
        {
            float w;
            float h;
            int x;

            for (x = 0; x < 100; x++)
            {
                // ItemMasterData is read with keys 1 to 100, so slot x matches key x + 1 and image
                // "itm_icn_" + (x + 1) in four digits.
                if (GameMain.ItemMasterData[x + 1] != null)
                {
                    w = (float)GameMain.ItemMasterData[x + 1].disprayX;
                    // The stored display y is shifted up by 150 to sit inside the room area.
                    h = (float)GameMain.ItemMasterData[x + 1].disprayY + 150;
                    RoomItem[x] = Sprite_Data_Make("itm_icn_" + (x + 1).ToString("d4"), w, h);
                    this.addChild(RoomItem[x]);

                    // Any nonzero Flag shows the item; 0 keeps it hidden.
                    if (GameMain.ItemMasterData[x + 1].Flag != 0)
                    {
                        RoomItem[x].hidden = false;
                    }
                    else
                    {
                        RoomItem[x].hidden = true;
                    }
                }
            }
        }
    }

    //--------------------
    //  トランプ　デコ   //
    //--------------------
    //アシストデータ
    public class ClothesData
    {
        /// <summary>
        /// The empty constructor leaves every field at its default, so Name and Description stay
        /// null until assigned.
        /// </summary>
        public int ID; 			//マスターデータID
        public string Name; 	//装備名　※Unityのスプライト画像名にもする
        public int Type; 		//装備タイプ　0は該当なし　画面の判定字に使う
        public int Flag; 		//出現フラグ　１以上で出る
        public int Hidden; 	    //非表示フラグ　１で非表示アクティブ
        public long Price;	    //金額
        public string Description; //装備説明文

        //コンストラクタ(Unity用)
        public ClothesData()
        {
        }

        //コンストラクタ(Unity + CSV用)
        public ClothesData(int id, string name, int type, int flag, int hidden, long price, string des)
        {
            this.ID = id;
            this.Name = name;
            this.Type = type;
            this.Flag = flag;
            this.Hidden = hidden;
            this.Price = price;
            this.Description = des;
        }
    }

    //------------------
    //    倍率         //
    //------------------
    public class RatioData
    {
        //プレイヤー　ゲーム内全キャラクター分ダメージ＝　プレイヤーの攻撃ー＞所持ゴールド・獲得宝石
        public double Player = 1.1;

        //コンストラクタ(Unity用)
        public RatioData()
        {
        }
    }

    //------------------
    //  プレイヤーデータ //
    //------------------
    public class PlayerData
    {
        //プレイヤーデータ
        public int LV = 1;
        /// <summary>
        /// didMoveToView copies GOLD, LV, STR, DEX, LUK and the four jewel counts from this object
        /// into gameD before building labels.
        /// </summary>
        public long GOLD = 0;		//所有ゴールド
        public long STR = 10;		//平均攻撃力
        public float DEX = 1.0f;		//攻撃精度
        public float LUK = 1.0f;		//運
        public int MND = 1;			//体力増減　
        public int Jewel1 = 0;		//宝石１（白）
        public int Jewel2 = 0;		//宝石２（黒）
        public int Jewel3 = 0;		//宝石３（赤）
        public int Jewel4 = 0;		//宝石４（青）
        public int[] CharNum = new int[4];	//キャラクター番号
        /// <summary>
        /// Only the first slot starts with weapon 1; the other three start at 0.
        /// </summary>
        public int[] CharWeapon = { 1, 0, 0, 0 };//キャラクター装備武器番号
        public int ClothesNum = 1;	//メガネ番号
        public int Bgm = 1;		//BGM
        public int Se = 1;			//効果音 
        public int PlayCnt = 0;		//動画再生回数
        public string PlayDay; //ログインデイ
        public int PlayDayGodBtnNum = 0; //ログインデイの女神の部屋隠しコマンド達成した回数
        public int SelectMap = 5;		//マップ指定ID
        public int NewOpenMap = 1;		//新規追加マップで女神の部屋に出現する番号
        public int Stage20Cnt = 0;		//建国１００周目突破Flag

        public float[] AutoAttackInfo = new float[4];
        /// <summary>
        /// didMoveToView sets the first two entries to 0 each time the room opens.
        /// </summary>
        public int[] SummonAttackInfo = new int[4];

        //唯一のコンストラクタ
        public PlayerData()
        {
        }
    }

    //------------------
    //  宝石変換データ   //
    //------------------
    public class JewlXchgData
    {
        /// <summary>
        /// Each jewel tier is worth 100 times the one before it, from 1 up to 1000000.
        /// </summary>
        public long Jewel1 = 1;
        public long Jewel2 = 100;
        public long Jewel3 = 10000;
        public long Jewel4 = 1000000;

        public JewlXchgData()
        {
        }
    }

    //ガチャデータ
    public class GachaData
    {
        //ガチャ用
        public int GachaNum = 3;		//抽選ナンバー数（３個）
        /// <summary>
        /// The three chances add up to 100 and match GachaNum, one per column of GachaGold.
        /// </summary>
        public float[] GachaRatio = { 10.0f, 60.0f, 30.0f };	//抽選確率
        /// <summary>
        /// Twenty rows of three amounts; in each row the second is twice the first and the third
        /// four times the first, for example 50, 100, 200.
        /// </summary>
        public long[][] GachaGold = {
            new long[]{ 50, 100, 200 },
            new long[]{ 60, 120, 240 },
            new long[]{ 60, 120, 240 },
            new long[]{ 70, 140, 280 },
            new long[]{ 100, 200, 400 },
            new long[]{ 190, 380, 760 },
            new long[]{ 1000, 2000, 4000 },
            new long[]{ 1000, 2000, 4000 },
            new long[]{ 2000, 4000, 8000 },
            new long[]{ 4160, 8320, 16640 },
            new long[]{ 10100, 20200, 40400 },
            new long[]{ 20000, 40000, 80000 },
            new long[]{ 104150, 208300, 416600 },
            new long[]{ 300000, 600000, 1200000 },
            new long[]{ 812000, 1624000, 3248000 },
            new long[]{ 2000000, 4000000, 8000000 },
            new long[]{ 10000000, 20000000, 40000000 },
            new long[]{ 21800000, 43600000, 87200000 },
            new long[]{ 61400000, 122800000, 245600000 },
            new long[]{ 200000000, 400000000, 800000000 },
        };
        /// <summary>
        /// A ratio of 0.1 kept beside the gold table.
        /// </summary>
        public float GachaGoldAddRandRatio = 0.1f;

        //コンストラクタ
        public GachaData()
        {
        }
    }

    //IAPマスターデータ
    public class IAPData
    {
        /// <summary>
        /// The empty constructor keeps the default eight-slot TypeData array, while the CSV
        /// constructor replaces it.
        /// </summary>
        public int ID; 			//マスターデータID
        public string Name; 	//島嶼名 
        public int Type; 		//パック種類　 
        public string PriceStr; //パック料金 
        public string IAPidStr;	//購入コード(半角英数限定）
        public int Flag; 		//購入フラグ
        public int[] TypeData = new int[8];   //エフェクトタイプ別の変数（左から順番に番号の多い方をセット）

        //コンストラクタ(Unity用)
        public IAPData()
        {
        }

        //コンストラクタ(Unity + CSV用)
        public IAPData(int id, string name, int type, int[] typedata, string pricestr, string iapidstr, int flag)
        {
            this.ID = id;
            this.Name = name;
            this.Type = type;
            // The caller's array is stored as is, not copied, so later changes through either
            // reference are seen by both.
            this.TypeData = typedata;
            this.PriceStr = pricestr;
            this.IAPidStr = iapidstr;
            this.Flag = flag;
        }
    }

    //アイテムデータ
    public class ItemData
    {
        public int ID; 			//マスターデータID
        public string Name; 	//アイテム名
        public int Type; 		//アイテムタイプ　0:永続プラス
        public int Flag; 		//出現フラグ　女神の部屋の画面から指定する
        public string Description; //装備説明文

        //その他のメンバ変数
        public int disprayX;
        public int disprayY;
        public float ATK;
        public float CRI;
        public float LUK;

        //コンストラクタ(Unityで使用)
        public ItemData()
        {
        }

        //コンストラクタ(Unity + CSV用)
        public ItemData(int id, string name, int type, int flag, string des,
            int dx, int dy, float atk, float cri, float luk)
        {
            this.ID = id;
            this.Name = name;
            this.Type = type;
            this.Flag = flag;
            this.Description = des;
            this.disprayX = dx;
            this.disprayY = dy;
            this.ATK = atk;
            this.CRI = cri;
            this.LUK = luk;
        }
    }

    //イベントデータ
    public class IventData
    {
        //女神の部屋イベント用
        public int ID;				//マスターデータID
        /// <summary>
        /// The C# constructor stores the given flag and text ID arrays directly, replacing these
        /// default eight-slot arrays.
        /// </summary>
        public int[] IventFalg = new int[8];		//フラグ
        public int[] TextID = new int[8];	//文字ＩＤ
        public int Rnd; 				//ランダム値
        public string IventOn; 		//イベント読み込み番号（カンマ区切りの数値）
        public int NextID;  			//オウム返し用　次回フラグON
        public int Flag; 			    //テーブル状態

        //コンストラクタ(Unity用)
        public IventData()
        {
        }

        //コンストラクタ(C＃用)
        public IventData(int id, int[] iventflag, int[] textid, int rnd, string iventon, int nextid)
        {
            this.ID = id;
            this.IventFalg = iventflag;
            this.TextID = textid;
            this.Rnd = rnd;
            this.IventOn = iventon;
            this.NextID = nextid;
            // Entries built from data always start with table state 0.
            this.Flag = 0;
        }
    }

    //イベントテキストデータ
    public class IventTextData
    {
        public int ID;     //マスターデータID
        public int Type;  //テキストタイプ
        public string Text;    //テキスト本文

        //コンストラクタ(Unity用)
        public IventTextData()
        {
        }

        //コンストラクタ(C＃用)
        public IventTextData(int id, int type, string text)
        {
            this.ID = id;
            this.Type = type;
            this.Text = text;
        }
    }

    //----------------
    // プレイヤーLV   //
    //----------------
    public class PlayerLvData
    {
        //プレイヤーLV
        public int LV = 1;
        /// <summary>
        /// The defaults describe a level 1 row: STR 10, DEX 0.1 and GOLD 100.
        /// </summary>
        public long STR = 10;
        public float DEX = 0.1f;
        public long GOLD = 100;

        //コンストラクタ(Unity用)
        public PlayerLvData()
        {
        }

        //コンストラクタ(C＃用)
        public PlayerLvData(int lv, long str, float dex, long gold)
        {
            this.LV = lv;
            this.STR = str;
            this.DEX = dex;
            this.GOLD = gold;
        }
    }

    //マップデータ
    public class MapData
    {
        /// <summary>
        /// The CSV constructor fills every field in parameter order; the empty one leaves strings
        /// null and numbers 0.
        /// </summary>
        public int ID;
        public string Name;
        public int StageID;
        public int Flag;
        public int Time;
        public int GetItem;
        public int GetClothes;
        public string Description;

        //コンストラクタ(Unity用)
        public MapData()
        {
        }

        //コンストラクタ(Unity + CSV用)
        public MapData(int id, string name, int stage, int flag,
            int time, int item, int clothes, string des)
        {
            this.ID = id;
            this.Name = name;
            this.StageID = stage;
            this.Flag = flag;
            this.Time = time;
            this.GetItem = item;
            this.GetClothes = clothes;
            this.Description = des;
        }
    }

    //モンスター二データ
    public partial class MonsterData
    {
        public int ID;				//マスターデータID
        public string Name;		    //モンスター名
        public int Hp;				//HP
        public int Atr;				//攻撃力
        public int WkAtr;			//弱点属性
        /// <summary>
        /// Four drop table values per monster; the empty constructor gives them all 0.
        /// </summary>
        public int[] Drop = new int[4];		//ドロップ用テーブル値(２以上のかずで比率をしめす）

        //コンストラクタ(Unity用)
        public MonsterData()
        {
        }
    }
}
