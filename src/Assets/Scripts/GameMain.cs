/*
 * Handles main-menu taps and the web panel, plays BGM and SE when their mode flags allow, runs an
 * in-app-purchase overlay and its buttons, stores player progress in PlayerPrefs, and builds the
 * master tables. A tap on a menu icon either closes the menu or opens a web panel that a later tap
 * closes. The purchase overlay keeps state across calls: MenuIAPopen sets MainMenuFlg[1] and
 * WebView.WebViewFlg[0], and only MenuIAPcloseEnd, run when the closing fade ends, clears them
 * again. A completed purchase is written to PlayerGameData.AutoAttackInfo and saved at once.
 * PlayerDataLoad fills PlayerGameData and the master-table flags, then PlayerLvSet derives STR,
 * DEX and LUK from the level table, the equipped weapon and the owned items, so Master_Init must
 * have built those tables first.
 */
using UnityEngine;
using System.Collections.Generic;   // List<T>

using UnityEngine.Purchasing;

public partial class GameMain : SKSpriteKit
{
    /* ---------- メニューのタップ処理 ---------- */
    public void GameMain_Menu_Tap() {
        int   id;
        // Resolves the tap to a menu icon index in 1..MAIN_MENU_ICN_MAX, or -1 when no icon was
        // hit, in which case nothing happens.
        id = GameMain_Menu_IcnGet();
        
        //スタートボタン
        if( id != -1 ) {
            // Icon 1 closes the menu; no other icon does.
            if( id == 1 ) { 
                GameMain_Menu_Off();
                Sound_SE_Play_Start(2);
            }
            
            // Icons from 2 upward map onto WebViewMasterData with an offset of two, so icon 3
            // loads entry 1.
            if( 2 <= id ) {     //特殊画面表示
                
                //Webの情報取得
                WebView.WebviewInit(WebViewMasterData[id-2]);
                
                //animの処理
                var     tmpA= SKAction.sequence(new SKAction[]{
                                  SKAction.scaleTo(1.0f, 0.0f),
                                  SKAction.scaleTo(1.25f, 0.1f),
                                  SKAction.scaleTo(1.0f, 0.1f)
                              });
                // The pulse starts with an instant reset to scale 1.0, so a repeated tap replays
                // it from normal size, then grows to 1.25 and returns to 1.0.
                MainMenuP[id].ActionLevel = 1;
                MainMenuP[id].runAction(tmpA);
                
                //Webopen
                MainMenuW[0].hidden = false;
                // Opening uses sound 1 and closing in GameMain_WebView_Tap uses sound 2, so the
                // two actions sound different.
                Sound_SE_Play_Start(1);
            }
        }
    }

    /* ---------- メニューのタップ処理 ids 1~5 ---------- */
    public int GameMain_Menu_IcnGet() {
        int       i;
   
        // The upper bound is MAIN_MENU_ICN_MAX + 1 because icons are stored from index 1. Slot 0
        // is never tested.
        for(i=1; i<MAIN_MENU_ICN_MAX + 1; i++) {
            // The first icon that reports a touch wins. If sprites overlap, the one with the lower
            // index is returned.
            if( SpriteKit_Touch_Check(MainMenuP[i])==1 ) {
                return i;
            }
        }
        return -1;
    }

    /* ---------- WEBVIEW画面をタップ出来るならClose ---------- */
    public void GameMain_WebView_Tap() {
        // Closing only works while the panel sprite itself reports a touch. Hiding it and turning
        // the web view off together keeps the sprite and the view in step.
        if( SpriteKit_Touch_Check(MainMenuW[0])==1 ) {
            MainMenuW[0].hidden = true;
            WebView.WebviewOff();
            Sound_SE_Play_Start(2);
        }
    }


    /* ---------- BGMのONOFF ---------- */
    public void Common_Sound_Mode_On()  { Common_Sound_Mode = true;  }
    /// <summary>
    /// These two flags are read only as guards in Sound_Play_Start and Sound_SE_Play_Start. Turning
    /// one off stops new sounds from starting but does not stop a player that is already running.
    /// </summary>
    public void Common_Sound_Mode_Off() { Common_Sound_Mode = false; }

    /* ---------- SE のON OFF ---------- */
    public void Common_Se_Mode_On()  { Common_SE_Mode   = true;  }
    public void Common_Se_Mode_Off() { Common_SE_Mode   = false; }
    

    /* ---------- BGMの再生 ---------- */
    public  void Sound_Play_Start(int pos) {
        // pos picks the track from this three-entry table, so only 0, 1 and 2 are valid.
        string[] BGMFile = {"BGM_0001","BGM_0002","BGM_0003"};

        //ガード
        if( Common_Sound_Mode == false ) { return; }
        
        // Sound_Play_Mode blocks a second start while a track is playing. Only
        // Sound_Play_Stop_Soon clears it, so switching tracks needs a stop first.
        if( Sound_Play_Mode==false ) {
            Sound_Play_Mode = true;
            
            //AVPlayerでの処理
            var     tmpP    = pathForResource(BGMFile[pos], "mp3"); //フパス確認
            // A new player is built on every start, and pos is passed as its id and again to play.
            Sound_Player    = new AVAudioPlayer(tmpP, "mp3", pos);  //pos保持
            Sound_Player.numberOfLoops = -1;    //loopさせる
            Sound_Player.prepareToPlay();
            Sound_Player.volume        = 1.0f;  //音量は1.0で固定
            Sound_Player.play(pos);
        }
    }

    /* ---------- BGMのストップ ---------- */
    public void Sound_Play_Stop_Soon() {
        // Clearing the mode before stopping lets the next Sound_Play_Start create a new player.
        Sound_Play_Mode = false;
        Sound_Player.stop();
    }
    
    /* ---------- SEの再生 ---------- */
    public  void Sound_SE_Play_Start(int pos) {
        //ガード
        if( Common_SE_Mode == false ) { return; }

        // pos indexes this table directly. Callers in this file use 1, 2 and 34.
        string[] SEFile = {"NON","SE_0001","SE_0002","NON","NON","SE_0005","SE_0006","SE_0007","SE_0008",
                           "NON","NON","NON","NON","NON","NON","NON","NON","NON","NON","NON","SE_0020",
                           "SE_0021","NON","NON","NON","NON","NON","NON","NON","NON","SE_0030",
                           "SE_0031","SE_0032","SE_0033","SE_0034","NON",
                           "NON","NON","NON",
                           "NON","NON","NON","NON","NON","NON","NON","NON","NON","NON","NON","NON",
                           "SE_wpn0001","SE_wpn0002","SE_wpn0003","SE_wpn0004","SE_wpn0005","SE_wpn0006",
                           "SE_wpn0007","SE_wpn0008","SE_wpn0009","SE_wpn0010","SE_wpn0011","SE_wpn0012",
                           "NON","NON","NON","NON","NON","NON","NON","NON","NON","NON","NON","NON",
                           "NON","NON","NON","NON","NON"
        };
        string           tmpP = pathForResource(SEFile[pos], "mp3");

        // Each call replaces Sound_SE_Player with a new player. The id passed is pos offset by
        // Cmn.Sound_SE_Add, whereas BGM passes pos unchanged.
        Sound_SE_Player      = new AVAudioPlayer(tmpP, "mp3", pos+Cmn.Sound_SE_Add);
        Sound_SE_Player.play( pos+Cmn.Sound_SE_Add );
    }


    /* ---------- IAP ---------- */
    public void onPurchaseComplete(Product product, string id) {
        int    i;

        //itemIDの名称判別
        for( i=0; i<IAP_ITEM_NUM; i++ ){
            // IAPMasterData is 1-based, so loop index i is checked against entry i+1.
            var     uid = i+1;
            // Only the first entry whose IAPidStr equals the store id is applied. If none matches,
            // nothing is stored, but the log and the overlay close below still run.
            if( id == IAPMasterData[uid].IAPidStr ) {
                PlayerGameData.AutoAttackInfo[0] = 1.0f;                                    //課金中フラグ
                // The count is the entry's TypeData[0] times 60; for example, a TypeData[0] of 30
                // stores 1800.
                PlayerGameData.AutoAttackInfo[1] = IAPMasterData[uid].TypeData[0] * 60;      //課金中Cnt
                // Saving right away writes both AutoAttackInfo values to PlayerPrefs, which
                // PlayerDataLoad reads back on the next start.
                PlayerDataSave();
                Sound_SE_Play_Start(34);
                break;
            }
        }
        
        //log残す
        MyDebug.Log("onPurchaseComplete = " + id);
        
        //画面を閉じる
        MenuIAPclose();
    }

    /// <summary>
    /// A failed purchase changes no player data and only closes the overlay.
    /// </summary>
    public void onPurchaseFailed() {
        MyDebug.Log("onPurchaseFailed");

        //画面を閉じる
        MenuIAPclose();
    }

    /* ---------- MenuIAP init ---------- */
    public void MenuIAPinit() {
        // Builds one full-screen rectangle as the overlay. It is added hidden, and MenuIAPopen
        // fades it in.
        MenuIAPRect[0] = Rect_Set(0.0f, 0.0f, COMMON_WIDTH, COMMON_HEIGHT, 1.0f, 1.0f, new UIColor.blackColor(), 0.0f);
        addChild(MenuIAPRect[0]);
        MenuIAPRect[0].hidden = true;                   // hide
        // At 5000 the overlay sits in front of the other nodes in the scene.
        MenuIAPRect[0].zPosition = (1000*5);    //最大で設定
        
        // The store controller is cached here, and MenuIAPswitch only turns the purchase buttons
        // on while this reference is non-null.
        MenuIAPcontroller = IAPButton.IAPButtonStoreManager.Instance.StoreController;
    }


    /* ---------- IAP警告画面を開く ---------- */
    public  void MenuIAPopen() {
        // Fades the overlay to 75% opacity over 0.25.
        var    act  = SKAction.fadeAlphaTo(0.75f, 0.25f);

        //商品の状態判別
        if( PlayerGameData.AutoAttackInfo[0] != 0.0f ) { return; } //既に購入中
        if( MenuIAPonFlg == 0 ) { return; }                        //課金ONになっているか
        if( MenuIAPonFlg == 1 ) { return; }                        //１度呼ばれたらLockする

        //action開始
        SKActionLevel             = 0;
        MenuIAPRect[0].hidden     = false;
        MenuIAPRect[0].ActionLevel= 0;
        // MenuIAPopenEnd runs when the fade finishes and sets SKActionLevel back to 1.
        MenuIAPRect[0].runAction(act, MenuIAPopenEnd);
        // Both flags stay set until MenuIAPcloseEnd clears them, so the menu stays paused and web
        // access stays blocked while the overlay is shown.
        MainMenuFlg[1]    = 1;                       //警告画面による停止防止
        WebView.WebViewFlg[0]= 3;                     //インターネット通信防止
    }

    /* ---------- IAP警告画面を開く END ---------- */
    public  void MenuIAPopenEnd() {
        //action再開
        SKActionLevel         = 1;
    }

    /* ---------- IAP警告画面を閉じる ---------- */
    public  void MenuIAPclose() {
        // Fades to transparent and then hides the rectangle, so it stops drawing once the fade is
        // done.
        var    act  = SKAction.sequence(new SKAction[]{
                         SKAction.fadeAlphaTo(0.0f, 0.25f),
                         SKAction.hiddenOffForDuration(0.0f)
                     });

        //action停止
        SKActionLevel         = 1;
        MenuIAPRect[0].ActionLevel= 1;
        // The flags set by MenuIAPopen are only cleared in the callback, after the fade ends, not
        // at the moment closing starts.
        MenuIAPRect[0].runAction(act, MenuIAPcloseEnd);
    }

    /* ---------- IAP警告画面を閉じる END ---------- */
    public  void MenuIAPcloseEnd() {
        //action再開
        MainMenuFlg[1]    = 0;
        // Setting WebViewFlg[0] back to 0 undoes the 3 that MenuIAPopen wrote.
        WebView.WebViewFlg[0]= 0;
        SKActionLevel     = 0;
    }

    /* ---------- IAPSwitch ---------- */
    public  void   MenuIAPswitch() {
        // Buttons are shown only when no overlay is up, menu state MenuFlg[1] is 3 and a store
        // controller exists. In every other case with no overlay up, they are hidden.
        if(MainMenuFlg[1] == 0) {           //警告画面が出ていなければ
            if( menuD.MenuFlg[1]==3 &&  MenuIAPcontroller!=null ) { MenuIAPon(); if(Main.Tap_GameObj!=null) {Main.Tap_GameObj.MenuIcnLight(3);}}
            else                                                  { MenuIAPoff();}
        }
        // This check runs after the first block, so a nonzero MenuIAPswitchFlg hides the buttons
        // even if they were just shown in the same call.
        if(MainMenuFlg[1]==1 || MenuIAPswitchFlg!=0) { //警告画面が出ていれば、ガチャ転生中は画面を切る
            MenuIAPoff();
        }
    }

    /* ---------- MenuIAPon ---------- */
    public  void   MenuIAPon() {
        
        //ガード
        if( PlayerGameData.AutoAttackInfo[0] != 0.0f ){ return; }   //購入中は有効
        // MenuIAPonFlg makes this idempotent: the buttons are placed once and only MenuIAPoff
        // resets the flag to 0.
        if( MenuIAPonFlg != 0 ) { return; }                         //１度呼ばれたらLockする
        
        // The four purchase buttons are placed through the main GameMain object, not through this
        // instance.
        Main.GameMainObj.onIAPbtnOn(1);
        Main.GameMainObj.onIAPbtnOn(2);
        Main.GameMainObj.onIAPbtnOn(3);
        Main.GameMainObj.onIAPbtnOn(4);
        MyDebug.Log("MenuIAPon");
        // Setting the flag last means the guards above skip the whole block on later calls.
        MenuIAPonFlg=1;                         //１度呼ばれたらLockする
    }

    /* ---------- MenuIAPoff ---------- */
    public  void   MenuIAPoff() {
        //ガード
        if( MenuIAPonFlg == 0 ) { return; }
        
        // Moves the same four buttons that MenuIAPon placed, and only when MenuIAPonFlg shows they
        // were placed.
        Main.GameMainObj.onIAPbtnOff(1);
        Main.GameMainObj.onIAPbtnOff(2);
        Main.GameMainObj.onIAPbtnOff(3);
        Main.GameMainObj.onIAPbtnOff(4);
        MyDebug.Log("MenuIAPoff");
        MenuIAPonFlg=0;
    }
    

    /* ---------- onIAPbtnOn ---------- */
    public  void   onIAPbtnOn(int id) {
        int          tmpiX  , tmpiY ;
        Vector3      pos;

        GameObject   tmpO   = Main.CanvasObj;
        // The button is found by name with a four-digit zero-padded id, so id 3 looks up a name
        // ending in 0003.
        GameObject   tmpI   = GameObject.Find("IAP_Btn_" + ToString(string.Format("{0:D4}", id)));

        // Buttons sit in rows of five that are 115 apart on x and 128 apart on y. Id 4 gives
        // column 3 (x offset 345) in row 0, and id 6 starts row 1.
        tmpiX = ((id-1)%5)*115; //x
        tmpiY = ((id-1)/5)*128; //y

        // The layout is measured down from the top, so it is subtracted from screen_h. Id 1 lands
        // at (90, screen_h - 690) before scaling.
        pos   = new Vector3( tmpiX + 090,Cmn.screen_h - (tmpiY + 690 ),0.0f );
        // Position and scale are both multiplied by the screen ratios, so the layout follows the
        // actual screen size.
        pos.x*= Cmn.screen_ratio_w2;
        pos.y*= Cmn.screen_ratio_h2;
        tmpI.transform.position   = pos;
        tmpI.transform.localScale = new Vector3(Cmn.screen_ratio_w2,Cmn.screen_ratio_h2,1.0f);
        
        // Store metadata is always read from the first product, whatever the button id. It only
        // feeds the log and the debug text.
        var   metadata = IAPButton.IAPButtonStoreManager.Instance.StoreController.products.all[0].metadata;
        string priceText = metadata.localizedPriceString;
        MyDebug.Log("StoreController Price = " + priceText);
        MyDebug.MyDebugTextStr[0] = metadata.localizedTitle;
        MyDebug.MyDebugTextStr[1] = metadata.localizedPriceString;
    }

    /* ---------- onIAPbtnOff ---------- */
    public  void   onIAPbtnOff(int id) {
        Vector3  pos;
        
        GameObject   tmpI   = GameObject.Find("IAP_Btn_" + ToString(string.Format("{0:D4}", id)));

        // The button is moved to x = -640 at the first row's height. Unlike onIAPbtnOn, no ratio
        // scaling is applied and the scale is left as it was.
        pos = new Vector3(-640,Cmn.screen_h - 690,0.0f);
        tmpI.transform.position   = pos;
    }

    /* ---------------------------------- */
    /* PlayerDataCls 変数へのアクセス関数 */
    /* ---------------------------------- */

    /* ---------- プレイヤーLV set ---------- */
    public static void PlayerLvSet() {
        // LV indexes PlayerLvMasterData directly, which Master_Init sizes to 1001, so valid levels
        // are 0..1000.
        int Lv = PlayerGameData.LV;

        PlayerGameData.STR  = PlayerLvMasterData[Lv].STR;
        PlayerGameData.DEX  = PlayerLvMasterData[Lv].DEX;
        // LUK starts from zero, so it comes only from the weapon and the items.
        PlayerGameData.LUK  = 0.0f;

        // The order matters: the weapon's STR is added before PlayerLvItemSet scales STR by the
        // item percentage, so the weapon bonus is scaled too.
        PlayerLvWeaponSet(); //武器のステ set
        PlayerLvItemSet();   //アイテムのステ set

        // DEX and LUK are capped at 100 only after every bonus has been added. STR has no cap.
        if( 100.0f < PlayerGameData.DEX ) { PlayerGameData.DEX = 100.0f; }
        if( 100.0f < PlayerGameData.LUK ) { PlayerGameData.LUK = 100.0f; }
    }

    /* ---------- プレイヤーLV set  アイテム---------- */
    public static void PlayerLvItemSet() {
        int              id;
        float            ATK_TOTAL, CRI_TOTAL, LUK_TOTAL;

        // The totals are kept as whole-percent values: an item ATK of 0.05 adds 5.
        ATK_TOTAL  = CRI_TOTAL  = LUK_TOTAL  = 0.0f;
        // Items are 1-based, and only entries with a nonzero Flag add to the totals.
        for( id=0; id<MASTER_DATA_MAX; id++ ) {
            if( ItemMasterData[id+1] != null &&
                ItemMasterData[id+1].Flag != 0 ) {
                ATK_TOTAL += ItemMasterData[id+1].ATK*100.0f;
                CRI_TOTAL += ItemMasterData[id+1].CRI*100.0f;
                LUK_TOTAL += ItemMasterData[id+1].LUK*100.0f;
            }
        }
        
        /* ---------- STR set ---------- */
        id   = (int)ATK_TOTAL;
        // ATK_TOTAL is cut to an int first, so 15.9 counts as 15. With STR 120 and a total of 15,
        // STR becomes 120 × 115 / 100 = 138.
        PlayerGameData.STR   *= 100 + id;
        PlayerGameData.STR   /= 100;
        
        // An item's CRI adds to DEX at the same ×100 scale.
        PlayerGameData.DEX   += CRI_TOTAL;
        PlayerGameData.LUK   += LUK_TOTAL;
    }

    /* ---------- プレイヤーLV set  武器---------- */
    public static void PlayerLvWeaponSet() {
        // Only the weapon in CharWeapon[0] counts, and a weapon with Flag 0 adds nothing.
        int id = PlayerGameData.CharWeapon[0];
        if( WeaponMasterData[id] != null &&
            WeaponMasterData[id].Flag != 0 ) {
            PlayerGameData.STR += WeaponMasterData[id].STR;
            // Weapon STR is added as stored, while DEX and LUK are scaled by 100, so a DEX of 0.2
            // adds 20.
            PlayerGameData.DEX += WeaponMasterData[id].DEX*100.0f;
            PlayerGameData.LUK += WeaponMasterData[id].LUK*100.0f;
        }
    }

    /* ---------- プレイヤーGameDataのload ---------- */
    public static void PlayerDataLoad() {
        int    i, tmpi;
        int[]  tmpIA = new int[MASTER_DATA_MAX];
        int[]  tmpSA = new int[9];

        // PlayerPrefs.GetInt returns 0 for a missing key, so a nonzero LV is treated as proof that
        // a save exists. With no save, only the Bgm and Se settings below are read.
        tmpi = PlayerPrefs.GetInt("PlayerDataLV");
        if( tmpi != 0 ) {
            /* プレイヤー系のロード */
            PlayerGameData.LV           = tmpi;
            PlayerGameData.CharNum      = Cmn.GetIntArray("PlayerDataCharNum",4);
            PlayerGameData.CharWeapon   = Cmn.GetIntArray("PlayerDataCharWeapon",4);
            PlayerGameData.ClothesNum   = PlayerPrefs.GetInt( "PlayerDataClothesNum" );
            PlayerGameData.NewOpenMap   = PlayerPrefs.GetInt( "PlayerDataNewOpenMap" );
            PlayerGameData.GOLD         = Cmn.GetLong("PlayerDataGOLD");
            PlayerGameData.Jewel1       = PlayerPrefs.GetInt( "PlayerDataJewel1" );
            PlayerGameData.Jewel2       = PlayerPrefs.GetInt( "PlayerDataJewel2" );
            PlayerGameData.Jewel3       = PlayerPrefs.GetInt( "PlayerDataJewel3" );
            PlayerGameData.Jewel4       = PlayerPrefs.GetInt( "PlayerDataJewel4" );

            /* マスターデータ系のロード */
            tmpIA = Cmn.GetIntArray( "MasterMapFlag", MASTER_DATA_MAX );
            // The stored arrays are 0-based while the master tables are 1-based, so stored slot i
            // goes into entry i+1. Null entries are skipped and keep their defaults.
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( MapMasterData[i+1] != null ) {
                    MapMasterData[i+1].Flag    = tmpIA[i];
                }
            }
            tmpIA = Cmn.GetIntArray( "MasterSkillFlag", MASTER_DATA_MAX );
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( SkillMasterData[i+1] != null ) {
                    SkillMasterData[i+1].Flag  = tmpIA[i];
                }
            }
            tmpIA = Cmn.GetIntArray( "MasterNpcFlag", MASTER_DATA_MAX );
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( NpcMasterData[i+1] != null ) {
                    NpcMasterData[i+1].Flag    = tmpIA[i];
                }
            }
            tmpIA = Cmn.GetIntArray( "MasterWeaponFlag", MASTER_DATA_MAX );
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( WeaponMasterData[i+1] != null ) {
                    WeaponMasterData[i+1].Flag    = tmpIA[i];
                }
            }
            tmpIA = Cmn.GetIntArray( "MasterWeaponHidden", MASTER_DATA_MAX );
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( WeaponMasterData[i+1] != null ) {
                    WeaponMasterData[i+1].Hidden    = tmpIA[i];
                }
            }
            // The key strings here must match PlayerDataSave character for character, or the flags
            // silently load as defaults.
            tmpIA = Cmn.GetIntArray( "MaterItemFlag", MASTER_DATA_MAX );
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( ItemMasterData[i+1] != null ) {
                    ItemMasterData[i+1].Flag    = tmpIA[i];
                }
            }
            tmpIA = Cmn.GetIntArray( "MaterClothesFlag", MASTER_DATA_MAX );
            for( i=0; i<MASTER_DATA_MAX; i++ ) {
                if( ClothesMasterData[i+1] != null ) {
                    ClothesMasterData[i+1].Flag = tmpIA[i];
                }
            }
            
            /* 設定データ系のロード */
            tmpSA = Cmn.GetIntArray( "MenuSelectIcn", 9 );
            // These nine slots follow the same order that PlayerDataSave packs them in.
            menuD.MenuSelectIcn[0][0] = tmpSA[0];
            menuD.MenuSelectIcn[1][0] = tmpSA[1];
            menuD.MenuSelectIcn[1][1] = tmpSA[2];
            menuD.MenuSelectIcn[1][2] = tmpSA[3];
            menuD.MenuSelectIcn[1][3] = tmpSA[4];
            menuD.MenuSelectIcn[2][0] = tmpSA[5];
            menuD.MenuSelectIcn[2][1] = tmpSA[6];
            menuD.MenuSelectIcn[3][0] = tmpSA[7];
            menuD.MenuSelectIcn[4][0] = tmpSA[8];
            menuD.MenuNpcChangeCnt    = PlayerPrefs.GetInt( "MenuNpcChangeCnt" );
            iventD.RoomCnt            = PlayerPrefs.GetInt( "IventDataRoomCnt" );
            // Restores the purchase flag and count that onPurchaseComplete stored.
            PlayerGameData.AutoAttackInfo[0] = PlayerPrefs.GetFloat("PlayerDataAutoAttackInfo");
            PlayerGameData.AutoAttackInfo[1] = PlayerPrefs.GetFloat("PlayerDataAutoAttackInfo_1");
            PlayerGameData.Stage20Cnt = PlayerPrefs.GetInt( "PlayerGameDataStage20Cnt" );

            //プレイヤーLvセット
            PlayerLvSet();
        }
        
        //----------設定データ系のロード---------- 
        if( PlayerPrefs.HasKey("PlayerDataBgm") ) {
            // These settings have their own HasKey checks, so they load even when there is no
            // player save.
            PlayerGameData.Bgm = PlayerPrefs.GetInt( "PlayerDataBgm" );
        }
        if( PlayerPrefs.HasKey("PlayerDataSe") ) {
            PlayerGameData.Se = PlayerPrefs.GetInt( "PlayerDataSe" );
        }
    }

    /* ---------- プレイヤーGameDataのSave ---------- */
    public static void PlayerDataSave() {
        int        i;
        // One buffer serves all seven master tables. Each loop zeroes every slot first, so a null
        // entry stores 0 and nothing is left over from the previous table.
        int[]      tmpIA  = new int[MASTER_DATA_MAX];
        int[]      tmpSA  = new int[9];

        //プレイヤー系のSave
        PlayerPrefs.SetInt     ("PlayerDataLV", PlayerGameData.LV);
        Cmn.SetIntArray        ("PlayerDataCharNum", PlayerGameData.CharNum);
        Cmn.SetIntArray        ("PlayerDataCharWeapon", PlayerGameData.CharWeapon);
        PlayerPrefs.SetInt     ("PlayerDataClothesNum", PlayerGameData.ClothesNum);
        PlayerPrefs.SetInt     ("PlayerDataNewOpenMap", PlayerGameData.NewOpenMap);
        Cmn.SetLong            ("PlayerDataGOLD", PlayerGameData.GOLD);
        PlayerPrefs.SetInt     ("PlayerDataJewel1", PlayerGameData.Jewel1);
        PlayerPrefs.SetInt     ("PlayerDataJewel2", PlayerGameData.Jewel2);
        PlayerPrefs.SetInt     ("PlayerDataJewel3", PlayerGameData.Jewel3);
        PlayerPrefs.SetInt     ("PlayerDataJewel4", PlayerGameData.Jewel4);

        //マスターデータ系のSave
        for( i=0; i<MASTER_DATA_MAX; i++ ) {
                tmpIA[i] = 0;
            if( MapMasterData[i+1] != null ) {
                tmpIA[i] = MapMasterData[i+1].Flag;
            }
        }
        // Stored slot i holds entry i+1, which is the layout PlayerDataLoad expects.
        Cmn.SetIntArray( "MasterMapFlag", tmpIA );
        
        for( i=0; i<MASTER_DATA_MAX; i++ ) {
                tmpIA[i] = 0;
            if( SkillMasterData[i+1] != null ) {
                tmpIA[i] = SkillMasterData[i+1].Flag;
            }
        }
        Cmn.SetIntArray( "MasterSkillFlag", tmpIA );
        
        for( i=0; i<MASTER_DATA_MAX; i++ ) {
            tmpIA[i] = 0;
            if( NpcMasterData[i+1] != null ) {
                tmpIA[i] = NpcMasterData[i+1].Flag;
            }
        }
        Cmn.SetIntArray( "MasterNpcFlag", tmpIA );

        for( i=0; i<MASTER_DATA_MAX; i++ ) {
            tmpIA[i] = 0;
            if( WeaponMasterData[i+1] != null ) {
                tmpIA[i] = WeaponMasterData[i+1].Flag;
            }
        }
        Cmn.SetIntArray( "MasterWeaponFlag", tmpIA );
        
        for( i=0; i<MASTER_DATA_MAX; i++ ) {
            tmpIA[i] = 0;
            if( WeaponMasterData[i+1] != null ) {
                tmpIA[i] = WeaponMasterData[i+1].Hidden;
            }
        }
        Cmn.SetIntArray( "MasterWeaponHidden", tmpIA );

        for( i=0; i<MASTER_DATA_MAX; i++ ) {
            tmpIA[i] = 0;
            if( ItemMasterData[i+1] != null ) {
                tmpIA[i] = ItemMasterData[i+1].Flag;
            }
        }
        Cmn.SetIntArray( "MaterItemFlag", tmpIA );

        for( i=0; i<MASTER_DATA_MAX; i++ ) {
            tmpIA[i] = 0;
            if( ClothesMasterData[i+1] != null ) {
                tmpIA[i] = ClothesMasterData[i+1].Flag;
            }
        }
        Cmn.SetIntArray("MaterClothesFlag", tmpIA);

        //設定データ系のSave
        tmpSA[0] = menuD.MenuSelectIcn[0][0];
        tmpSA[1] = menuD.MenuSelectIcn[1][0];
        tmpSA[2] = menuD.MenuSelectIcn[1][1];
        tmpSA[3] = menuD.MenuSelectIcn[1][2];
        tmpSA[4] = menuD.MenuSelectIcn[1][3];
        tmpSA[5] = menuD.MenuSelectIcn[2][0];
        tmpSA[6] = menuD.MenuSelectIcn[2][1];
        tmpSA[7] = menuD.MenuSelectIcn[3][0];
        tmpSA[8] = menuD.MenuSelectIcn[4][0];
        // The nine menu slots are packed in the same order PlayerDataLoad unpacks them.
        Cmn.SetIntArray        ("MenuSelectIcn", tmpSA);
        PlayerPrefs.SetInt     ("MenuNpcChangeCnt", menuD.MenuNpcChangeCnt);
        PlayerPrefs.SetInt     ("IventDataRoomCnt", iventD.RoomCnt);
        PlayerPrefs.SetFloat   ("PlayerDataAutoAttackInfo", PlayerGameData.AutoAttackInfo[0]);
        PlayerPrefs.SetFloat   ("PlayerDataAutoAttackInfo_1", PlayerGameData.AutoAttackInfo[1]);
        PlayerPrefs.SetInt     ("PlayerGameDataStage20Cnt", PlayerGameData.Stage20Cnt);

        //追加
        PlayerPrefs.SetInt     ("PlayerDataBgm", PlayerGameData.Bgm);
        // Bgm and Se are saved with every other value, which PlayerDataLoad can read even without
        // a player save.
        PlayerPrefs.SetInt     ("PlayerDataSe" , PlayerGameData.Se);
    }

    /* ---------- プレイヤーGameDataのDelete ---------- */
    public static void PlayerDataDelete() {
        //keyの削除
        PlayerPrefs.DeleteKey( "PlayerDataLV" );
        // Removing PlayerDataLV is enough to make PlayerDataLoad skip the whole player block on
        // the next load.
        PlayerPrefs.DeleteKey( "PlayerDataCharNum" );
        PlayerPrefs.DeleteKey( "PlayerDataCharWeapon" );
        PlayerPrefs.DeleteKey( "PlayerDataClothesNum" );
        PlayerPrefs.DeleteKey( "PlayerDataNewOpenMap" );
        PlayerPrefs.DeleteKey( "PlayerDataGOLD" );
        PlayerPrefs.DeleteKey( "PlayerDataJewel1" );
        PlayerPrefs.DeleteKey( "PlayerDataJewel2" );
        PlayerPrefs.DeleteKey( "PlayerDataJewel3" );
        PlayerPrefs.DeleteKey( "PlayerDataJewel4" );
        PlayerPrefs.DeleteKey( "MasterMapFlag" );
        PlayerPrefs.DeleteKey( "MasterSkillFlag" );
        PlayerPrefs.DeleteKey( "MasterNpcFlag" );
        PlayerPrefs.DeleteKey( "MasterWeaponFlag" );
        PlayerPrefs.DeleteKey( "MasterWeaponHidden" );
        PlayerPrefs.DeleteKey( "MaterItemFlag" );
        PlayerPrefs.DeleteKey( "MenuSelectIcn" );
        PlayerPrefs.DeleteKey( "IventDataRoomCnt" );
        PlayerPrefs.DeleteKey( "PlayerDataAutoAttackInfo" );
        PlayerPrefs.DeleteKey( "PlayerDataAutoAttackInfo_1" );
        PlayerPrefs.DeleteKey( "MenuNpcChangeCnt" );
        PlayerPrefs.DeleteKey( "PlayerGameDataStage20Cnt" );

        // Removing these keys makes the next load keep the in-memory Bgm and Se values, because
        // their HasKey checks fail.
        PlayerPrefs.DeleteKey( "PlayerDataBgm" );
        PlayerPrefs.DeleteKey( "PlayerDataSe" );
        PlayerPrefs.DeleteKey("PlayerDataPlayDay");
        PlayerPrefs.DeleteKey("PlayerDataPlayDayGodBtnNum");
    }

    /* ---------------------------------- */
    /* マスター */
    /* ---------------------------------- */

    /* ---------- プレイヤーLv定義 ---------- */
    public static void PlayerLvMaster_InitS() {
        int    sid, i;
        long   tmpL;
        float  tmpf;
        
        // Each band of 100 levels starts at a base value that is ten times the previous band's,
        // and the third argument grows by 0.1 per level.
        sid   = 0;
        
        //1-100
        PlayerLvMasterData[0] = new PlayerLvData();
        tmpL  = 10;
        tmpf  = 0.1f;
        for( i=1; i<MASTER_DATA_MAX; i++ ){
            // The fourth argument is always ten times tmpL. Level 3, for example, gets tmpL 30,
            // tmpf about 0.3 and 300.
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 10;
            tmpf += 0.1f;
        }
        
        //100~200
        sid   = 100;
        tmpL  = 1000;
        tmpf  = 10.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            // From this band on, the first argument is i and not sid+i, so index 105 is built with
            // 5.
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 90;
            tmpf += 0.1f;
        }
        
        //200~300
        sid   = 200;
        tmpL  = 10000;
        tmpf  = 20.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            // In this band, index 202 gets tmpL 10000 + 2 × 900 = 11800 and a fourth argument of
            // 118000.
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 900;
            tmpf += 0.1f;
        }
        
        //300~400
        sid   = 300;
        tmpL  = 100000;
        tmpf  = 30.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 9000;
            tmpf += 0.1f;
        }
        
        //400~500
        sid   = 400;
        tmpL  = 1000000;
        tmpf  = 40.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 90000;
            tmpf += 0.1f;
        }
        
        //500~600
        sid   = 500;
        tmpL  = 10000000;
        tmpf  = 50.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 900000;
            tmpf += 0.1f;
        }
        
        //600~700
        sid   = 600;
        tmpL  = 100000000;
        tmpf  = 60.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 9000000;
            tmpf += 0.1f;
        }
        
        //700~800
        sid   = 700;
        tmpL  = 1000000000;
        tmpf  = 70.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 90000000;
            tmpf += 0.1f;
        }
        
        //800~900
        sid   = 800;
        // This band and the later ones go past the int range, which is why tmpL is a long.
        tmpL  = 10000000000;
        tmpf  = 80.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 900000000;
            tmpf += 0.1f;
        }
        
        //900~1000
        sid   = 900;
        tmpL  = 100000000000;
        tmpf  = 90.0f;
        for( i=0; i<MASTER_DATA_MAX; i++ ){
            PlayerLvMasterData[sid+i] = new PlayerLvData(i,tmpL,tmpf,tmpL*10);
            tmpL += 9000000000;
            tmpf += 0.1f;
        }
        
        //最終
        PlayerLvMasterData[1000] = new PlayerLvData(1000,1000000000000,100.0f,1000000000000*10);
    }
    
    /* 衣装マスター set */
    public static void ClothesMaster_Init()
    {
        int      sid;

        sid = 0;
        // Slot 0 holds a default-constructed entry, and each later index equals its entry's first
        // constructor argument.
        ClothesMasterData[sid+0]  = new ClothesData();
        
        //衣服
        ClothesMasterData[sid+1]  = new ClothesData(1,"女神様の私服",1,1,1,0,"女神様の普段着。神服。とってもゴージャス！");
        ClothesMasterData[sid+2]  = new ClothesData(2,"大陸ドレス",1,0,0,60,"とある大陸の伝統衣装。とってもエレガントで涙がでそう。");
        ClothesMasterData[sid+3]  = new ClothesData(3,"大陸ドレス(夢)",1,0,0,90,"サービス精神の塊！こんなの絶対素敵に決まっている逸品。");
        ClothesMasterData[sid+4]  = new ClothesData(4,"大陸ドレス(希)",1,0,0,140,"こんなの神様じゃないか…！そんな言葉が自然に浮かぶ逸品。");
        ClothesMasterData[sid+5]  = new ClothesData(5,"バニーガール",1,0,0,250,"首都の一等地に居を構える貴族が通うカジノの制服。");
        ClothesMasterData[sid+6]  = new ClothesData(6,"バニーガール(希)",1,0,0,570,"月に一夜だけカジノで開催されるスペシャルディ専用の制服。");
        ClothesMasterData[sid+7]  = new ClothesData(7,"ふわふわニット",1,0,0,3500,"ニットにエプロン！新婚気分が味わいたい…、そんな時用。");
        ClothesMasterData[sid+8]  = new ClothesData(8,"ふわふわニット(夢)",1,0,0,4000,"ノットチキンの羽毛をふんだんに使ったあったかニット。");
        ClothesMasterData[sid+9]  = new ClothesData(9,"ふわふわニット(希)",1,0,0,9000,"何とかをコロスと言われるギリギリ極限のニット。");
        ClothesMasterData[sid+10] = new ClothesData(10,"レザースーツ",1,0,0,20800,"とある組織が制服として着用しているというスーツ。けしからん…！");
        ClothesMasterData[sid+11] = new ClothesData(11,"レザースーツ(希)",1,0,0,55000,"組織の女性幹部にのみ許されたラフな着こなし。けしかります…。");
        ClothesMasterData[sid+12] = new ClothesData(12,"王宮ナース",1,0,0,120000,"天使を体現したようなナース服。王よ、ふざけるな！よくやった！");
        ClothesMasterData[sid+13] = new ClothesData(13,"王宮ナース(希) ",1,0,0,670000,"偉いナースは何故か悪魔風。もしかして王の嗜好なのか…？");
        ClothesMasterData[sid+14] = new ClothesData(14,"水着",1,0,0,2100000,"濡れれば透ける！自然の摂理を学べるとっても素敵な水着！");
        ClothesMasterData[sid+15] = new ClothesData(15,"水着(夢)",1,0,0,6000000,"何かを予感させる素敵なビキニ。生きててよかった。");
        ClothesMasterData[sid+16] = new ClothesData(16,"水着(希)",1,0,0,16000000,"これを着こなせるのはもう女神様だけです！本当に生きててよかった！");
        ClothesMasterData[sid+17] = new ClothesData(17,"王宮メイド",1,0,0,85000000,"王宮に従事るメイドが着る服。女神様が着ると、破壊力抜群。");
        ClothesMasterData[sid+18] = new ClothesData(18,"王宮メイド(希)",1,0,0,196000000,"「これが希望なんだ」思わずそう呟くロマンの逸品。");
        ClothesMasterData[sid+19] = new ClothesData(19,"女騎士",1,0,0,583000000,"勇ましい鎧（女神様着用に限る）はそれだけで見るものを魅了する…。");
        ClothesMasterData[sid+20] = new ClothesData(20,"女騎士(希)",1,0,0,2000000000,"俺が…俺が守らないと！そう思わせる究極のアーマー。");
    }
    
    /* 定義値のセット */
    public static void Master_Init() {
        
        //レベルマスターデータ
        PlayerLvMasterData = new PlayerLvData[1001];
        // The array must be allocated before it is filled here. PlayerLvMaster_Init runs after
        // this and can change the same slots.
        PlayerLvMaster_InitS();
        PlayerLvMaster_Init();
        
        //マスターデータ
        MapMaster_Init();
        StageMaster_Init();
        WeaponMaster_Init();
        SkillMaster_Init();
        ItemMaster_Init();
        NpcMaster_Init();
        MonsterMaster_Init();
        ClothesMaster_Init();
        IventMaster_Init();
        IventTextMaster_Init();
        IAPMaster_Init();
        // Runs after every table is built.
        GodBtnOnCheck(0);
    }
}
