/*
 * Builds and drives a small detail popup and a scrolling 100-slot icon list on this screen.
 * MenuMini_Init creates the popup sprites and text lines once, all hidden. MenuMiniONset then
 * zooms a spare panel out from the tapped icon, and its completion callback MenuMiniONsetEnd calls
 * MenuMiniON to fill text, icon and buttons for the tab (0 map, 1 item, 2 clothes, 3 empty, 4
 * jewel exchange). MenuMiniBuy acts on a popup button and starts an animation whose completion,
 * MenuMiniBuyEnd, refreshes the status text and closes the popup through MenuMiniOFF.
 * MenuMiniBuyFlg blocks further presses while that animation runs, and MenuMiniONsetEndP carries
 * tab and icon from the zoom start to both callbacks.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using System.Security.Cryptography;

public partial class GameMain : SKSpriteKit
{
public partial class God_Room : GameMain
{
	/// <summary>
	/// Creates the 13 popup sprites in a fixed order that every other method here indexes by
	/// number: 0 panel, 1 close, 2 main icon, 3 and 4 sally_btn, 5 buy, 6 clothes, 7 to 9 ok, 10
	/// lock overlay, 11 a second panel used only for the zoom, 12 small item icon. It must run
	/// before the other methods, which read these slots directly.
	/// </summary>
	public void MenuMini_Init ()
	{
		int i;
		// Every text line uses size 17 Verdana in opaque white.
		float fsize = 17;
		string str;
		UIColor FntColor0 = new UIColor ( 1, 1, 1, 1 );
		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		MenuMini.Add ( Sprite_Data_Make("detail_bg",    ObjPos [2][0], ObjPos [2][1], 1 ,1 ,1 ) );				// detail_bg
		MenuMini[0].hidden = true;
		// The handle returned by addChild is kept in objadd so that chgChild can later swap a
		// newly made sprite into the scene in place of this one.
		objadd.MenuMini[0] = addChild ( MenuMini[0] );
		MenuMini.Add ( Sprite_Data_Make("close_btn",    592, 664, 1 ,1 ,1 ) );						// close_btn
		MenuMini[1].hidden = true;
		objadd.MenuMini[1] = addChild ( MenuMini[1] );
		// Placeholder only; MenuMiniON replaces slot 2 with a tab-specific icon every time the
		// popup opens.
		MenuMini.Add ( Sprite_Data_Make("map_icn_0001",    MenuMiniIcnPos [0], MenuMiniIcnPos [1], 1 ,1 ,1 ) );		// map_icn_0001
		MenuMini[2].hidden = true;
		objadd.MenuMini[2] = addChild ( MenuMini[2] );		
		// Slots 3 to 9 all sit at the same button position; MenuMiniBuy bounces MenuMini[3+num],
		// so num picks which of these slots animates.
		MenuMini.Add ( Sprite_Data_Make("sally_btn",    MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// sally_btn
		MenuMini[3].hidden = true;
		objadd.MenuMini[3] = addChild ( MenuMini[3] );
		MenuMini.Add ( Sprite_Data_Make("sally_btn",    MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// sally_btn
		MenuMini[4].hidden = true;
		objadd.MenuMini[4] = addChild ( MenuMini[4] );
		MenuMini.Add ( Sprite_Data_Make("buy_btn",      MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// buy_btn
		MenuMini[5].hidden = true;
		objadd.MenuMini[5] = addChild ( MenuMini[5] );
		MenuMini.Add ( Sprite_Data_Make("clothes_btn",  MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// clothes_btn
		MenuMini[6].hidden = true;
		objadd.MenuMini[6] = addChild ( MenuMini[6] );
		MenuMini.Add ( Sprite_Data_Make("ok_btn",  		MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// ok_btn
		MenuMini[7].hidden = true;
		objadd.MenuMini[7] = addChild ( MenuMini[7] );
		MenuMini.Add ( Sprite_Data_Make("ok_btn",  		MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// ok_btn
		MenuMini[8].hidden = true;
		objadd.MenuMini[8] = addChild ( MenuMini[8] );
		MenuMini.Add ( Sprite_Data_Make("ok_btn",  		MenuMiniIcnPos [0], MenuMiniIcnPos [3], 1 ,1 ,1 ) );		// ok_btn
		MenuMini[9].hidden = true;
		objadd.MenuMini[9] = addChild ( MenuMini[9] );
		MenuMini.Add ( Sprite_Data_Make("item_lock",	MenuMiniIcnPos [0], MenuMiniIcnPos [1], 1 ,1 ,1 ) );		// item_lock
		MenuMini[10].hidden = true;
		objadd.MenuMini[10] = addChild ( MenuMini[10] );

		// Slot 11 is never shown as content: MenuMiniONset animates it, and MenuMiniON hides it
		// again once slot 0 is visible.
		MenuMini.Add ( Sprite_Data_Make("detail_bg",    ObjPos [2][0], ObjPos [2][1], 1 ,1 ,1 ) );				// detail_bg
		MenuMini[11].hidden = true;
		objadd.MenuMini[11] = addChild ( MenuMini[11] );

		MenuMini.Add ( Sprite_Data_Make("itm_icn_0001",  177, 690+10*MenuMiniTextH+5, 0.6f ,0.6f ,1 ) );				// item mini icon
		MenuMini[12].hidden = true;
		objadd.MenuMini[12] = addChild ( MenuMini[12] );

		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		for ( i=0; i<MenuMiniTextNum; i++ ) {
			// Line i sits at y = 690 + i*MenuMiniTextH, so the lines stack MenuMiniTextH apart
			// starting at x 82, each 258 wide.
			str = string.Empty;
			MenuMiniText.Add ( Message_Set ( str, 82, 690+i*MenuMiniTextH,  FntColor0, fsize, "Verdana", "Left" ) );
			MenuMiniText[i].hidden = true;
			MenuMiniText[i].textWidth = 258;
			addChild(MenuMiniText[i] );
		}
	}

	//--------------------------------------------------------------------
	//--------------------------------------------------------------------
	public int MenuMiniONset ( int tab, int icn )
	{
		// Checks that the entry exists for tabs 0 to 2 (tables are read at icn+1, so icon 0 is
		// entry 1), accepts tabs 3 and 4 without a check, and returns 0 for any other tab. The
		// popup content appears only after the animation finishes. The return value of 1 means
		// only that the animation has started.
		SKAction mAction;
		int i = icn;

		///--------------------------------------------------------------------
		if ( tab == 0 ) {
			if ( GameMain.MapMasterData [i+1]  == null ) {
				return 0;
			}
		}
		else if ( tab == 1 ) {
			if ( GameMain.ItemMasterData [i+1]  == null ) {
				return 0;
			}
		}
		else if ( tab == 2 ) {
			if ( GameMain.ClothesMasterData [i+1]  == null ) {
				return 0;
			}
		}
		else if ( tab == 3 ) {
		}
		else if ( tab == 4 ) {
		}
		else {
			return 0;
		}

		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		MenuMiniONsetEndP [0] = tab;
		// The completion callback takes no arguments, so tab and icon are parked here;
		// MenuMiniBuyEnd also reads index 0 to tell the exchange tab apart.
		MenuMiniONsetEndP [1] = icn;
		MenuMini[11].hidden = false;
		// Starting from zero scale lets the panel grow out of the icon.
		MenuMini[11].xScale = 0;
		MenuMini[11].yScale = 0;

		// The whole zoom lasts 0.05 s; the rotation to zero angles clears any tilt left on the
		// panel.
		float fBigAnime_sec = 0.05f;
		mAction = SKAction.moveTo ( new CGPoint ( ObjPos [2][0], ObjPos [2][1]), fBigAnime_sec );
		SKAction mSpin     = SKAction.rotateToXYZ ( 0f * M_PI, 0f * M_PI, 0f * M_PI, fBigAnime_sec );
		mAction = SKAction.group (
				new SKAction[] { SKAction.scaleTo ( 1, fBigAnime_sec ), mAction, mSpin }
				);
		// Instantly shrinks the panel to 0 and jumps it to the tapped MenuIcn position, then grows
		// it to full size while moving it to the panel position. Because MenuIcn[icn] is read, icn
		// must be a valid list index for tabs 3 and 4 as well.
		MenuMini [11].runAction (
				SKAction.sequence (
						new SKAction[] {
							SKAction.scaleTo ( 0, 0 ),
							SKAction.moveTo ( new CGPoint ( MenuIcn [i].position.x, MenuIcn [i].position.y), 0 ),
							mAction
						}
				),
				MenuMiniONsetEnd
				);

		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		return 1;
	}

	//--------------------------------------------------------------------
	//--------------------------------------------------------------------
	public void MenuMiniONsetEnd ( )
	{
		// Shows the real content first, then clears slot 11's rotation; MenuMiniON has already
		// hidden slot 11 at that point.
		MenuMiniON ( MenuMiniONsetEndP [0], MenuMiniONsetEndP [1] );
		MenuMini [11].xRotation = 0f;
		MenuMini [11].yRotation = 0f;
		MenuMini [11].zRotation = 0f;
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public int MenuMiniON ( int tab, int icn )
	{
		// Fills MassageStr per tab: slots 0 to 9 are header lines copied one per text line, and
		// slot 10 is a long description wrapped below them. It returns 0 on a missing entry or an
		// unknown tab, having only hidden slot 12. On success it leaves MenuLevel[0] at 1.
		int i, j;
		long jewl;
		// Only MassageStr slots 0 to 10 are used.
		int MassageNum = 15;

		string[] MassageStr = new string[MassageNum];

		i = icn;
		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		MenuMini [12].hidden = true;
		if ( tab == 0 ) {					// ダンジョン
			if ( GameMain.MapMasterData [i+1]  == null ) {
				return 0;
			}
			// MenuFlg[2] records the 0-based index of the icon being shown.
			GameMain.menuD.MenuFlg [2] = i;
			MassageStr [0] = "ダンジョン名：" + GameMain.MapMasterData [i+1].Name;
			// The treasure name comes from the item table at the map's GetItem id.
			MassageStr [1] = "お宝：" + GameMain.ItemMasterData [GameMain.MapMasterData [i+1].GetItem].Name;
			MassageStr [2] = "説明：";
			MassageStr [10] = GameMain.MapMasterData [i+1].Description;
			// The icon name uses the 1-based id padded to four digits; for example, icn 4 gives
			// "map_icn_0005".
			MenuMini [2] = Sprite_Data_Make("map_icn_" + ToString(string.Format("{0:D4}", i+1)), MenuMiniIcnPos [0], MenuMiniIcnPos [1], 1 ,1 ,1 );
			// With Flag 0, slot 3 is hidden and the lock is shown; with Flag 1, slot 3 is shown
			// and the lock is hidden. Any other Flag leaves slot 3 as it was and hides the lock.
			if ( GameMain.MapMasterData [i+1].Flag == 0 ) {		// 発見済み未攻略
				MenuMini [3].hidden = true;			// 行く
			}
			else if ( GameMain.MapMasterData [i+1].Flag == 1 ) {	// 発見済み攻略済み
				MenuMini [3].hidden = false;			// 行く
			}
			if ( GameMain.MapMasterData [i+1].Flag == 0 ) {		// 発見済み未攻略
				MenuMini [10].hidden = false;			// Lock
			}
			else {
				MenuMini [10].hidden = true;			// Lock
			}
		}
		else if ( tab == 1 ) {				// アイテム
			if ( GameMain.ItemMasterData [i+1]  == null ) {
				return 0;
			}
			GameMain.menuD.MenuFlg [2] = i;
			MassageStr [0] = "名前：" + GameMain.ItemMasterData [i+1].Name;
			MassageStr [1] = "説明：";
			MassageStr [10] = GameMain.ItemMasterData [i+1].Description;
			MenuMini [2] = Sprite_Data_Make("itm_icn_" + ToString(string.Format("{0:D4}", i+1)), MenuMiniIcnPos [0], MenuMiniIcnPos [1], 1 ,1 ,1 );
			if ( GameMain.ItemMasterData [i+1].Flag == 0 ) {		// 発見済み未攻略
				MenuMini [10].hidden = false;			// Lock
			}
			else {
				MenuMini [10].hidden = true;			// Lock
			}
		}
		else if ( tab == 2 ) {	// 女神服
			if ( GameMain.ClothesMasterData [i+1] == null ) {
				return 0;
			}
			GameMain.menuD.MenuFlg [2] = i;
			MassageStr [0] = "女神服：" + GameMain.ClothesMasterData [i+1].Name;
			MassageStr [1] = "購入金額：" + string.Format("{0:#,0}", GameMain.ClothesMasterData [i+1].Price) + "G";
			MassageStr [2] = "説明：";
			MassageStr [10] = GameMain.ClothesMasterData [i+1].Description;
			MenuMini [2] = Sprite_Data_Make("clt_icn_" + ToString(string.Format("{0:D4}", i+1)), MenuMiniIcnPos [0], MenuMiniIcnPos [1], 1 ,1 ,1 );
			// The buy button needs both "not owned" and id <= NewOpenMap; for example, with
			// NewOpenMap 3 only clothes ids 1 to 3 can be bought. With Flag 1 the change-clothes
			// button shows instead.
			if ( GameMain.ClothesMasterData [i+1].Flag == 0 && i+1 <= GameMain.PlayerGameData.NewOpenMap ) {		// 未購入
				MenuMini [5].hidden = false;			// 購入
			}
			else if ( GameMain.ClothesMasterData [i+1].Flag == 1 ) {			// 購入済み
				MenuMini [6].hidden = false;			// 着替え
			}
			if ( GameMain.ClothesMasterData [i+1].Flag == 0 ) {		// 未発見
				MenuMini [10].hidden = false;			// Lock
			}
			else {
				MenuMini [10].hidden = true;			// Lock
			}
		}
		else if ( tab == 3 ) {				// GODキャラ
			// Tab 3 fills no lines and has an empty description, so the popup shows only the panel
			// and icon.
			MassageStr [10] = string.Empty;
		}
		else if ( tab == 4 ) {				// 素材交換
			MassageStr [0] = "【報酬】";
			// Each row shows the held count padded to four digits and that count times the
			// exchange rate for the same jewel type.
			MassageStr [1] = "     × " + string.Format("{0:D4}", GameMain.PlayerGameData.Jewel1) + " = " + (GameMain.PlayerGameData.Jewel1 * GameMain.JewlXchgMasterData.Jewel1).ToString() + "G";
			MassageStr [2] = "     × " + string.Format("{0:D4}", GameMain.PlayerGameData.Jewel2) + " = " + (GameMain.PlayerGameData.Jewel2 * GameMain.JewlXchgMasterData.Jewel2).ToString() + "G";
			MassageStr [3] = "     × " + string.Format("{0:D4}", GameMain.PlayerGameData.Jewel3) + " = " + (GameMain.PlayerGameData.Jewel3 * GameMain.JewlXchgMasterData.Jewel3).ToString() + "G";
			MassageStr [4] = "     × " + string.Format("{0:D4}", GameMain.PlayerGameData.Jewel4) + " = " + (GameMain.PlayerGameData.Jewel4 * GameMain.JewlXchgMasterData.Jewel4).ToString() + "G";
			MassageStr [5] = string.Empty;
			// For example, counts 3, 0, 2, 0 at rates 10, 20, 50, 100 give 30 + 100 = 130, and the
			// payout is 65. Integer halving drops the remainder, so 131 also pays 65.
			jewl	= GameMain.PlayerGameData.Jewel1 * GameMain.JewlXchgMasterData.Jewel1;
			jewl	+= GameMain.PlayerGameData.Jewel2 * GameMain.JewlXchgMasterData.Jewel2;
			jewl	+= GameMain.PlayerGameData.Jewel3 * GameMain.JewlXchgMasterData.Jewel3;
			jewl	+= GameMain.PlayerGameData.Jewel4 * GameMain.JewlXchgMasterData.Jewel4;
			MassageStr [6] = " " + jewl.ToString() + "G - 50%";
			MassageStr [7] = "（女神様の取り分 50%）";
			MassageStr [8] = " " + ( jewl / 2 ).ToString() + "G GET!!";
			MassageStr [9] = "【お宝】";
			MassageStr [10] = string.Empty;
			///--------------------------------------------------------------------
			MenuMini [2] = Sprite_Data_Make("exchange_icn", MenuMiniIcnPos [0], MenuMiniIcnPos [1], 1 ,1 ,1 );
			MenuMini [7].hidden = false;			// 受取ボタン
			XchgJwl [0].hidden = false;			// 素材のジュエル：1
			XchgJwl [1].hidden = false;			// 素材のジュエル：2
			XchgJwl [2].hidden = false;			// 素材のミスリル：1
			XchgJwl [3].hidden = false;			// 素材のミスリル：2

			if ( GameMain.menuD.MenuMiniStageItem [0] != 0 ) {
				MenuMini [12] = Sprite_Data_Make("itm_icn_" + ToString(string.Format("{0:D4}", GameMain.menuD.MenuMiniStageItem [0])),  177, 690+10*MenuMiniTextH+5, 0.6f ,0.6f ,1 );				// item mini icon
				MenuMini [12].hidden = false;
				// The new sprite replaces the one held in objadd.MenuMini[12], which keeps the
				// same scene slot.
				chgChild( MenuMini [12], objadd.MenuMini[12]);
			}
			// While this flag is 1, MenuMiniBuy handles any press as tab 4 whatever tab it is
			// given; MenuMiniOFF clears it.
			GameMain.menuD.MenuMiniReturnFlg = 1;
			// MenuMiniBuy reads this value; when it is 0, the jewel counts are not cleared and no
			// wait is added.
			GameMain.menuD.MenuMiniXchgGOLD [0] = jewl / 2;
		}
		else {
			return 0;
		}

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		chgChild( MenuMini [2], objadd.MenuMini[2] );

		// Shows the panel and hides the zoom copy. Tab 4 gets no close button, so slot 7 is its
		// only button.
		MenuMini [0].hidden = false;
		MenuMini [11].hidden = true;
		if ( tab !=4 ) {
			MenuMini [1].hidden = false;
		}
		MenuMini [2].hidden = false;

		// All lines are shown and emptied first, so lines left from a previous, longer popup do
		// not remain.
		for ( i=0; i<MenuMiniTextNum; i++ ) {
			MenuMiniText [i].hidden = false;
			MenuMiniText [i].text = string.Empty;
		}

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		j = 0;
		// After this block, j is the first free line for the wrapped description: 3, 2, 3, 0 or 9
		// depending on the tab.
		if ( tab == 0 ) {			// ダンジョン
			MenuMiniText [0].text = MassageStr [0];
			MenuMiniText [1].text = MassageStr [1];
			MenuMiniText [2].text = MassageStr [2];
			j = 3;
		}
		else if ( tab == 1 ) {		// アイテム
			MenuMiniText [0].text = MassageStr [0];
			MenuMiniText [1].text = MassageStr [1];
			j = 2;
		}
		else if ( tab == 2 ) {		// 女神服
			MenuMiniText [0].text = MassageStr [0];
			MenuMiniText [1].text = MassageStr [1];
			MenuMiniText [2].text = MassageStr [2];
			j = 3;
		}
		else if ( tab == 3 ) {		// GODキャラ
		}
		else if ( tab == 4 ) {		// 素材交換
			MenuMiniText [0].text = MassageStr [0];
			MenuMiniText [1].text = MassageStr [1];
			MenuMiniText [2].text = MassageStr [2];
			MenuMiniText [3].text = MassageStr [3];
			MenuMiniText [4].text = MassageStr [4];
			MenuMiniText [5].text = MassageStr [5];
			MenuMiniText [6].text = MassageStr [6];
			MenuMiniText [7].text = MassageStr [7];
			MenuMiniText [8].text = MassageStr [8];
			if ( GameMain.menuD.MenuMiniStageItem [0] != 0 ) {
				MenuMiniText [9].text = MassageStr [9];
			}
			// Tab 4's description is empty, so j = 9 only matters if that string were filled.
			j = 9;
		}
		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		int k = 0;
		// Appends each character, passed through Cmn.Ascii2Zen, to line j. It starts a new line
		// after 15 characters or right after "。", and the period also restarts the count. For
		// example, 20 characters with no period give 15 on line j and 5 on line j+1. Text beyond
		// the last line (MenuMiniTextNum) is dropped.
		for ( i=0; i<MassageStr [10].Length; i++ ) {
			string w = MassageStr [10].Substring ( i, 1 );
			MenuMiniText [j].text += Cmn.Ascii2Zen ( w );
			k++;
			if ( k >= 15 || w == "。" ) {
				k = 0;
				j++;
				if ( j >= MenuMiniTextNum ) {
					break;		
				}
			}
		}
		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		MenuMini [2].color = Colors2 [0];
		MenuMini [2].alpha = 1;
		MenuMini [2].runAction ( SKAction.ActionAllEnd ( ) );

		MenuMini [10].color = Colors2 [0];
		MenuMini [10].alpha = 1;
		MenuMini [10].runAction ( SKAction.ActionAllEnd ( ) );

		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		MenuMiniIcnLight ( tab, icn );

		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		GameMain.menuD.MenuLevel [0] = 1;
		// MenuLevel[0] is now 1 until MenuMiniOFF sets it back to 0.
		return 1;
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void MenuMiniIcnLight ( int tab, int icn )
	{
		// Tints the popup icon: ColorsLight[1] for a map or item with Flag 0, otherwise
		// ColorsLight[0]. Clothes use NewOpenMap instead of Flag; for example, with NewOpenMap 3,
		// icn 3 (id 4) gets ColorsLight[1]. Tabs 3 and 4 keep the Colors2[0] set earlier.
		int i = icn;
		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		if ( tab == 0 ) {					// ダンジョン
			if ( GameMain.MapMasterData [i+1]  != null ) {
				if ( GameMain.MapMasterData [i+1].Flag == 0 ) {
					MenuMini [2].color = ColorsLight [1];
				}
				else {
					MenuMini [2].color = ColorsLight [0];
				}
			}
		}
		else if ( tab == 1 ) {				// アイテム
			if ( GameMain.ItemMasterData [i+1]  != null ) {
				if ( GameMain.ItemMasterData [i+1].Flag == 0 ) {
					MenuMini [2].color = ColorsLight [1];
				}
				else {
					MenuMini [2].color = ColorsLight [0];
				}
			}
		}
		else if ( tab == 2 ) {				// 女神服
			if ( GameMain.ClothesMasterData [i+1]  != null ) {
				if ( GameMain.PlayerGameData.NewOpenMap < i+1 ) {
					MenuMini [2].color = ColorsLight [1];
				}
				else {
					MenuMini [2].color = ColorsLight [0];
				}
			}
		}
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void MenuMiniBuy ( int tab, int icn, int num, int flg )
	{
		// Applies the pressed popup button for the tab. ki stays 0 for paths that play the coin
		// effect and becomes 1 for map selection and equipping clothes.
		int i;
		int ki = 0;

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		if ( MenuMiniBuyFlg != 0 ) {
			return;
		}

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		if ( GameMain.menuD.MenuMiniReturnFlg != 0 ) {
			// The exchange popup overrides whatever tab the caller passes.
			tab = 4;
		}

		i = icn;
		if ( tab == 0 ) {					// ダンジョン
			if ( GameMain.MapMasterData [i+1]  == null ) {
				return;
			}
			// Both store the 1-based map id.
			GameMain.PlayerGameData.SelectMap = i+1;
			GameMain.iventD.BattleOn = i+1;
			ki = 1;
		}
		else if ( tab == 1 ) {				// アイテム
			if ( GameMain.ItemMasterData [i+1]  == null ) {
				return;
			}
		}
		else if ( tab == 2 ) {				// 女神服
			if ( GameMain.ClothesMasterData [i+1]  == null ) {
				return;
			}
			if ( GameMain.ClothesMasterData [i+1].Flag == 0 ) {				// OP : 
				// Too little gold returns before any animation and without setting MenuMiniBuyFlg,
				// so the button can be pressed again later.
				if ( GameMain.PlayerGameData.GOLD < GameMain.ClothesMasterData [i+1].Price ) {
					return;
				}
				// Once Flag becomes 1, the next press on the same clothes equips them through the
				// branch below.
				GameMain.PlayerGameData.GOLD -= GameMain.ClothesMasterData [i+1].Price;
				GameMain.ClothesMasterData [i+1].Flag = 1;
			}
			else if ( GameMain.ClothesMasterData [i+1].Flag == 1 ) {					// ON : 
				// Equipping records the 0-based index for the menu and the 1-based id for player
				// data, the event state and GodDot_Set.
				GameMain.menuD.MenuSelectIcn[2][1] = i;
				GameMain.PlayerGameData.ClothesNum = i+1;
				GameMain.iventD.ClothesIcn = i+1;
				GodDot_Set (i+1, 1);
				ki = 1;
			}
		}
		else if ( tab == 3 ) {				// GODキャラ
		}
		else if ( tab == 4 ) {				// 素材交換
			// The 2.3 s wait after the bounce applies only when there is a payout, after GodBtn(1)
			// is called.
			float fBattleActionWait_sec = 0;

			if ( GameMain.menuD.MenuMiniXchgGOLD [0] != 0 ) {
				fBattleActionWait_sec = 2.3f;
				GodBtn (1);
				///--------------------------------------------------------------------
				GameMain.PlayerGameData.Jewel1 = GameMain.gameD.GameItemCnt [0] = 0;
				GameMain.PlayerGameData.Jewel2 = GameMain.gameD.GameItemCnt [1] = 0;
				GameMain.PlayerGameData.Jewel3 = GameMain.gameD.GameItemCnt [2] = 0;
				GameMain.PlayerGameData.Jewel4 = GameMain.gameD.GameItemCnt [3] = 0;
				Text [6].text = GameMain.PlayerGameData.Jewel1.ToString();
				Text [7].text = GameMain.PlayerGameData.Jewel2.ToString();
				Text [8].text = GameMain.PlayerGameData.Jewel3.ToString();
				Text [9].text = GameMain.PlayerGameData.Jewel4.ToString();
			}
			///--------------------------------------------------------------------
			///--------------------------------------------------------------------
			SKAction[] MenuFlgIconLightAction1 = {
				SKAction.scaleXTo ( 1.25f, 0.1f ),
				SKAction.scaleYTo ( 0.6f, 0.1f )
			};
			SKAction[] MenuFlgIconLightAction2 = {
				SKAction.scaleXTo ( 1, 0.1f ),
				SKAction.scaleYTo ( 1, 0.1f )
			};
			// Bounces the button, waits, then calls MenuMiniBuyEnd(icn); this path returns before
			// the stat copy and list refresh below.
			MenuMini[3+num].runAction (
					SKAction.sequence (
						new SKAction[] {
							SKAction.group ( MenuFlgIconLightAction1 ),
							SKAction.group ( MenuFlgIconLightAction2 ),
							SKAction.waitForDuration ( fBattleActionWait_sec )
						}
					),
					MenuMiniBuyEnd,
					icn
				);
			///-------------------------------------------------------------------------
			///-------------------------------------------------------------------------
			MenuMiniBuyFlg = 1;
			// MenuMiniBuyEnd sets AttackOffFlg back to 0 on the exchange path.
			battleD.AttackOffFlg = 1;
			return;
		}
		else {
			return;
		}

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		GameMain.gameD.GOLD = GameMain.PlayerGameData.GOLD;
		GameMain.gameD.LV   = GameMain.PlayerGameData.LV;
		GameMain.gameD.STR  = GameMain.PlayerGameData.STR;
		GameMain.gameD.DEX  = GameMain.PlayerGameData.DEX;

		float fBigAnime_sec = 0.1f;
		// Tabs 1 and 3, and clothes purchases, take the coin effect; map selection and equipping
		// only bounce the button.
		if ( ki == 0 ) {
			SKAction[] MenuFlgIconLightAction1 = {
				SKAction.scaleXTo ( 1.25f, fBigAnime_sec ),
				SKAction.scaleYTo ( 0.6f, fBigAnime_sec )
			};
			SKAction[] MenuFlgIconLightAction2 = {
				SKAction.scaleXTo ( 1, fBigAnime_sec ),
				SKAction.scaleYTo ( 1, fBigAnime_sec )
			};
			MenuMini[3+num].runAction (
					SKAction.sequence (
						new SKAction[] {
							SKAction.group ( MenuFlgIconLightAction1 ),
							SKAction.group ( MenuFlgIconLightAction2 )
						}
					)
				);

			float fEftBuyIcon_sec = 0.5f;
			SKAction mAction;
			// Each coin first jumps to CoinEftPos, then moves for 0.5 s by moveToBJ2. It is given
			// the icon position and a point 400 left of CoinEftPos and 200 below the icon. It ends
			// with a pop to 1.75x scale and back.
			SKAction mAction0 = SKAction.moveTo ( new CGPoint ( CoinEftPos [0], CoinEftPos [1] ), 0 );
			SKAction mAction2 = SKAction.moveToBJ2 (
					new CGPoint ( MenuMiniIcnPos [0], MenuMiniIcnPos [1] ),
					new CGPoint ( CoinEftPos [0]-400, MenuMiniIcnPos [1]-200 ),
					fEftBuyIcon_sec
				);
			SKAction mActionE = SKAction.sequence (
					new SKAction[] {
						SKAction.scaleTo ( 1.75f, 0.1f ),
						SKAction.scaleTo ( 1, 0.1f )
					}
				);
			SKAction mActionH = SKAction.hiddenOffForDuration ( 0 );

			///-------------------------------------------------------------------------
			///-------------------------------------------------------------------------
			for ( i=0; i<19; i++ ) {		// 手前 0～18
				mAction = SKAction.hiddenOnForDuration ( i*0.1f );
				BgCoin [i].runAction (
						SKAction.sequence (
							new SKAction[] {
								mAction0,
								mAction,
								mAction2,
								mActionE,
								mActionH,
							}
						),
						(BgCoinEnd)
					);
			}
			// After the loop i is 19, so coin 19 gets the next delay of 1.9 s. Its finish calls
			// MenuMiniBuyEnd instead of BgCoinEnd, which means BgCoin needs at least 20 entries
			// and the sound plays 19 times.
			mAction = SKAction.hiddenOnForDuration ( 1.9f );
			BgCoin [i].runAction (
					SKAction.sequence (
						new SKAction[] {
							mAction0,
							mAction,
							mAction2,
							mActionE,
							mActionH,
						}
					), 
					MenuMiniBuyEnd,
					icn
				);
			// After 0.5 s, the icon jitters around its position while cycling Colors, then cycles
			// Colors2 and is set to full alpha.
			MenuMini [2].runAction (
					SKAction.sequence (
						new SKAction[] {
							SKAction.waitForDuration ( 0.5f ),
							SKAction.group (
									new SKAction[] {
										SKAction.moveToRND ( new CGPoint ( MenuMiniIcnPos [0], MenuMiniIcnPos [1] ), 10, 2 ),
										SKAction.animateWithColors ( Colors, 0.1f ),
									}
								),
							SKAction.animateWithColors ( Colors2, 0.1f ),
							SKAction.fadeAlphaTo ( 1, 0 )
						}
					)
				);
			// MenuMiniON restores this overlay's colour and alpha the next time the popup opens.
			MenuMini [10].runAction (
					SKAction.sequence (
						new SKAction[] {
							SKAction.waitForDuration ( 0.5f ),
							SKAction.group (
									new SKAction[] {
										SKAction.moveToRND ( new CGPoint ( MenuMiniIcnPos [0], MenuMiniIcnPos [1] ), 10, 2 ),
										SKAction.fadeAlphaTo ( 0, 2 ),
										SKAction.repeatActionForever ( SKAction.animateWithColors ( Colors, 0.1f ) ),
									}
								),
							SKAction.hiddenOffForDuration ( 0 ),
							SKAction.fadeAlphaTo ( 1, 0 )
						}
					)
				);
		}
		else {
			// Map selection and equipping close the popup right after the 0.2 s bounce.
			SKAction[] MenuFlgIconLightAction1 = {
				SKAction.scaleXTo ( 1.25f, fBigAnime_sec ),
				SKAction.scaleYTo ( 0.6f, fBigAnime_sec )
			};
			SKAction[] MenuFlgIconLightAction2 = {
				SKAction.scaleXTo ( 1, fBigAnime_sec ),
				SKAction.scaleYTo ( 1, fBigAnime_sec )
			};
			MenuMini[3+num].runAction (
					SKAction.sequence (
						new SKAction[] {
							SKAction.group ( MenuFlgIconLightAction1 ),
							SKAction.group ( MenuFlgIconLightAction2 )
						}
					),
					MenuMiniBuyEnd,
					icn
				);
		}

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		MenuIcnLight ( tab );

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		MenuKeySet ( tab );
		// Refreshes the list's tint, keys and selection marker for the tab right away, before the
		// closing animation ends.
		MenuSelectIcnSet ( tab );

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		MenuMiniBuyFlg = 1;
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void BgCoinEnd ( )
	{
		// Runs once per coin 0 to 18.
		Sound_SE_Play_Start (7);
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void MenuMiniBuyEnd ( int icn )
	{
		// Completion for every MenuMiniBuy animation. Gold is shown with thousands separators, for
		// example 12345 becomes "12,345G", and the int cast of DEX drops any fraction before "%"
		// is added.
		int i;
		string buf;

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		buf = string.Format("{0:#,0}", GameMain.PlayerGameData.GOLD ) + "G";
		Text [1].text = buf;
		buf = GameMain.gameD.LV.ToString();
		Text [2].text = buf;
		buf = GameMain.gameD.STR.ToString();
		Text [3].text = buf;
		i = (int)(GameMain.gameD.DEX * 1.0f);
		buf = i.ToString() + "%";
		Text [4].text = buf;

		// Closing the popup and clearing the flag lets the next button press through.
		MenuMiniOFF ( );
		MenuMiniBuyFlg = 0;

		// Uses the tab saved by MenuMiniONset. Non-exchange tabs bounce the list icon and save
		// player data; the exchange sets IventOnTap[1] and re-enables attacks without saving here.
		if ( MenuMiniONsetEndP [0] != 4 ) {		// 素材交換以外

			float fBigAnime_sec = 0.1f;

			SKAction[] MenuFlgIconLightAction = {
				SKAction.waitForDuration ( 0.1f ),
				SKAction.scaleTo ( 1.75f, fBigAnime_sec ),
				SKAction.scaleTo ( 1, fBigAnime_sec )
			};
			// The bounce starts from zero rotation, matching the reset in Menu_Scroll.
			MenuIcn [icn].zRotation = 0;
			MenuIcn [icn].runAction ( SKAction.sequence ( MenuFlgIconLightAction ) );

			GameMain.PlayerDataSave ( );
		}
		else {
			GameMain.iventD.IventOnTap [1] = 1;
			battleD.AttackOffFlg = 0;
		}
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void MenuMiniOFF ( )
	{
		// Hides every popup slot except 11, which MenuMiniON already hid, along with the four
		// exchange sprites and all text lines. It clears the exchange override and sets
		// MenuLevel[0] to 0.
		int i;
		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		MenuMini [0].hidden = true;
		MenuMini [1].hidden = true;
		MenuMini [2].hidden = true;
		MenuMini [3].hidden = true;
		MenuMini [4].hidden = true;
		MenuMini [5].hidden = true;
		MenuMini [6].hidden = true;
		MenuMini [7].hidden = true;
		MenuMini [8].hidden = true;
		MenuMini [9].hidden = true;
		MenuMini [10].hidden = true;
		MenuMini [12].hidden = true;

		XchgJwl [0].hidden = true;			// 素材のジュエル：1
		XchgJwl [1].hidden = true;			// 素材のジュエル：2
		XchgJwl [2].hidden = true;			// 素材のミスリル：1
		XchgJwl [3].hidden = true;			// 素材のミスリル：2

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		for ( i=0; i<MenuMiniTextNum; i++ ) {
			MenuMiniText [i].hidden = true;
		}

		///-------------------------------------------------------------------------
		///-------------------------------------------------------------------------
		GameMain.menuD.MenuMiniReturnFlg = 0;

		///--------------------------------------------------------------------
		///--------------------------------------------------------------------
		GameMain.menuD.MenuLevel [0] = 0;
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public int Menu_Scroll ( float SY )
	{
		// Adds scroll delta SY to the list offset, which is kept within -MenuScrollYMax to 0, and
		// returns MenuFlg[4]. Nothing moves and 0 is returned when mouse_flg[0] is 1 and
		// mouse_flg[1] is 0. For example, with max 500, offset -480 and SY -50, the sum -530 is
		// pinned to -500, MenuSh[0] is zeroed and 0 is returned; a move within range stores SY as
		// MenuSh[0] and returns 1.
		int i;
		float Y;

		Y = SY;
		///--------------------------------------------------------------------
		if ( Cmn.mouse_flg [0] == 1 && Cmn.mouse_flg [1] == 0 ) {
			return 0;
		}
		if ( GameMain.menuD.MenuScrollY + Y > 0 ) {
			GameMain.menuD.MenuScrollY = 0;
			GameMain.menuD.MenuSh [0] = 0;
			GameMain.menuD.MenuFlg [4] = 0;
		}
		else if ( GameMain.menuD.MenuScrollY + Y < -GameMain.menuD.MenuScrollYMax ) {
			GameMain.menuD.MenuScrollY = -GameMain.menuD.MenuScrollYMax;
			GameMain.menuD.MenuSh [0] = 0;
			GameMain.menuD.MenuFlg [4] = 0;
		}
		else {
			MyDebug.Log ( "Y = " + SY );
			GameMain.menuD.MenuScrollY += Y;
			GameMain.menuD.MenuSh [0] = Y;
			GameMain.menuD.MenuFlg [4] = 1;
		}
		///--------------------------------------------------------------------
		for ( i=0; i<100; i++ ) {
			// Each row's y is its base MenuSy[i] plus the shared offset, and the text is shifted
			// further by MenuTextY.
			MenuP [i].position.y = GameMain.menuD.MenuSy [i] + GameMain.menuD.MenuScrollY;
			MenuIcn [i].position.y = GameMain.menuD.MenuSy [i] + GameMain.menuD.MenuScrollY;
			MenuIcn [i].zRotation = 0;
			MenuText [i].position.y = GameMain.menuD.MenuSy [i] + GameMain.menuD.MenuScrollY + MenuTextY;
			MenuKey [i].position.y = GameMain.menuD.MenuSy [i] + GameMain.menuD.MenuScrollY;
			MenuSelect [i].position.y = GameMain.menuD.MenuSy [i] + GameMain.menuD.MenuScrollY;
		}
		// The bar and visibility are updated for the current tab, MenuFlg[1].
		Menu_ScrollBarSet ( );
		Menu_ScrollDrawSet ( GameMain.menuD.MenuFlg [1] );
		return GameMain.menuD.MenuFlg [4];
	}
	///--------------------------------------------------------------------
	///--------------------------------------------------------------------
	public void Menu_ScrollBarSet ( ) {
		///--------------------------------------------------------------------
		if ( GameMain.menuD.MenuScrollYMax == 0 ) {
			// With nothing to scroll the bar is hidden, which also keeps the division below from
			// using a zero max.
			MenuEtc [0].hidden = true;
		}
		else {
			MenuEtc [0].hidden = false;
			// The bar moves 0 to 328 from MenuEtcSy[0] in proportion to the offset; for example,
			// offset -250 of max 500 adds 164.
			MenuEtc [0].position.y = GameMain.menuD.MenuEtcSy [0] + -GameMain.menuD.MenuScrollY / GameMain.menuD.MenuScrollYMax * 328;
		}
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public int Menu_ScrollDecSet ( ) {
		///--------------------------------------------------------------------
		float ShMax = 10;
		// While scrolling, MenuSh[1] keeps the last speed only if it exceeds 10 in either
		// direction; 15 or -12 replace it, and 8 leaves the earlier value. It returns 1 while
		// MenuFlg[4] is 1.
		if ( GameMain.menuD.MenuFlg [4] == 1 ) {
			if ( GameMain.menuD.MenuSh [0] < -ShMax || ShMax < GameMain.menuD.MenuSh [0] ) {
				GameMain.menuD.MenuSh [1] = GameMain.menuD.MenuSh [0];
				MyDebug.Log ( "YmenuD.MenuSh[1] = " + GameMain.menuD.MenuSh [1] );
			}
			return 1;
		}
		return 0;
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void Menu_ScrollStop ( ) {
		///--------------------------------------------------------------------
		GameMain.menuD.MenuFlg [4] = 0;
		// Clears the scrolling flag and both stored speeds.
		GameMain.menuD.MenuSh [0] = 0;
		GameMain.menuD.MenuSh [1] = 0;
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void Menu_ScrollMaxSet ( int tab )
	{
		// Counts entries with ids 1 to 100 that exist and have Flag other than -1 (tabs 3 and 4
		// count 0). It then rounds up to rows of five: k full rows plus j = 1 for a partial row.
		// For example, 12 entries give 3 rows, and 128*3 - 394 = -10 is clamped to 0; 23 entries
		// give 5 rows and a max of 246.
		int i, num = 0;

		for ( i=0; i<100; i++ ) {
			if ( tab == 0 ) {
				if ( GameMain.MapMasterData [i+1] != null && GameMain.MapMasterData [i+1].Flag != -1 ) {
					num ++;
				}
			}
			else if ( tab == 1 ) {
				if ( GameMain.ItemMasterData [i+1] != null && GameMain.ItemMasterData [i+1].Flag != -1 ) {
					num ++;
				}
			}
			else if ( tab == 2 ) {
				if ( GameMain.ClothesMasterData [i+1] != null && GameMain.ClothesMasterData [i+1].Flag != -1 ) {
					num ++;
				}
			}
			else if ( tab == 3 ) {
			}
			else if ( tab == 4 ) {
			}
		}
		int k = num / 5;
		int j = (num % 5 + 4) / 5;
		GameMain.menuD.MenuScrollYMax = 128 * (k + j) - 406 + 6 + 6;
		if ( GameMain.menuD.MenuScrollYMax < 0 ) {
			GameMain.menuD.MenuScrollYMax = 0;
		}
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void Menu_ScrollDrawSet ( int tab )
	{
		// MenuKeySet runs first. Rows within 310 of the panel centre ObjPos[2][1] show their
		// frame, plus icon and text when the table has that entry. Otherwise icon and text are
		// left as they were, and keys are left to MenuKeySet. Rows outside that band hide frame,
		// icon, text and key.
		int i, j;
		///-------------------------------------------------------------------------
		MenuKeySet ( tab );
		
		for ( i=0; i<100; i++ ) {
			j = 0;
			if ( tab == 0 ) {
				if ( GameMain.MapMasterData [i+1] != null ) {
					j = 1;
				}
			}
			else if ( tab == 1 ) {
				if ( GameMain.ItemMasterData [i+1] != null ) {
					j = 1;
				}
			}
			else if ( tab == 2 ) {
				if ( GameMain.ClothesMasterData [i+1] != null ) {
					j = 1;
				}
			}
			else if ( tab == 3 ) {
			}
			else if ( tab == 4 ) {
			}
			if ( ObjPos [2][1]-310 <= MenuP [i].position.y && MenuP [i].position.y <= ObjPos [2][1]+310 ) {
				MenuP [i].hidden = false;
				if ( j == 1 ) {
					MenuIcn [i].hidden = false;
					MenuText [i].hidden = false;
				}
			}
			else {
				MenuP [i].hidden = true;
				MenuIcn [i].hidden = true;
				MenuText [i].hidden = true;
				MenuKey [i].hidden = true;
			}
		}
	}
}
}
