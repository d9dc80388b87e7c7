/*
 * Runs the god room's event overlay and its 20-by-5 list menu, with state kept in the static
 * GameMain.iventD, GameMain.menuD and the master-data arrays. For events, GodIvent_Init builds the
 * sprites once; GodIvent_Check matches trigger values in iventD against each event entry;
 * GodIvent_CheckOn and GodIvent_FadeIn show the picture, bubble and wrapped text;
 * GodIvent_FadeInEnd enables taps; GodIvent_Play then chains to the entry's NextID or fades out
 * and clears the trigger. For the menu, Menu_Init builds the 100 cells and Menu_Change refills
 * them for tab 0 to 2. Menu_Tap and MenuIcnGet pick the touched cell, and Menu_Timer runs inertia
 * scrolling and the long-press wobble each tick.
 */
#pragma warning disable 0168
#pragma warning disable 0219

using System;
using UnityEngine;
using System.Xml.Serialization;
using System.Security.Cryptography;

public partial class GameMain : SKSpriteKit {
	public partial class God_Room : GameMain {
		/// <summary>
		/// Always rebuilds the event picture through GodIvent_Set. Only when cnt is 0 does it also
		/// create the bubble, finger, button and the GodIventTextNum text lines, which start
		/// hidden. Those lines are appended to GodIventText, so the list must be empty beforehand
		/// for index i to match the label just added.
		/// </summary>
		public void GodIvent_Init( int ID, int type, int cnt ) {
			int i;
			string s;
			int fontSizenum = 20;
			float x, y;

			SKSpriteKit.UIColor textColor = new SKSpriteKit.UIColor( 0.2f, 0.0f, 0.0f, 0.0f );

			GodIvent_Set( ID, type, cnt );
			if ( cnt == 0 ) {
				x = 180.0f;
				y = 268.0f;
				// Slots 2 to 4 are created once here and later only shown or hidden by the fade
				// methods.
				GodIvent[2] = Sprite_Data_Make( "fukidashi", x, y, 1.0f, 1.0f, 1.0f );
				GodIvent[2].hidden = true;
				addChild( GodIvent[2] );
				GodIvent[3] = Sprite_Data_Make( "finger_0001", x, y + 100.0f, 1.0f, 1.0f, 1.0f );
				GodIvent[3].hidden = true;
				addChild( GodIvent[3] );
				GodIvent[4] = Sprite_Data_Make( "godup_btn", 584.0f, 200.0f, 1.0f, 1.0f, 1.0f );
				GodIvent[4].hidden = true;
				addChild( GodIvent[4] );
				for ( i = 0; i < GodIventTextNum; i++ ) {
					x = 45.0f;
					y = 190.0f;
					s = "";
					GodIventText.Add( Message_Set( s, x, y + i * 25.0f, textColor, fontSizenum, "Verdana", "Left" ) );
					GodIventText[i].hidden = true;
					addChild( GodIventText[i] );
				}
			}
		}

		public void GodIvent_Set( int ID, int type, int cnt ) {
			int i;
			float x, y;

			// Builds the texture name from a two-digit type and a four-digit ID. For example, ID 3
			// with type 5 gives "clt_01_05_0003". Both textures use the same name and differ only
			// in the last size argument, 424 versus 850.
			GodIvent_tex[0] = Texture_Make( 0.0f, 0.0f, "clt_01_" + ToString( string.Format( "{0:D2}", type ) )+ "_" + ToString( string.Format( "{0:D4}", ID ) ), 450.0f, 424.0f );
			GodIvent_tex[1] = Texture_Make( 0.0f, 0.0f, "clt_01_" + ToString( string.Format( "{0:D2}", type ) )+ "_" + ToString( string.Format( "{0:D4}", ID ) ), 450.0f, 850.0f );

			x = 440.0f;
			y = 406.0f;
			y = 619.0f;

			i = 0;
			y = 406.0f;
			// A nonzero GodZpos selects the taller texture and raises the picture to y 619.
			// Otherwise the shorter texture is used at y 406.
			if ( GameMain.iventD.GodZpos != 0 ) {
				i = 1;
				y = 619.0f;
			}

			GodIvent[0] = SKSpriteKit.SKSpriteNode.init( GodIvent_tex[i] );
			GodIvent[1] = SKSpriteKit.SKSpriteNode.init( GodIvent_tex[i] );

			Sprite_PSet( GodIvent[0], x, y, 1.0f, 1.0f, 1.0f, true, 0.0f );
			Sprite_PSet( GodIvent[1], x, y, 1.0f, 1.0f, 1.0f, true, 0.0f );
			// Slot 1 is a second copy of the same picture drawn with the "light" blend, which
			// GodIvent_FadeIn flashes over slot 0.
			GodIvent[1].globalCompositeOperation = "light";

			GodIvent[0].zPosition = GameMain.iventD.GodZpos + 1;
			GodIvent[1].zPosition = GameMain.iventD.GodZpos + 1;

			// On the first build (cnt 0) the nodes are added and the handles from addChild are
			// kept in objadd. Later builds swap the new nodes into those same handles with
			// chgChild, so a cnt-0 call must come first.
			if ( cnt == 0 ) {
				objadd.GodIvent[0] = addChild( GodIvent[0] );
				objadd.GodIvent[1] = addChild( GodIvent[1] );
			} else {
				chgChild( GodIvent[0], objadd.GodIvent[0] );
				chgChild( GodIvent[1], objadd.GodIvent[1] );
			}
		}
		
		/// <summary>
		/// Wraps str over the text lines, clearing and showing every line first. A line ends after
		/// 13 characters or right after a "。". For example, 30 characters with no "。" fill lines of
		/// 13, 13 and 4. Once all GodIventTextNum lines are full, the rest of the string is
		/// dropped.
		/// </summary>
		public void GodIvent_TextSet( string str ) {
			int i;
			int nagasa;

			for ( i = 0; i < GodIventTextNum; i++ ) {
				GodIventText[i].hidden = false;
				GodIventText[i].text = "";
			}

			int num = 0;
			i = 0;
			nagasa = 0;
			for ( i = 0; i < str.Length; i++ ) {
				string s = str.Substring( i, 1 );
				GodIventText[num].text = GodIventText[num].text + s;
				nagasa++;
				if ( 13 <= nagasa || s == "。" ) {
					nagasa = 0;
					num++;
					if ( GodIventTextNum <= num ) {
						break;
					}
				}
			}
		}

		
		/// <summary>
		/// Rebuilds both picture nodes from the texture already made by GodIvent_Set, choosing it
		/// by z the same way GodIvent_Set uses GodZpos. The plain copy is passed false and the
		/// light copy true, then both replace the stored children.
		/// </summary>
		public void GodIvent_TexChange( int z ) {
			int i;
			float x, y;

			x = 440.0f;
			y = 406.0f;
			y = 619.0f;

			i = 0;
			y = 406.0f;
			if ( z != 0 ) {
				i = 1;
				y = 619.0f;
			}

			GodIvent[0] = SKSpriteKit.SKSpriteNode.init( GodIvent_tex[i] );
			GodIvent[1] = SKSpriteKit.SKSpriteNode.init( GodIvent_tex[i] );

			Sprite_PSet( GodIvent[0], x, y, 1.0f, 1.0f, 1.0f, false, 0.0f );
			Sprite_PSet( GodIvent[1], x, y, 1.0f, 1.0f, 1.0f, true, 0.0f );
			GodIvent[1].globalCompositeOperation = "light";

			chgChild( GodIvent[0], objadd.GodIvent[0] );
			chgChild( GodIvent[1], objadd.GodIvent[1] );
		}

		/// <summary>
		/// Does nothing while an event is already showing. Otherwise it scans entries 1 to
		/// IVENT_MAX-1 that still have Flag 0. Within an entry the triggers are tried in a fixed
		/// order, from room count through time-over, and the first that matches sets IventOnSTS to
		/// 1 to 8. Only the first matching entry starts, because of the break.
		/// </summary>
		public void GodIvent_Check() {
			int i;
			int ID;

			if ( GameMain.iventD.IventOnFlag != 0 ) {
				return;
			}

			for ( i = 0; i < GameMain.IVENT_MAX - 1; i++ ) {
				ID = 0;
				if ( GameMain.IventMasterData[i + 1] != null && GameMain.IventMasterData[i + 1].Flag == 0 ) {
					// The room-count trigger needs an exact match. The triggers below it also
					// accept 999 in the entry, which matches any nonzero value of that trigger.
					if ( GameMain.iventD.RoomCnt != 0 && GameMain.iventD.RoomCnt == GameMain.IventMasterData[i + 1].IventFalg[0] ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 1;
						GameMain.IventMasterData[ID].Flag = 1;
					} else
					if ( GameMain.iventD.ReturnLose != 0 && ( GameMain.iventD.ReturnLose == GameMain.IventMasterData[i + 1].IventFalg[1] || GameMain.IventMasterData[i + 1].IventFalg[1] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 2;
						GameMain.IventMasterData[ID].Flag = 1;
					} else
					if ( GameMain.iventD.ReturnClear != 0 && ( GameMain.iventD.ReturnClear == GameMain.IventMasterData[i + 1].IventFalg[2] || GameMain.IventMasterData[i + 1].IventFalg[2] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 3;
						GameMain.IventMasterData[ID].Flag = 1;
					} else
					if ( GameMain.iventD.DotTap != 0 && ( GameMain.iventD.DotTap == GameMain.IventMasterData[i + 1].IventFalg[3] || GameMain.IventMasterData[i + 1].IventFalg[3] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 4;
					} else
					if ( GameMain.iventD.ClothesIcn != 0 && ( GameMain.iventD.ClothesIcn == GameMain.IventMasterData[i + 1].IventFalg[4] || GameMain.IventMasterData[i + 1].IventFalg[4] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 5;
					} else
					if ( GameMain.iventD.BattleOn != 0 && ( GameMain.iventD.BattleOn == GameMain.IventMasterData[i + 1].IventFalg[5] || GameMain.IventMasterData[i + 1].IventFalg[5] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 6;
						GameMain.IventMasterData[ID].Flag = 1;
					} else
					if ( GameMain.iventD.ReturnClearOld != 0 && ( GameMain.iventD.ReturnClearOld == GameMain.IventMasterData[i + 1].IventFalg[6] || GameMain.IventMasterData[i + 1].IventFalg[6] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 7;
						GameMain.IventMasterData[ID].Flag = 1;
					} else
					if ( GameMain.iventD.ReturnTimeOver != 0 && ( GameMain.iventD.ReturnTimeOver == GameMain.IventMasterData[i + 1].IventFalg[7] || GameMain.IventMasterData[i + 1].IventFalg[7] == 999 ) ) {
						ID = i + 1;
						GameMain.iventD.IventOnSTS = 8;
						GameMain.IventMasterData[ID].Flag = 1;
					}

					if ( ID != 0 ) {
						GodIvent_CheckOn( ID );
						break;
					}
				}
			}
		}

		/// <summary>
		/// Marks an event as on and clears both tap flags. Until the fade-in finishes,
		/// GodIvent_Play therefore ignores input.
		/// </summary>
		public void GodIvent_CheckOn( int ID ) {
			GameMain.iventD.IventOnFlag = 1;
			GameMain.iventD.IventOnID = ID;
			GameMain.iventD.IventOnTap[0] = 0;
			GameMain.iventD.IventOnTap[1] = 0;
			GodIvent_FadeIn();
		}

		public void GodIvent_FadeIn() {
			int i, j, type;

			// Picks one of the entry's text IDs by truncating SKSpriteKit.random of the entry's
			// Rnd value. An index past the end is clamped to the last one, so with three text IDs
			// any result of 3 or more uses index 2.
			float f = GameMain.IventMasterData[GameMain.iventD.IventOnID].Rnd;

			i = ( int )SKSpriteKit.random( f );
			if ( GameMain.IventMasterData[GameMain.iventD.IventOnID].TextID.Length - 1 < i ) {
				i = GameMain.IventMasterData[GameMain.iventD.IventOnID].TextID.Length - 1;
			}
			j = GameMain.IventMasterData[GameMain.iventD.IventOnID].TextID[i];

			// With no text entry, it logs the error and returns before anything is shown.
			if ( GameMain.IventTextMasterData[j] == null ) {
				MyDebug.MyDebugErrSet( "IventTextMasterData ERR " + j.ToString() );
				return;
			}
			type = GameMain.IventTextMasterData[j].Type;

			// Passes the text's Type as the ID argument and the selected clothes index plus one as
			// the type argument, so the picture follows the clothes currently chosen in the menu.
			GodIvent_Set( type, GameMain.menuD.MenuSelectIcn[2][1] + 1, 1 );
			GodIvent_TextSet( GameMain.IventTextMasterData[j].Text );


			GodIvent[0].hidden = false;
			GodIvent[1].hidden = false;
			GodIvent[2].hidden = false;
			SKSpriteKit.SKAction action;
			// Shared 0.2-second fade to full opacity, used in each sequence below after alpha and
			// scale are reset instantly.
			action = SKSpriteKit.SKAction.group( new SKSpriteKit.SKAction[]{
				SKSpriteKit.SKAction.fadeAlphaTo( 1.0f, 0.2f )
			});
			SKSpriteKit.SKAction action2;
			// Fades the light copy out over 0.8 seconds while it grows to 1.2 times size, leaving
			// only the plain picture visible.
			action2 = SKSpriteKit.SKAction.group( new SKSpriteKit.SKAction[]{
					SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.8f ), 
					SKSpriteKit.SKAction.scaleTo( 1.2f, 1.0f )} );
			// Only slot 0 carries the completion callback, so taps are enabled when the plain
			// picture finishes its 0.2-second fade-in.
			GodIvent[0].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.0f ),
						SKSpriteKit.SKAction.scaleTo( 1.0f, 0.0f ),
						action} ), GodIvent_FadeInEnd );
			GodIvent[1].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.0f ),
						SKSpriteKit.SKAction.scaleTo( 1.0f, 0.0f ),
						action, action2} ) );
			GodIvent[2].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.0f ),
						SKSpriteKit.SKAction.scaleTo( 1.0f, 0.0f ),
						action} ) );
			GodIvent[4].hidden = false;
			GodIvent[4].runAction( SKSpriteKit.SKAction.fadeAlphaTo( 1.0f, 0.2f ) );
			for ( j = 0; j < GodIventTextNum; j++ ) {
				GodIventText[j].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.0f ),
						SKSpriteKit.SKAction.scaleTo( 1.0f, 0.0f ),
						action} ) );
			}
		}

		/// <summary>
		/// Opens input for the current event. GodIvent_Play acts only after this has set
		/// IventOnTap[0] and IventOnTap[1] has then become nonzero.
		/// </summary>
		public void GodIvent_FadeInEnd() {
			GameMain.iventD.IventOnTap[0] = 1;
			GameMain.iventD.IventOnTap[1] = 0;
		}



		/// <summary>
		/// Fades every overlay node out over 0.2 seconds. For a battle event (status 6 while
		/// BattleOn is set), the bubble instead uses a 0.5 duration on its last step and then calls
		/// Action_End01.
		/// </summary>
		public void GodIvent_FadeOut() {
			GodIvent[0].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.2f ),
						SKSpriteKit.SKAction.hiddenOffForDuration( 0.0f )} ) );
			GodIvent[1].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.2f ),
						SKSpriteKit.SKAction.hiddenOffForDuration( 0.0f )} ) );
			if ( GameMain.iventD.BattleOn != 0 && GameMain.iventD.IventOnSTS == 6 ) {
				GodIvent[2].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.2f ),
						SKSpriteKit.SKAction.hiddenOffForDuration( 0.5f )}), Action_End01 );
			} else {
				GodIvent[2].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.2f ),
						SKSpriteKit.SKAction.hiddenOffForDuration( 0.0f )} ));
			}
			GodIvent[4].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
						SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.2f ),
						SKSpriteKit.SKAction.hiddenOffForDuration( 0.0f )} ) );
			for ( int i = 0; i < GodIventTextNum; i++ ) {
				GodIventText[i].runAction( SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
					SKSpriteKit.SKAction.fadeAlphaTo( 0.0f, 0.2f ),
					SKSpriteKit.SKAction.hiddenOffForDuration( 0.0f )} ) );
			}
		}

		/// <summary>
		/// Waits until an event is on, its fade-in is done and IventOnTap[1] is nonzero.
		/// </summary>
		public void GodIvent_Play() {
			int i;
			int ID;

			if ( GameMain.iventD.IventOnFlag == 0 ) {
				return;
			}
			if ( GameMain.iventD.IventOnTap[0] == 0 ) {
				return;
			}

			if ( GameMain.iventD.IventOnTap[1] != 0 ) {
				// If the entry has a follow-up, GodIvent_CheckOn has already replaced IventOnID by
				// the time the next line runs. The Flag set there therefore lands on the NextID
				// entry.
				if ( GameMain.IventMasterData[GameMain.iventD.IventOnID].NextID != 0 ) {
					GodIvent_CheckOn( GameMain.IventMasterData[GameMain.iventD.IventOnID].NextID );
					GameMain.IventMasterData[GameMain.iventD.IventOnID].Flag = 1;
				} else {
					// Ends the event: starts the fade-out, clears the event state, then zeroes the
					// trigger that fired so GodIvent_Check will not match it again. Status 1
					// clears nothing, so RoomCnt is left as is.
					GodIvent_FadeOut( );
					GameMain.iventD.IventOnFlag = 0;
					GameMain.iventD.IventOnID = 0;
					GameMain.iventD.IventOnTap[0] = 0;
					GameMain.iventD.IventOnTap[1] = 0;

					if ( GameMain.iventD.IventOnSTS == 2 ) {
						GameMain.iventD.ReturnLose = 0; 
					} else
					if ( GameMain.iventD.IventOnSTS == 3 ) {
						GameMain.iventD.ReturnClear = 0; 
					} else
					if ( GameMain.iventD.IventOnSTS == 4 ) {
						GameMain.iventD.DotTap = 0; 
					} else
					if ( GameMain.iventD.IventOnSTS == 5 ) {
						GameMain.iventD.ClothesIcn = 0; 
					} else
					if ( GameMain.iventD.IventOnSTS == 6 ) {
						GameMain.iventD.BattleOn = 0; 
					} else
					if ( GameMain.iventD.IventOnSTS == 7 ) {
						GameMain.iventD.ReturnClearOld = 0; 
					} else
					if ( GameMain.iventD.IventOnSTS == 8 ) {
						GameMain.iventD.ReturnTimeOver = 0; 
					}
					GameMain.iventD.IventOnSTS = 0;
				}
			}
		}

		/// <summary>
		/// Re-arms every entry whose room-count trigger IventFalg[0] is 0. Entries started by room
		/// count keep their Flag.
		/// </summary>
		public void GodIvent_Clear() {
			for ( int i = 0; i < GameMain.IVENT_MAX - 1; i++ ) {
				if ( GameMain.IventMasterData[i + 1] != null) {
					if ( GameMain.IventMasterData[i + 1].IventFalg[0] == 0 ) {
						GameMain.IventMasterData[i + 1].Flag = 0;
					}
				}
			}
		}

		public void GodDot_Init( int ID, int cnt ) {
			GodDot_Set( ID, cnt );
		}

		/// <summary>
		/// Makes two frames from the same name that differ only in the first argument to
		/// Texture_Make, and shows them at (190, 530). On cnt 0 the node is added; otherwise it
		/// replaces the stored child. The two frames then alternate every 0.2 seconds for good.
		/// </summary>
		public void GodDot_Set( int ID, int cnt ) {
			int i;
			float x, y;

			for ( i = 0; i < 2; i++ ) {
				goddot_tex[i] = Texture_Make( i, 0.0f, "mgm_dot_" + ToString( string.Format( "{0:D4}", ID ) ), 100.0f, 100.0f );
			}
			GodDot[0] = SKSpriteKit.SKSpriteNode.init( goddot_tex[0] );

			//	グローバル座標設定
			x = 190.0f;
			y = 530.0f;
			GodDot[0].position = new SKSpriteKit.CGPoint( x, y );

			GodDot[0].xScale = 1.0f;
			GodDot[0].yScale = 1.0f;
			GodDot[0].alpha = 1.0f;
			GodDot[0].hidden = false;
			GodDot[0].zPosition = 0.0f;

			if ( cnt == 0 ) {
				objadd.GodDot[0] = addChild( GodDot[0] );
			} else {
				chgChild( GodDot[0], objadd.GodDot[0] );
			}
			SKSpriteKit.SKAction action;

			action = SKSpriteKit.SKAction.animateWithTextures( goddot_tex, 0.2f );
			GodDot[0].runAction( SKSpriteKit.SKAction.repeatActionForever( action ) );
		}

		/// <summary>
		/// Builds 100 cells, 20 rows by 5 columns, where tmp = h * 5 + w and master data is looked
		/// up at tmp + 1. For example, row 2, column 3 is cell 13, showing map 14. Every list is
		/// appended in step with tmp, so they must start empty.
		/// </summary>
		public void Menu_Init() {
			int h, w;
			float x, y;
			int tmp = 0;
			float fs1 = 17.0f;
			float fs2 = 25.0f;
			UIColor col;
			string s;

			col = new UIColor( 0.2f, 0.0f, 0.0f, 0.0f );

			for ( h = 0; h < 20; h++ ) {
				for ( w = 0; w < 5; w++ ) {
					// The first build computes each row's y from MeneYtbl and stores it in MenuSy.
					// Later builds reuse the stored y plus the current scroll offset.
					if ( GameMain.menuD.MenuFlg[0] == 0 ) {
						y = MeneYtbl[0] + MeneYtbl[1] * h;
						GameMain.menuD.MenuSy[tmp] = y;
					} else {
						y = GameMain.menuD.MenuSy[tmp] + GameMain.menuD.MenuScrollY;
					}

					MenuP.Add( Sprite_Data_Make( "list_bg", MenuXtbl[w], y, 1.0f, 1.0f, 1.0f ) );
					addChild( MenuP[tmp] );

					if ( GameMain.MapMasterData[tmp + 1] != null ) {
						MenuIcn.Add( Sprite_Data_Make( "map_icn_" + ToString( string.Format( "{0:D4}", ( tmp + 1 ) ) ), MenuXtbl[w], y, 1.0f, 1.0f, 1.0f ) );

						s = GameMain.MapMasterData[tmp + 1].Name;
						MenuText.Add( Message_Set( s, MenuXtbl[w], y + MenuTextY, col, fs1, "Verdana", "Center" ) );
					} else {
						// Empty cells copy MenuIcn[0] and are hidden. The copy needs cell 0 to
						// exist already, so MapMasterData[1] must be present.
						MenuIcn.Add( Sprite_Data_Make_Copy( MenuIcn[0], MenuXtbl[w], y, 1.0f, 1.0f, 0.0f ) );
						MenuIcn[tmp].hidden = true;
						s = "";
						MenuText.Add( Message_Set( s, MenuXtbl[w], y + MenuTextY, col, fs1, "Verdana", "Center" ) );
						MenuText[tmp].hidden = true;
					}
					addChild( MenuText[tmp] );
					objadd.MenuIcn[tmp] = addChild( MenuIcn[tmp] );
					MenuText[tmp].textWidth = 100.0f;

					// Cell 0 creates the lock and check sprites, and every later cell copies them.
					if ( tmp == 0 ) {
						MenuKey.Add( Sprite_Data_Make( "item_lock", MenuXtbl[w], y, 1.0f, 1.0f, 1.0f ) );
					} else {
						MenuKey.Add( Sprite_Data_Make_Copy( MenuKey[0], MenuXtbl[w], y, 1.0f, 1.0f, 1.0f ) );
					}
					addChild( MenuKey[tmp] );

					if ( tmp == 0 ) {
						MenuSelect.Add( Sprite_Data_Make( "item_check", MenuXtbl[w], y, 1.0f, 1.0f, 1.0f ) );
					} else {
						MenuSelect.Add( Sprite_Data_Make_Copy( MenuSelect[0], MenuXtbl[w], y, 1.0f, 1.0f, 1.0f ) );
					}
					addChild( MenuSelect[tmp] );

					tmp++;
				}
			}

			MenuIcnLight( 0 );
			MenuKeySet( 0 );
			MenuSelectIcnSet( 0 );

			// The scroll bar starts hidden at y 664, and that start y is saved in MenuEtcSy[0].
			MenuEtc.Add( Sprite_Data_Make( "scroll_bar", GameMain.cy, 664.0f, 1.0f, 1.0f, 1.0f ) );
			GameMain.menuD.MenuEtcSy[0] = 664.0f;
			MenuEtc[0].hidden = true;
			addChild( MenuEtc[0] );

			Menu_ScrollMaxSet( 0 );
			Menu_ScrollDrawSet( 0 );
			
			// Marks the grid as built, so later calls take stored positions from MenuSy.
			GameMain.menuD.MenuFlg[0] = 1;
		}

		/// <summary>
		/// Tints each cell by whether its entry is open: ColorsLight[1] for locked, ColorsLight[0]
		/// for open. Maps and items use the entry's Flag. Clothes are locked when their number
		/// exceeds NewOpenMap. Cells with no entry, and any tab other than 0 to 2, keep their
		/// color.
		/// </summary>
		public void MenuIcnLight( int tab ) {
			for ( int i = 0; i < 100; i++ ) {
				if ( tab == 0 ) {
					if ( GameMain.MapMasterData[i + 1] != null ) {
						if ( GameMain.MapMasterData[i + 1].Flag == 0 ) {
							MenuIcn[i].color = ColorsLight[1];
						} else {
							MenuIcn[i].color = ColorsLight[0];
						}
					}
				} else if ( tab == 1 ) {
					if ( GameMain.ItemMasterData[i + 1] != null ) {
						if ( GameMain.ItemMasterData[i + 1].Flag == 0 ) {
							MenuIcn[i].color = ColorsLight[1];
						} else {
							MenuIcn[i].color = ColorsLight[0];
						}
					}
				} else if ( tab == 2 ) {
					if ( GameMain.ClothesMasterData[i + 1] != null ) {
						if ( GameMain.PlayerGameData.NewOpenMap < i + 1 ) {
							MenuIcn[i].color = ColorsLight[1];
						} else {
							MenuIcn[i].color = ColorsLight[0];
						}
					}
				}
			}
		}

		/// <summary>
		/// Hides every lock, then shows it on cells whose entry has Flag 0 in the current tab. Tabs
		/// other than 0 to 2 leave all locks hidden.
		/// </summary>
		public void MenuKeySet( int tab ) {
			for ( int i = 0; i < 100; i++ ) {
				MenuKey[i].hidden = true;
				if ( tab == 0 ) {
					if ( GameMain.MapMasterData[i + 1] != null ) {
						if ( GameMain.MapMasterData[i + 1].Flag == 0 ) {
							MenuKey[i].hidden = false;
						}
					}
				} else if ( tab == 1 ) {
					if ( GameMain.ItemMasterData[i + 1] != null ) {
						if ( GameMain.ItemMasterData[i + 1].Flag == 0 ) {
							MenuKey[i].hidden = false;
						}
					}
				} else if ( tab == 2 ) {
					if ( GameMain.ClothesMasterData[i + 1] != null ) {
						if ( GameMain.ClothesMasterData[i + 1].Flag == 0 ) {
							MenuKey[i].hidden = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// The check mark appears only on the clothes tab, at the index stored in
		/// MenuSelectIcn[2][1]. Every other tab hides all check marks.
		/// </summary>
		public void MenuSelectIcnSet( int tab ) {
			for ( int i = 0; i < 100; i++ ) {
				MenuSelect[i].hidden = true;
				if ( tab == 2 ) {
					if ( GameMain.ClothesMasterData[i + 1] != null ) {
						if ( GameMain.menuD.MenuSelectIcn[2][1] == i ) {
							MenuSelect[i].hidden = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Tab 4 opens the small view and sets MenuLevel[1] on success without touching the grid.
		/// Tabs outside 0 to 4, and tab 3, are ignored. Tabs 0 to 2 are stored in MenuFlg[1] and
		/// refill the grid.
		/// </summary>
		public void Menu_Change( int tab, int flg ) {
			int i, h, w;
			float x, y;
			int tmp = 0;
			string s;

			if ( tab == 4 ) {
				if ( MenuMiniON( tab, 0 ) == 1 ) {
					GameMain.menuD.MenuLevel[1] = 1;
				}
				return;
			}
			if ( tab == 0 || tab == 1 || tab == 2 ) {
				GameMain.menuD.MenuFlg[1] = tab;
			} else {
				return;
			}

			// For the chosen tab, Btn1 is shown and Btn2 hidden; the other tabs get the opposite.
			for ( i = 0; i < 3; i++ ) {
				Btn1[i].hidden = false;
				if ( GameMain.menuD.MenuFlg[1] != i ) {
					Btn1[i].hidden = true;
				}
				Btn2[i].hidden = false;
				if ( GameMain.menuD.MenuFlg[1] == i ) {
					Btn2[i].hidden = true;
				}
			}

			// リスト更新
			for ( h = 0; h < 20; h++ ) {
				for ( w = 0; w < 5; w++ ) {
					// A zero flg recomputes rows from the table and later resets the scroll to 0.
					// A nonzero flg keeps the current scroll position.
					if ( flg == 0 ) {
						y = MeneYtbl[0] + MeneYtbl[1] * h;
					} else {
						y = GameMain.menuD.MenuSy[tmp] + GameMain.menuD.MenuScrollY;
					}

					MenuP[tmp].position.y = y;
					s = "";
					if ( tab == 0 ) {
						// Present entries get a fresh icon sprite for this tab, which chgChild
						// swaps in below. Empty cells keep their old sprite but hide it and its
						// label.
						if ( GameMain.MapMasterData[tmp + 1] != null ) {
							MenuIcn[tmp] = Sprite_Data_Make( "map_icn_" + ToString( string.Format( "{0:D4}", ( tmp + 1 ) ) ), MenuXtbl[w], y, 1.0f, 1.0f, 1.0f );
							s = GameMain.MapMasterData[tmp + 1].Name;
							MenuIcn[tmp].hidden = false;
							MenuText[tmp].hidden = false;
						} else {
							MenuIcn[tmp].hidden = true;
							MenuText[tmp].hidden = true;
						}
					} else if ( tab == 1 ) {
						if ( GameMain.ItemMasterData[tmp + 1] != null ) {
							MenuIcn[tmp] = Sprite_Data_Make( "itm_icn_" + ToString( string.Format( "{0:D4}", ( tmp + 1 ) ) ), MenuXtbl[w], y, 1.0f, 1.0f, 1.0f );
							s = GameMain.ItemMasterData[tmp + 1].Name;
							MenuIcn[tmp].hidden = false;
							MenuText[tmp].hidden = false;
						} else {
							MenuIcn[tmp].hidden = true;
							MenuText[tmp].hidden = true;
						}
					} else if ( tab == 2 ) {
						if ( GameMain.ClothesMasterData[tmp + 1] != null ) {
							MenuIcn[tmp] = Sprite_Data_Make( "clt_icn_" + ToString( string.Format( "{0:D4}", ( tmp + 1 ) ) ), MenuXtbl[w], y, 1.0f, 1.0f, 1.0f );
							s = GameMain.ClothesMasterData[tmp + 1].Name;
							MenuIcn[tmp].hidden = false;
							MenuText[tmp].hidden = false;
						} else {
							MenuIcn[tmp].hidden = true;
							MenuText[tmp].hidden = true;
						}
					}
					chgChild( MenuIcn[tmp], objadd.MenuIcn[tmp] );
					MenuText[tmp].position.y = y + MenuTextY;
					MenuText[tmp].text = s;
					MenuText[tmp].textWidth = 100.0f;
					MenuKey[tmp].position.y = y;
					MenuSelect[tmp].position.y = y;

					tmp++;
				}
			}

			MenuIcnLight( tab );
			MenuKeySet( tab );
			MenuSelectIcnSet( tab );

			
			if ( flg == 0 ) {
				GameMain.menuD.MenuScrollY = 0.0f;
			}
			Menu_ScrollMaxSet( tab );
			Menu_ScrollDrawSet( tab );
			Menu_ScrollBarSet();

			// Stops any inertia scroll left over from the previous list.
			GameMain.menuD.MenuFlg[4] = 0;
			GameMain.menuD.MenuSh[0] = 0.0f;
			GameMain.menuD.MenuSh[1] = 0.0f;
		}

		/// <summary>
		/// Handles a short tap: it is ignored while a tap animation runs, and only when the press
		/// count is under half of Main.set_time_num. Longer presses belong to Menu_LongTap.
		/// </summary>
		public void Menu_Tap() {
			if ( Menu_TapFlg != 0 ) {
				return;
			}

			if ( GameMain.menuD.MenuLevelCnt[0] < Main.set_time_num / 2 ) {
				int num = MenuIcnGet();
				if ( num != -1 ) {
					// Clears any tilt left by the long-press wobble.
					MenuIcn[num].zRotation = 0.0f;

					if ( Menu_TapIcn( GameMain.menuD.MenuFlg[1], num ) == 1 ) {
						MenuIcn[num].zPosition = 20.0f;
						SKSpriteKit.SKAction action;
						// Pop animation: the icon grows to 1.75 in 0.1 seconds, returns in 0.1
						// seconds, then waits 0.2 seconds. Menu_TapEnd fires after 0.4 seconds in
						// all.
						action = SKSpriteKit.SKAction.sequence( new SKSpriteKit.SKAction[]{
							SKSpriteKit.SKAction.scaleTo( 1.0f, 0.0f ), 
							SKSpriteKit.SKAction.scaleTo( 1.75f, 0.1f ), 
							SKSpriteKit.SKAction.scaleTo( 1.0f, 0.1f ),
							SKSpriteKit.SKAction.waitForDuration( 0.2f )
						});
						MenuIcn[num].runAction( action, Menu_TapEnd, num );
						Menu_TapFlg = 1;
						Sound_SE_Play_Start( 1 );
					}
				}
			}
		}

		/// <summary>
		/// Drops the icon back to z 0 and allows the next tap.
		/// </summary>
		public void Menu_TapEnd( int i ) {
			MenuIcn[i].zPosition = 0.0f;
			Menu_TapFlg = 0;
		}

		/// <summary>
		/// Returns 0 for an empty cell. Otherwise it stores the index in MenuFlg[2], and for maps
		/// and items also in MenuSelectIcn[tab][0], opens the small view and refreshes the grid. A
		/// tab outside 0 to 2 skips the checks and still returns 1.
		/// </summary>
		public int Menu_TapIcn( int tab, int icn ) {
			int i;

			i = icn;
			if ( tab == 0 ) {
				if ( GameMain.MapMasterData[i + 1] == null ) {
					return 0;
				}
				GameMain.menuD.MenuFlg[2] = i;
				GameMain.menuD.MenuSelectIcn[0][0] = i;
				MenuMiniONset( tab, i );
			} else if ( tab == 1 ) {
				if ( GameMain.ItemMasterData[i + 1] == null ) {
					return 0;
				}
				GameMain.menuD.MenuFlg[2] = i;
				GameMain.menuD.MenuSelectIcn[1][0] = i;
				MenuMiniONset( tab, i );
			} else if ( tab == 2 ) {
				if ( GameMain.ClothesMasterData[i + 1] == null ) {
					return 0;
				}
				GameMain.menuD.MenuFlg[2] = i;
				MenuMiniONset( tab, i );
			}

			MenuIcnLight( tab );
			MenuKeySet( tab );
			MenuSelectIcnSet( tab );

			return 1;
		}

		/// <summary>
		/// Returns the first cell under the touch while Effct_Flg[0] is 1, but only if its y lies
		/// within 210 of ObjPos[2][1]. If the first touched cell is outside that band, the search
		/// stops and returns -1.
		/// </summary>
		public int MenuIcnGet() {
			for ( int i = 0; i < 100; i++ ) {
				if ( SKSpriteKit.SpriteKit_Touch_Check( MenuP[i] ) == 1 && Effct_Flg[0] == 1 ) {
					if ( ObjPos[2][1] - 210.0f <= MenuP[i].position.y && MenuP[i].position.y <= ObjPos[2][1] + 210.0f ) {
						return i;
					}
					break;
				}
			}

			return -1;
		}

		/// <summary>
		/// Per-tick update: inertia scrolling first, then long-press handling.
		/// </summary>
		public void Menu_Timer() {
			Menu_ScrollDec();
			Menu_LongTap();
		}

		/// <summary>
		/// Scrolls by the speed MenuSh[1] and then keeps 90 percent of it, stopping once its square
		/// falls below 1. For example, a speed of 10 drops below 1 after 22 ticks, since 10 *
		/// 0.9^22 ≈ 0.98.
		/// </summary>
		public void Menu_ScrollDec() {
			if ( GameMain.menuD.MenuFlg[4] == 1 && GameMain.menuD.MenuSh[1] != 0.0f ) {
				MyDebug.Log( "SY = " + GameMain.menuD.MenuSh[1] );
				Menu_Scroll( GameMain.menuD.MenuSh[1] );
				GameMain.menuD.MenuSh[1] = GameMain.menuD.MenuSh[1] * 0.9f;
				if ( GameMain.menuD.MenuSh[1] * GameMain.menuD.MenuSh[1] < 1.0f ) {
					GameMain.menuD.MenuSh[1] = 0.0f;
					GameMain.menuD.MenuFlg[4] = 0;
				}
			}

		}

		public void Menu_LongTap() {
			int num;
			int n;

			// Counts only while the button is held, no menu level is open, and the counter has
			// already been started.
			if ( Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] == 1 && 
				GameMain.menuD.MenuLevel[0] == 0 && GameMain.menuD.MenuLevel[1] == 0 && 
				GameMain.menuD.MenuLevelCnt[0] != 0 ) {

				GameMain.menuD.MenuLevelCnt[0]++;
				num = MenuIcnGet();

				// At half of set_time_num the small view opens. Setting MenuLevel[1] then fails
				// the test above, so counting stops.
				if ( Main.set_time_num / 2 <= GameMain.menuD.MenuLevelCnt[0] ) {
					if ( num != -1 ) {
						MenuIcn[num].zRotation = 0.0f;

						if ( MenuMiniONset( GameMain.menuD.MenuFlg[1], num ) == 1 ) {
							GameMain.menuD.MenuLevel[1] = 1;
							Sound_SE_Play_Start( 1 );
						}
					}
				} else if ( Main.set_time_num / 12 <= GameMain.menuD.MenuLevelCnt[0] ) {
					if ( num != -1 ) {
						// Between a twelfth and a half of set_time_num, the icon tilts -5 or +5
						// degrees, switching every two ticks. For example, a count of 10 gives n =
						// 5, which is odd, so +5 degrees; 12 gives n = 6, so -5 degrees.
						n = GameMain.menuD.MenuLevelCnt[0] / 2;
						MenuIcn[num].zRotation = ( -5.0f + ( ( n % 2 ) * 10.0f ) ) / 180.0f * SKSpriteKit.M_PI;
					}
				}
			}
		}
	}
}
