/*==========================================

	ミニメニュー

==========================================*/
using System;
using UnityEngine;
using UnityEngine.Advertisements;


public partial class GameMain : SKSpriteKit {
	
	public partial class Tap_Game : GameMain {

/*======================================================================*/
public void MapClearTime_Dec()
{
	int timeLimitF, iNo;

	// Each early return leaves MapClearTime untouched for this tick: while attacks are off
	// (MapClearTime_Over sets AttackOffFlg to 1, so the countdown stops after time over and cannot
	// fire twice), during the NPC turn, or while the current monster is the stage boss and its
	// MonsterFlg[0] is 3.
	if(battleD.AttackOffFlg != 0) return;	
	if (Char_NpcTurnFlg != 0) return;
	iNo = battleD.MonsterID[ battleD.MonsterCnt[0] ];	
	if (iNo == StageMasterData[ gameD.StageNum ].MonsterBoss ) {
		if ( battleD.MonsterFlg[0] == 3 ) return;
	}

	// MapClearTime is counted in sixtieths of a second and truncated to whole seconds for display,
	// read before this tick's decrement; e.g. 659 shows 10 and switches the text to Colors1[0].
	timeLimitF = (int)(gameD.MapClearTime / 60f);
	MapText[0].text = timeLimitF.ToString();

	if (timeLimitF <= 10) MapText[0].color = Colors1[0];

	// Step per tick is 60 divided by Main.set_time_num, clamped to at least 1; with set_time_num
	// 30 each tick removes 2, and at any value above 60 the step is held at 1.
	float dec = 60 / Main.set_time_num;
	if (dec < 1.0f) dec = 1.0f;
	gameD.MapClearTime -= dec;

	// Because the check uses the truncated value, time over fires as soon as MapClearTime falls
	// below 60, and the field is pinned to 0.
	if (timeLimitF <= 0) {
		gameD.MapClearTime = 0f;

		//イベントの計算
		iventD.ReturnTimeOver = PlayerGameData.SelectMap;

		Sound_Play_Stop_Soon();	//早めにBGM停止

		MapClearTime_Over();
	}

}

/*======================================================================*/
public void MapClearTime_Over()
{
	//エフェクトの初期状態に
	RectEffect[2].color = Colors3[0];//黒色
	// The overlay snaps to alpha 0 and then fades to half-opaque black over one second; it is
	// unhidden right after the action is queued.
	RectEffect[2].runAction(
		SKAction.sequence( new SKAction[]{
			SKAction.fadeAlphaTo(0, 0.0f)
			,SKAction.fadeAlphaTo(0.5f, 1.0f)
		})
	);
	RectEffect[2].hidden = false;

	//フォント
	Mes[0] = Sprite_Data_Make( "timeoverfont" , 1280f , ObjPos[0][1] , 1f , 1f , 0f );
	// addNum of -1 means the sprite is not yet in the scene, so it is added and its handle stored;
	// otherwise the stored child is swapped for the new sprite.
	if (Mes[0].addNum == -1) objadd.Mes[0] = addChild(Mes[0]);
	else chgChild(Mes[0], objadd.Mes[0]);


	// Slides the label from x 1280 to cx while fading in over 0.5 s.
	SKAction MesGo1 = SKAction.group( new SKAction[]{
		SKAction.fadeAlphaTo( 1f , 0.5f ),	// aphasetei
		SKAction.moveTo(new CGPoint( cx , ObjPos[0][1] ), 0.5f)
	});
	SKAction MesGo2 = SKAction.group( new SKAction[]{
		SKAction.moveTo( new CGPoint( -640 , ObjPos[0][1] ) , 0.5f ),
		SKAction.fadeAlphaTo( 0f , 0.5f ),	// aphasetei
	});
	// Holds for 5 s while slowly shrinking to 0.9 scale; the group lasts as long as its longest
	// member.
	SKAction MesGoWait = SKAction.group( new SKAction[]{		
		SKAction.waitForDuration( 5.0f ) ,
		SKAction.scaleTo( 0.9f , 5.0f ) ,
	});
	SKAction mesAction1 = SKAction.sequence( new SKAction[]{
		MesGo1,
		MesGoWait,
		MesGo2
	});
	// Next_End runs only after slide-in, hold and slide-out (about 6 s) have all finished.
	Mes[0].runAction( mesAction1 ,new Action( Next_End ) );

	//キャラランダム
	Char_RndMove(10.0f,5);//10%でランダムデフォルト行動

	// Besides blocking attacks, this flag makes both MapClearTime_Dec and Menu_SkillTimer return
	// early from now on.
	battleD.AttackOffFlg = 1;//攻撃させない
	Sound_SE_Play_Start(31);
}

/*======================================================================*/
public void Menu_Init()
{
	int a=0, b=0, c=0;
	int itemNum = 20;
	float MenuY;
	float fs1 = 17;
	float fs2 = 25;
	string r_str;
	UIColor c1 = new UIColor( 0.2f , 0 , 0 , 0 );
	// frotの色

	//テンプレを複製してメニュー5列20段先に作って貼る。
	c = 0;
	// Builds a 20 by 5 grid, 100 cells in all; the flat index c equals row a * 5 + column b, and
	// every per-cell list below is filled in that same order, so index c names one cell across all
	// lists.
	for (a = 0; a < itemNum; a++) {
		for (b = 0; b < 5; b++) {
			// On the first build each row's base Y comes from the table (with example values 600
			// and -120, row 2 sits at 360) and is saved in MenuSy; later builds reuse the saved
			// base plus the current scroll offset.
			if (menuD.MenuFlg[0] == 0) {
				MenuY = MeneYtbl[0]+MeneYtbl[1]*a;
				menuD.MenuSy[c] = MenuY;
			} else {
				MenuY = menuD.MenuSy[c] +menuD.MenuScrollY;
			}

			// Only cell 0 loads the image; the other cells copy MenuP[0], so cell 0 must be
			// created first.
			if ( c == 0 ) MenuP.Add(Sprite_Data_Make("list_bg", MenuXtbl[b] , MenuY , 1 , 1 , 1 ));		//本体
			else   MenuP.Add(Sprite_Data_Make_Copy(MenuP[0] , MenuXtbl[b] , MenuY , 1 , 1 , 1 ));	//本体
			addChild(MenuP[c]);		//メニューアイテムの表示

			//アイコン
			if (GameMain.WeaponMasterData[c + 1] != null) {
				// Cell c shows master entry c + 1, and the icon name is zero-padded to four
				// digits, so cell 6 loads "wpn_icn_0007".
				MenuIcn.Add(Sprite_Data_Make("wpn_icn_" + ToString(string.Format("{0:D4}", c + 1)), MenuXtbl[b] , MenuY , 1 , 1 , 1));
				r_str = GameMain.WeaponMasterData[c + 1].Name;
				MenuText.Add(Message_Set(r_str , MenuXtbl[b] , MenuY + MenuTextY, c1, fs1, "Verdana", "Center"));
			} else {
				// An empty slot still gets a hidden icon and text so MenuIcn and MenuText stay
				// index-aligned with MenuP.
				MenuIcn.Add(Sprite_Data_Make_Copy(MenuIcn[0] , MenuXtbl[b] , MenuY , 1 , 1 , 0));
				MenuIcn[c].hidden = true;
				r_str = string.Empty;
				MenuText.Add(Message_Set(r_str , MenuXtbl[b] , MenuY + MenuTextY, c1, fs1, "Verdana", "Center"));
				MenuText[c].hidden = true;
			}
			addChild(MenuText[c]);
			// The returned handle is kept so Menu_Change can later replace this icon in place with
			// chgChild.
			objadd.MenuIcn[c] = addChild(MenuIcn[c]);
			MenuText[c].textWidth = 100;		// テキスト出力 文字サイズ

			//鍵
			if (c == 0) MenuKey.Add(Sprite_Data_Make("item_lock" , MenuXtbl[b] , MenuY , 1 , 1 , 1 ));		//本体
			else   MenuKey.Add(Sprite_Data_Make_Copy(MenuKey[0] , MenuXtbl[b] , MenuY , 1 , 1 , 1 ));	//本体
			addChild(MenuKey[c]);


			//選択時
			if (c == 0) MenuSelect.Add(Sprite_Data_Make("item_check" , MenuXtbl[b] , MenuY , 1 , 1 , 1 ));		//本体
			else   MenuSelect.Add(Sprite_Data_Make_Copy(MenuSelect[0] , MenuXtbl[b] , MenuY , 1 , 1 , 1 ));	//本体
			addChild(MenuSelect[c]);
	
			//スキル状態
			if (c == 0) MenuSkillText.Add(Message_Set(string.Empty , MenuXtbl[b] , MenuY , c1, fs2, "nicomoji", "Center"));
			else MenuSkillText.Add(Message_Set(string.Empty , MenuXtbl[b] , MenuY , c1, fs2, "nicomoji", "Center"));
			addChild(MenuSkillText[c]);
			// Timer labels are drawn above the icons and stay hidden until MenuSkillTextSet shows
			// them.
			MenuSkillText[c].zPosition = 20;
			MenuSkillText[c].hidden = true;

			c++;
		}
	}

	// The grid is first populated with weapon icons, so the refresh helpers are run for tab 2 to
	// match.
	MenuIcnLight( 2 );
	MenuKeySet( 2 );
	MenuSelectIcnSet( 2 );
	MenuIcnHidden( 2 );
	MenuSkillTextSet( 2 );

	//スクロールバー関係の設定
	MenuEtc.Add(Sprite_Data_Make("scroll_bar" , cy , 664 , 1 , 1 , 1));		//スクロール位置指示
	// The scroll bar's Y never moves, so its base is stored once here.
	menuD.MenuEtcSy[0] = 664;//固定なので設定。
	MenuEtc[0].hidden = true;
	addChild(MenuEtc[0]);
	Menu_ScrollMaxSet(2);
	Menu_ScrollDrawSet( 2 );

	// Marks the grid as built so a rebuild takes positions from MenuSy plus scroll.
	menuD.MenuFlg[0] = 1;
}

/*======================================================================*/
//アイコン非表示のセット
public void MenuIcnHidden(int tab)
{
	// Only the weapon tab acts; entries with Hidden 0 have icon, name and lock hidden, and others
	// show icon and name while the lock keeps whatever MenuKeySet chose, which is why this runs
	// after MenuKeySet.
	for (int a=0;a<100;a++) {
		switch(tab) {
			case 0:	//スキル
			break;
			case 1:	//モンスター雇用
			break;
			case 2:	//武器強化
			if (GameMain.WeaponMasterData[ a+1 ] == null) break;
			if (GameMain.WeaponMasterData[ a+1 ].Hidden == 0 ) {
				MenuIcn[a].hidden = true;
				MenuText[a].hidden = true;
				MenuKey[a].hidden = true;
			} else {
				MenuIcn[a].hidden = false;
				MenuText[a].hidden = false;
			}
			break;
			case 3:	//課金商品
			break;
			case 4:	//ACT
			break;
		}
	}
}

/*======================================================================*/
//アイコンのライトセット
public void MenuIcnLight(int tab)
{
	for (int a=0;a<100;a++) {
		switch(tab) {
			case 0:	//スキル
			// An entry is dimmed with ColorsLight[1] only when it is still locked (Flag 0) and the
			// player's gold is below its price; a null entry keeps its previous color.
			if (GameMain.SkillMasterData[ a+1 ] == null) break;
			if (GameMain.SkillMasterData[ a+1 ].Flag == 0 && PlayerGameData.GOLD < GameMain.SkillMasterData[ a+1 ].Price ) {
				MenuIcn[a].color = ColorsLight[1];
			} else {
				MenuIcn[a].color = ColorsLight[0];
			}
			break;
			case 1:	//モンスター雇用
			if (GameMain.NpcMasterData[ a+1 ] == null) break;
			if (GameMain.NpcMasterData[ a+1 ].Flag == 0 && PlayerGameData.GOLD < GameMain.NpcMasterData[ a+1 ].Price ) {
				MenuIcn[a].color = ColorsLight[1];
			} else {
				MenuIcn[a].color = ColorsLight[0];
			}
			break;
			case 2:	//武器強化
			if (GameMain.WeaponMasterData[ a+1 ] == null) break;
			if (GameMain.WeaponMasterData[ a+1 ].Flag == 0 && PlayerGameData.GOLD < GameMain.WeaponMasterData[ a+1 ].Price ) {
				MenuIcn[a].color = ColorsLight[1];
			} else {
				MenuIcn[a].color = ColorsLight[0];
			}
			break;
			case 3:	//課金商品
			// Shop items dim under the same four conditions that make Menu_TapIcn refuse the tap:
			// Flag 0, type 1 while AutoAttackInfo[0] is set, no MenuIAPcontroller, or
			// MainMenuFlg[1] non-zero.
			if (GameMain.IAPMasterData[ a+1 ] == null) break;
			if (GameMain.IAPMasterData[ a+1 ].Flag == 0 ) {
				MenuIcn[a].color = ColorsLight[1];
			} 
			else if (GameMain.IAPMasterData[ a+1 ].Type == 1 && PlayerGameData.AutoAttackInfo[0] != 0 ) {
				MenuIcn[a].color = ColorsLight[1];
			} 
			else if (GameMain.MenuIAPcontroller == null ) {
				MenuIcn[a].color = ColorsLight[1];
			} 
			else if (GameMain.MainMenuFlg[1] != 0 ) {
				MenuIcn[a].color = ColorsLight[1];
			}
			else {
				MenuIcn[a].color = ColorsLight[0];
			}			
			break;
			case 4:	//ACT
			break;
		}
	}
}

/*======================================================================*/
//アイコンを左上の白鍵を非表示化
public void MenuKeySet(int tab)
{
	for (int a=0;a<100;a++) {
		// Every lock is hidden first and shown again only for entries whose Flag is 0, so tabs 3
		// and 4 end with no locks.
		MenuKey[a].hidden = true;
		switch(tab) {
			case 0:	//スキル
			if (GameMain.SkillMasterData[ a+1 ] == null) break;
			if (GameMain.SkillMasterData[ a+1 ].Flag == 0 ) MenuKey[a].hidden = false;
			break;
			case 1:	//モンスター雇用
			if (GameMain.NpcMasterData[ a+1 ] == null) break;
			if (GameMain.NpcMasterData[ a+1 ].Flag == 0 ) MenuKey[a].hidden = false;
			break;
			case 2:	//武器強化
			if (GameMain.WeaponMasterData[ a+1 ] == null) break;
			if (GameMain.WeaponMasterData[ a+1 ].Flag == 0 ) MenuKey[a].hidden = false;
			break;
			case 3:	//課金商品
			break;
			case 4:	//ACT
			break;
		}
	}
}

/*======================================================================*/
//アイコン左下の装備中表示設定
public void MenuSelectIcnSet(int tab)
{
	for (int a=0;a<100;a++) {
		MenuSelect[a].hidden = true;
		switch(tab) {
			case 0:	//スキル
			if (GameMain.SkillMasterData[ a+1 ] == null) break;
			break;
			case 1:	//モンスター雇用
			//EQU1　のみ
			if (GameMain.NpcMasterData[ a+1 ] == null) break;
			// Up to three hired monsters are marked, one per slot 1 to 3 of MenuSelectIcn[1]; the
			// weapon tab has a single slot. Slot values are cell indices, not master IDs.
			if (GameMain.menuD.MenuSelectIcn[1][1] == a) MenuSelect[a].hidden = false;
			if (GameMain.menuD.MenuSelectIcn[1][2] == a) MenuSelect[a].hidden = false;
			if (GameMain.menuD.MenuSelectIcn[1][3] == a) MenuSelect[a].hidden = false;
			break;
			case 2:	//武器強化
			if (GameMain.WeaponMasterData[ a+1 ] == null) break;
			if (GameMain.menuD.MenuSelectIcn[2][0] == a) MenuSelect[a].hidden = false;
			break;
			case 3:	//課金商品
			break;
			case 4:	//ACT
			break;
		}
	}
}

/*======================================================================*/
//スキルのタイマー状況を表示
public void MenuSkillTextSet(int tab)
{
	int n;

	for (int a=0;a<100;a++) {
		MenuSkillText[a].hidden = true;
		switch(tab) {
			case 0:	//スキル
			// Cell 0 on the skill tab holds the gold label set in Menu_Change, so it never gets a
			// timer.
			if (a == 0) break;	// 0 は何もないのでパス
			if (GameMain.SkillMasterData[ a+1 ] == null) break;
			if (GameMain.SkillMasterData[ a+1 ].Flag != 1 ) break;//未獲得
			// A running skill shows its remaining frames as whole seconds in Colors[3] (330 frames
			// shows 5); otherwise a skill still in its cooldown shows that time in Colors[6].
			if (a == skillonD.SkillCtlData[2] && skillonD.SkillCtlData[1] != 0 ) {
				//選択中のスキル
				n = skillonD.SkillCtlData[1] / 60;//1フレームは60fps前提
				MenuSkillText[skillonD.SkillCtlData[2]].text = n.ToString();
				MenuSkillText[a].color = Colors[3];
				MenuSkillText[a].hidden = false;
			} else if (skillonD.SkillIntervalData[a] > 0 ) {
				//発動インターバル中のスキル
				//1フレームは60fps前提
				n = (int)(skillonD.SkillIntervalData[a] / 60);
				MenuSkillText[a].text = n.ToString();
				MenuSkillText[a].color = Colors[6];
				MenuSkillText[a].hidden = false;
			}
			break;
			case 1:	//モンスター雇用
			break;
			case 2:	//武器強化
			break;
			case 3:	//課金商品
			break;
			case 4:	//ACT
			break;
		}
	}

}

/*======================================================================*/
public void Menu_Change(int tab,int flg)
{
	// Tab 4 does not switch the grid; it only opens the mini menu, and MenuLevel[1] set to 1 stops
	// Menu_LongTap from opening it again.
	if (tab == 4) {
		if (MenuMiniON(tab , 0) == 1 ) {
			GameMain.menuD.MenuLevel[1] = 1;
		}
		return;
	}
	// Since tab 4 has already returned, only tabs 0 to 3 get here; any other value leaves the menu
	// unchanged.
	if (tab == 0 || tab == 1 || tab == 2 || tab == 3 || tab == 4) {
		GameMain.menuD.MenuFlg[1] = tab;//強化法切り替え
	} else  {	
		return;
	}

	int a=0, b=0, c=0;
	int itemNum = 20;
	float MenuY;
	string s_label;

	//Btn1が光なので消す。
	for (a = 0; a < 5; a++) {
		// Btn1 stays visible only for the active tab and Btn2 for every other tab, so exactly one
		// tab shows the lit version.
		Btn1[a].hidden = false;
		if (GameMain.menuD.MenuFlg[1] != a) Btn1[a].hidden = true;

		Btn2[a].hidden = false;
		if (GameMain.menuD.MenuFlg[1] == a) Btn2[a].hidden = true;
	}

	c = 0;
	for (a = 0; a < itemNum; a++) {
		for (b = 0; b < 5; b++) {
			// flg 0 puts rows back at their table positions, which goes with the scroll reset
			// further down; otherwise rows keep the stored base plus the current scroll.
			if (flg == 0) {
				MenuY = MeneYtbl[0]+MeneYtbl[1]*a;
			} else {
				MenuY = menuD.MenuSy[c] +menuD.MenuScrollY;//ずれてる描画位置
			}

			MenuP[c].position.y = MenuY;
			s_label = string.Empty;
	
			//アイコン画像
			switch(tab) {
				case 0:	//スキル
				if (GameMain.SkillMasterData[ c+1 ] != null) {
					// A new sprite replaces MenuIcn[c]; it only reaches the scene through the
					// chgChild call after the switch, using the handle stored in Menu_Init.
					MenuIcn[c] = Sprite_Data_Make("skl_icn_" + ToString(string.Format("{0:D4}", (c+1) )), MenuXtbl[b] , MenuY, 1 , 1 , 1 );	
					if (c==0) {
						// On the skill tab, cell 0 shows the GOLD value of the player's current
						// level entry with a G suffix, e.g. "1500G".
						s_label = string.Format("{0}",(PlayerLvMasterData[PlayerGameData.LV].GOLD))+"G";
					}
					else s_label = SkillMasterData[c+1].Name;	
					MenuIcn[c].hidden = false;
					MenuText[c].hidden = false;
				} else  {
					MenuIcn[c].hidden = true;
					MenuText[c].hidden = true;
				
				}
				break;
				case 1:	//NPC
				if (GameMain.NpcMasterData[ c+1 ] != null) {
					MenuIcn[c] = Sprite_Data_Make("chr_icn_" + ToString(string.Format("{0:D4}", (c+1) )) ,MenuXtbl[b] , MenuY, 1 , 1 , 1 );			
					s_label = NpcMasterData[c+1].Name;	
					MenuIcn[c].hidden = false;
					MenuText[c].hidden = false;
				} else  {
					MenuIcn[c].hidden = true;
					MenuText[c].hidden = true;
				
				}
				break;
				case 2:	//武器
				if (GameMain.WeaponMasterData[ c+1 ] != null) {
					MenuIcn[c] = Sprite_Data_Make("wpn_icn_" + ToString(string.Format("{0:D4}", (c+1) ))  , MenuXtbl[b] , MenuY, 1 , 1 , 1 );
					s_label = WeaponMasterData[c+1].Name;
					MenuIcn[c].hidden = false;
					MenuText[c].hidden = false;
				} else {
					MenuIcn[c].hidden = true;
					MenuText[c].hidden = true;
				
				}
				break;
				case 3:	//課金商品
				if (GameMain.IAPMasterData[ c+1 ] != null) {
					MenuIcn[c] = Sprite_Data_Make("IAP_icn_" + ToString(string.Format("{0:D4}", (c+1) )) , MenuXtbl[b] , MenuY, 1 , 1 , 1 );
					s_label = IAPMasterData[c+1].Name;
					MenuIcn[c].hidden = false;
					MenuText[c].hidden = false;
				} else {
					MenuIcn[c].hidden = true;
					MenuText[c].hidden = true;
				}
				break;
				case 4:	//ミニメニュー
				MenuIcn[c].hidden = true;
				MenuText[c].hidden = true;
			break;
			}
		// Runs for every cell, so empty cells re-insert their previous, now hidden, sprite.
		chgChild(MenuIcn[c] , objadd.MenuIcn[c]);
			MenuText[c].position.y = MenuY + MenuTextY;
			MenuText[c].text = s_label;
			MenuText[c].textWidth = 100;		// テキスト出力 文字サイズ

			//鍵表示
			MenuKey[c].position.y = MenuY;
			//選択表示
			MenuSelect[c].position.y = MenuY;

			//スキル状態
			MenuSkillText[c].position.y = MenuY;

			c++;
		}
	}
	// The helpers run in this order so MenuIcnHidden can override the locks set by MenuKeySet.
	MenuIcnLight( tab );
	MenuKeySet( tab );
	MenuSelectIcnSet( tab );
	MenuIcnHidden( tab );
	MenuSkillTextSet( tab );

	//こっちは、メニューを開け直したり、スキル画面とNPCの切替時にスクロールを初期化する
	if (flg == 0) menuD.MenuScrollY = 0;
	Menu_ScrollMaxSet( tab );
	Menu_ScrollDrawSet( tab );
	Menu_ScrollBarSet();
	// Clears fling state so momentum left in Menu_ScrollDec does not scroll the newly shown tab.
	menuD.MenuFlg[4] = 0;
	menuD.MenuSh[0] = 0;
	menuD.MenuSh[1] = 0;
}

/*======================================================================*/
//アイコンをタップしたらタップに合わせて選択肢を可視化してアイテム番号を取る
public void Menu_Tap()
{
	// Menu_TapFlg blocks new taps while a pop animation runs; Menu_TapEnd clears it.
	if (Menu_TapFlg != 0) return;
	// Once a press has lasted half of set_time_num ticks, the long-press path in Menu_LongTap owns
	// it, except on the shop tab, which has no long press.
	if (menuD.MenuLevelCnt[0] >= (Main.set_time_num/2) && menuD.MenuFlg[1] != 3) return;	// 長押しで動作中ならスルー。課金は長押し無し
	int MenuIcnN = MenuIcnGet();
	if ( MenuIcnN != -1 ) {
		// Undoes the wobble tilt that Menu_LongTap may have applied during the press.
		MenuIcn[MenuIcnN].zRotation = 0;

		//処理におくる。
		if (Menu_TapIcn( menuD.MenuFlg[1] , MenuIcnN ) == 1) {
			
			// The icon is raised above its neighbours while it pops to 1.75 scale and back in 0.2
			// s, then waits 0.2 s; Menu_TapEnd receives the cell index and lowers it again.
			MenuIcn[MenuIcnN].zPosition = 20;
			SKAction MenuTapAction = SKAction.sequence( new SKAction[]{
				SKAction.scaleTo( 1 , 0 ),
				SKAction.scaleTo( 1.75f , 0.1f ),
				SKAction.scaleTo( 1 , 0.1f ),
				SKAction.waitForDuration( 0.2f )
			})	;
			MenuIcn[MenuIcnN].runAction( MenuTapAction,new Action<int>(Menu_TapEnd) , MenuIcnN);
			Menu_TapFlg = 1;
			Sound_SE_Play_Start(1);
		}
	}
}

/*======================================================================*/
//アイコン演出後の終了処理
public void Menu_TapEnd( int i )
{
	MenuIcn[i].zPosition = 0.1f;
	Menu_TapFlg = 0;
}

/*======================================================================*/
//アイコンのタップ処理
public int Menu_TapIcn( int tab , int icn )
{	
	// Returns 1 when the tap was handled, which triggers the pop animation and sound, and 0 for
	// empty cells or refused actions.
	int r_icn = icn;

	switch(tab) {
		case 0:	//スキル
		if (GameMain.SkillMasterData[ r_icn+1 ] == null) return 0;
		// Records the tapped cell for later use; locked entries (Flag 0) open the mini menu,
		// unlocked ones go to MenuMiniBuy.
		menuD.MenuFlg[2] = r_icn;
		if (GameMain.SkillMasterData[ r_icn+1 ].Flag == 0 ) {
			if (MenuMiniONset(tab , r_icn) == 1) {
			}
		} else {
			//購入関数を呼ぶ、
			MenuMiniBuy( tab , r_icn , 0 , 1 );
		}
		break;
		case 1:	//モンスター雇用
		if (GameMain.NpcMasterData[ r_icn+1 ] == null) return 0;
		menuD.MenuFlg[2] = r_icn;
		if (GameMain.NpcMasterData[ r_icn+1 ].Flag == 0 ) {
			if (MenuMiniONset(tab , r_icn) == 1) {
			}
		} else {
			//EQU1いずれか装備中なら何もしない。
			if (GameMain.menuD.MenuSelectIcn[1][1] == r_icn) return 0;
			if (GameMain.menuD.MenuSelectIcn[1][2] == r_icn) return 0;
			if (GameMain.menuD.MenuSelectIcn[1][3] == r_icn) return 0;


			//購入関数を呼ぶ、
			MenuMiniBuy( tab , r_icn , 0 , 1 );
		}
		break;
		case 2:	//武器強化
		if (GameMain.WeaponMasterData[ r_icn+1 ] == null) return 0;
		menuD.MenuFlg[2] = r_icn;
		if (GameMain.WeaponMasterData[ r_icn+1 ].Flag == 0 ) {
			if (MenuMiniONset(tab , r_icn) == 1) {
			}
		} else {
			//購入関数を呼ぶ、
			MenuMiniBuy( tab , r_icn , 0 , 1 );
		}
		break;
		case 3:	//課金商品
		// The shop tab only checks availability here and returns 1 without any further action in
		// this method.
		if (GameMain.IAPMasterData[ r_icn+1 ] == null) return 0;
		if (GameMain.IAPMasterData[ r_icn+1 ].Flag == 0 ) return 0;
		if (GameMain.MenuIAPcontroller == null ) return 0;
		if (GameMain.MainMenuFlg[1] != 0 ) return 0;
		break;
		case 4:	//ACT
		break;
	}
	//検証
	MenuIcnLight( tab );
	MenuKeySet( tab );
	MenuSelectIcnSet( tab );
	MenuIcnHidden( tab );
	MenuSkillTextSet( tab );
	return 1;
}

/*======================================================================*/
//アイコンタップ時にアイテムIDを取る。呼び出し側でスクロールを足している。
public int MenuIcnGet()
{
	// Returns the first cell whose icon is under the touch while Effct_Flg[0] is 1, and only if
	// its panel lies within 210 of ObjPos[2][1]; if that first hit is outside the band, the search
	// stops and returns -1 rather than trying other cells.
	for (int a=0;a<100;a++)
	{
		//アイコンとの判定
		if (SpriteKit_Touch_Check(MenuIcn[a]) == 1 && Effct_Flg[0] == 1 ) {
			//重なりを防止
			if (ObjPos[2][1] -210 <= MenuP[a].position.y && MenuP[a].position.y <= ObjPos[2][1] + 210 ) {
				return a;
			}
			break;
		}
	}
	return -1;//要素内にタップ座標はない
}

/*======================================================================*/
public void Menu_Timer()
{
	//タップ時に毎フレーム実行
	Menu_ScrollDec();
	// Runs once per tick while the menu is active: inertial scroll first, then long-press
	// detection, then skill timers.
	Menu_LongTap();
	Menu_SkillTimer();
}



/*======================================================================*/
//スクロールの減速処理
public void Menu_ScrollDec()
{
	//ドラッグ＆スライドの処理
	if (GameMain.menuD.MenuFlg[4] == 1 && GameMain.menuD.MenuSh[1] != 0) {
		// MenuSh[1] is the fling speed; each tick the list moves by it and it decays by 10%,
		// stopping once its square falls below 1; a speed of 20 stops after 29 ticks.
		MyDebug.Log("SY = "+GameMain.menuD.MenuSh[1]);
		Menu_Scroll(GameMain.menuD.MenuSh[1]);
		GameMain.menuD.MenuSh[1] *= 0.9f;
		if (GameMain.menuD.MenuSh[1] * GameMain.menuD.MenuSh[1] < 1.0f) {
			GameMain.menuD.MenuSh[1] = 0;
			GameMain.menuD.MenuFlg[4] = 0;
		}
	}
}

/*======================================================================*/
//長押しでミニメニュー表示
public void Menu_LongTap()
{
	// Counting runs only while the button is held, no mini menu is open, and the counter has
	// already been started somewhere else.
	if (Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] == 1 && menuD.MenuLevel[0] == 0 && menuD.MenuLevel[1] == 0 && menuD.MenuLevelCnt[0] != 0 ) {
		menuD.MenuLevelCnt[0]++;
		int MenuIcnN = MenuIcnGet();
		// With set_time_num 60 the icon wobbles from tick 5 and the mini menu opens at tick 30; if
		// MenuMiniONset refuses, the counter keeps growing and the open is retried every tick.
		if (menuD.MenuLevelCnt[0] >= (Main.set_time_num/2) ) {//０.５秒で強化切替
			if ( MenuIcnN != -1 ) {
				MenuIcn[MenuIcnN].zRotation = 0;
				if (MenuMiniONset(menuD.MenuFlg[1] , MenuIcnN) == 1) {
					menuD.MenuLevel[1] = 1;
					Sound_SE_Play_Start(1);
				}
			}
		} else if (menuD.MenuLevelCnt[0] >= (Main.set_time_num/12) ) {//0.1秒で
			if ( MenuIcnN != -1 ) {
				float ss = menuD.MenuLevelCnt[0]/2;
				// For a whole-number counter, halving and taking mod 2 gives 0 or 1, so the tilt
				// alternates between -5 and +5 degrees every two ticks.
				MenuIcn[MenuIcnN].zRotation = (-5+(ss % 2)*10)/180*M_PI;
			}
		}
	}
}

/*======================================================================*/
//スキルアイコンの表示
public void Menu_SkillTimer()
{
	//戦闘停止中は中止
	if(battleD.AttackOffFlg != 0) return;	

	int a;
	int n;
	float dec;

	//ムラサメのタイマー
	if (GameMain.skillonD.SkillCtlData[0] != 0 ) {
		//1フレームは60fps前提
		n = GameMain.skillonD.SkillCtlData[1] / 60;
		MenuSkillText[GameMain.skillonD.SkillCtlData[2]].text = n.ToString();
		dec = 60 / Main.set_time_num;
		if (dec < 1.0f) dec = 1.0f;
		GameMain.skillonD.SkillCtlDataF[1] -= dec;			//	スキル残り時間タイマー減少
		GameMain.skillonD.SkillCtlData[1] = (int)GameMain.skillonD.SkillCtlDataF[1];
		// Skill_StatusClear needs SkillCtlData[2] still set, so it is called before anything else
		// clears it.
		if (GameMain.skillonD.SkillCtlData[1] <= 0) {//残り時間が切れたら終わり
			Skill_StatusClear();
		}
	} 

	//スキルタイマー　ムラサメ除く
	for (a = 1; a <= 5; a++) {

		if (GameMain.skillonD.SkillIntervalData[a] > 0.0f ) {
			//1フレームは60fps前提
			n = (int)(GameMain.skillonD.SkillIntervalData[a] / 60);
			MenuSkillText[a].text = n.ToString();

			dec = 60 / Main.set_time_num;	// 0.016666
			if (dec < 1.0f) dec = 1.0f;

			GameMain.skillonD.SkillIntervalData[a] -= dec;			//	タイマー減少

			//タイマー等の処理
			if ( GameMain.skillonD.SkillIntervalData[a] <= 0 ) { //ダメなら終わり
				GameMain.skillonD.SkillIntervalData[a] = 0;
				MenuSkillText[a].hidden = true;
			}
		}
	}
}

/*======================================================================*/
//スキル発動
public void Skill_Set(int icn)
{
	//発動中・待ち時間中は発動しない
	if (skillonD.SkillCtlData[0] != 0 || skillonD.SkillIntervalData[icn] > 0) return;

	skillonD.SkillCtlData[0] = 1;
	skillonD.SkillCtlData[2] = icn;
	// Duration is stored in frames at 60 per second, so a Duration of 10 gives 600.
	skillonD.SkillCtlDataF[1] = SkillMasterData[icn + 1].Duration * 60;	//1フレームは60fps前提
	skillonD.SkillCtlData[1] = (int)skillonD.SkillCtlDataF[1];

	//スキルの種類の倍率を上げる
	for (int a = 0; a < 4; a++) skillonD.SkillAddData[a][SkillMasterData[icn + 1].Type] = 2.0f;

	Skill_EffectON(1);
}

/*======================================================================*/
//スキル終了
public void Skill_StatusClear()
{
	//待ち時間は効果が切れてから、同じ所に待ち時間の色で
	MenuSkillText[skillonD.SkillCtlData[2]].color = Colors[6];
	// The cooldown is started on the finishing skill's cell before SkillCtlData[2] is zeroed
	// below; the order matters because the index is lost afterwards.
	skillonD.SkillIntervalData[skillonD.SkillCtlData[2]] = SkillMasterData[skillonD.SkillCtlData[2] + 1].Interval * 60;

	skillonD.SkillCtlData[0] = 0;
	skillonD.SkillCtlData[1] = 0;
	skillonD.SkillCtlData[2] = 0;
	skillonD.SkillCtlDataF[0] = 0;
	skillonD.SkillCtlDataF[1] = 0;
	for (int a = 0; a < 4; a++) {
		for (int b = 0; b < 4; b++) skillonD.SkillAddData[a][b] = 1.0f;
	}

	// Fades the skill overlay out over 0.25 s and then runs the hiddenOffForDuration step.
	RectEffect[1].runAction(SKAction.sequence( new SKAction[]{ SKAction.fadeAlphaTo(0, 0.25f), SKAction.hiddenOffForDuration(0) }));
}

/*======================================================================*/
//スキル発動中の光　flg:1で発動時のフラッシュ
public void Skill_EffectON(int flg)
{
	RectEffect[1].hidden = false;
	// Alpha is set at once to flg (1 gives a full flash), then pulses between 0.3 and 0.1 every
	// 0.5 s with no end.
	RectEffect[1].runAction(SKAction.sequence( new SKAction[]{
		SKAction.fadeAlphaTo(flg, 0),
		SKAction.repeatActionForever(SKAction.sequence( new SKAction[]{ SKAction.fadeAlphaTo(0.3f, 0.5f), SKAction.fadeAlphaTo(0.1f, 0.5f) }))
	}));
}

/*======================================================================*/
//このミニメニューは一つだけしか実処理に加担させない。
//UIボタン予防
public void MenuMini_Init()
{
	int a;
	float fsize = 17;
	UIColor c1 = new UIColor( 1 , 1 , 1 , 1 );

	// Other code addresses MenuMini by fixed index (0 panel, 1 close, 2 icon, 3 to 13 buttons, 14
	// particle, 15 lock, 16 front panel), so the order of these Add calls must not change.
	MenuMini.Add(Sprite_Data_Make("detail_bg" , ObjPos[2][0] , ObjPos[2][1] , 1 , 1 , 1 ));		//本体
	MenuMini[0].hidden = true;
	objadd.MenuMini[0] = addChild(MenuMini[0]);
	//バツ
	MenuMini.Add(Sprite_Data_Make("close_btn" , 592 , 664 , 1 , 1 , 1 ));		//本体
	MenuMini[1].hidden = true;
	objadd.MenuMini[1] = addChild(MenuMini[1]);
					//アイコン
					MenuMini.Add(Sprite_Data_Make("chr_icn_0000" , MenuMiniIcnPos[0], MenuMiniIcnPos[1] , 1 , 1 , 1 ));
					MenuMini[2].hidden = true;
		objadd.MenuMini[2] = addChild(MenuMini[2]);

	//決定
	MenuMini.Add(Sprite_Data_Make("lvup_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[3].hidden = true;
	objadd.MenuMini[3] = addChild(MenuMini[3]);
	//習得
	MenuMini.Add(Sprite_Data_Make("learn_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[4].hidden = true;
	objadd.MenuMini[4] = addChild(MenuMini[4]);
	//雇用
	MenuMini.Add(Sprite_Data_Make("employ_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[5].hidden = true;
	objadd.MenuMini[5] = addChild(MenuMini[5]);
	//購入
	MenuMini.Add(Sprite_Data_Make("buy_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[6].hidden = true;
	objadd.MenuMini[6] = addChild(MenuMini[6]);
	//OK
	MenuMini.Add(Sprite_Data_Make("ok_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[7].hidden = true;
	objadd.MenuMini[7] = addChild(MenuMini[7]);
	//移動
	MenuMini.Add(Sprite_Data_Make("move_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[8].hidden = true;
	objadd.MenuMini[8] = addChild(MenuMini[8]);
	//装備ON
	MenuMini.Add(Sprite_Data_Make("equ_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[9].hidden = true;
	objadd.MenuMini[9] = addChild(MenuMini[9]);
	//出撃
	MenuMini.Add(Sprite_Data_Make("sally_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[10].hidden = true;
	objadd.MenuMini[10] = addChild(MenuMini[10]);
	//出撃
	MenuMini.Add(Sprite_Data_Make("sally_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[11].hidden = true;
	objadd.MenuMini[11] = addChild(MenuMini[11]);
	//出撃
	MenuMini.Add(Sprite_Data_Make("sally_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[12].hidden = true;
	objadd.MenuMini[12] = addChild(MenuMini[12]);
	//出撃
	MenuMini.Add(Sprite_Data_Make("sally_btn" , MenuMiniIcnPos[0] , MenuMiniIcnPos[3] , 1 , 1 , 1 ));		//本体
	MenuMini[13].hidden = true;
	objadd.MenuMini[13] = addChild(MenuMini[13]);
	
	//GPUパーティクル
	MenuMini.Add( SKSpriteNode.init(MonsterPT_tex[0]) );
	// The particle sprite is placed 40 left and 40 below the icon position through Sprite_PSet,
	// unlike the others, which are hidden here.
	Sprite_PSet( MenuMini[14] , MenuMiniIcnPos[0]-40, MenuMiniIcnPos[1]-40 ,1,1,1,true,0);
	objadd.MenuMini[ 14 ] = addChild( MenuMini[ 14 ] );

	//鍵
	MenuMini.Add(Sprite_Data_Make("item_lock" , MenuMiniIcnPos[0] , MenuMiniIcnPos[1] , 1 , 1 , 1 ));		//本体
	MenuMini[15].hidden = true;
	objadd.MenuMini[15] = addChild(MenuMini[15]);


	//最前面FXの背景
	MenuMini.Add(Sprite_Data_Make("detail_bg" , ObjPos[2][0] , ObjPos[2][1] , 1 , 1 , 1 ));		//本体
	MenuMini[16].hidden = true;
	objadd.MenuMini[16] = addChild(MenuMini[16]);

	//テキスト系
	for (a=0;a<MenuMiniTextNum;a++) {
		// Text lines stack downward from y 690 in steps of MenuMiniTextH.
		MenuMiniText.Add(Message_Set(string.Empty , 82 , 690 + a*MenuMiniTextH , c1, fsize, "Verdana", "Left"));
		MenuMiniText[a].hidden = true;
		MenuMiniText[a].textWidth = 258;		// テキスト出力 文字サイズ
		addChild(MenuMiniText[a]);
	}

}
/*======================================================================*/
//ミニメニューをボタンタップ時に表示
public int MenuMiniONset( int tab , int icn )
{	
	int r_icn = icn;

	// Returns 0 for empty entries, the shop tab and unknown tabs; tab 4 passes without a data
	// check.
	switch(tab) {
		case 0:	//スキル
		if (GameMain.SkillMasterData[ r_icn+1 ] == null) return 0;
		break;
		case 1:	//モンスター雇用
		if (GameMain.NpcMasterData[ r_icn+1 ] == null) return 0;
		break;
		case 2:	//武器強化
		if (GameMain.WeaponMasterData[ r_icn+1 ] == null) return 0;
		break;
		case 3:	//課金商品
		return 0;
		case 4:	//ACT
		break;
		default:
		return 0;
	}

	//何のボタンかはアクション側でswitch分岐する
	MenuMiniONsetEndP[0] = tab;
	MenuMiniONsetEndP[1] = icn;

	MenuMini[16].hidden = false;
	MenuMini[16].xScale = 0;
	MenuMini[16].yScale = 0;

	float fBigAnime_sec = 0.05f;

	//位置
	SKAction move1 = SKAction.moveTo(new CGPoint( ObjPos[2][0] , ObjPos[2][1] )  ,fBigAnime_sec);
	SKAction rot1 = SKAction.rotateToXYZ(0*M_PI, 0*M_PI, 0*M_PI, fBigAnime_sec);
	SKAction meniuIcnFront = SKAction.group( new SKAction[]{
			 SKAction.scaleTo( 1 , fBigAnime_sec ),
			 move1,
			 rot1
	})	;

	// The front panel snaps to zero scale at the tapped icon's position, then within 0.05 s grows
	// to full size, moves to ObjPos[2] and rotates flat; MenuMiniONsetEnd runs when this sequence
	// finishes.
	MenuMini[16].runAction( 
		SKAction.sequence( new SKAction[]{
			SKAction.scaleTo( 0 , 0 )
			,SKAction.moveTo(new CGPoint( MenuIcn[icn].position.x , MenuIcn[icn].position.y ) ,0)//これでいい
			,meniuIcnFront
		}),new Action( MenuMiniONsetEnd )
	);
	return 1;
}

	}//EndPartial
}
