/*
 * Sets up and drives the battle screen for the tap game. Its fields hold the menu, background,
 * character, weapon, effect, monster, item and text nodes, plus fixed position and colour tables.
 * BgText_Init builds the header labels from PlayerGameData, and Char_Init and Weapon_Init copy the
 * party into battleD, build each slot's sprite and animate it in. In those setup methods a cnt of
 * 0 creates nodes with addChild and stores the returned index in objadd. Any other cnt swaps the
 * node at that stored index with chgChild, so the cnt==0 call must come first. Char_NpcTurn and
 * Char_AutoAttack_Check advance the attack counters and the auto-attack countdown each time they
 * are called, and the countdown is saved with PlayerPrefs.
 */
using UnityEngine;

using System.Collections.Generic;


public partial class GameMain : SKSpriteKit
{
	public partial class Tap_Game : GameMain
	{
		/// <summary>
		/// Half the common screen size; cx is the shared horizontal centre used by ObjPos and
		/// MesPos.
		/// </summary>
		private static float cx = COMMON_WIDTH / 2;
		private static float cy = COMMON_HEIGHT / 2;
		/// <summary>
		/// cy2 halves each cy1 entry (300, 213, 64). In BtnPos, cy1[2]=128 is the step between
		/// buttons, so entry 7 sits at x=2+128+64=194, y=600-64=536.
		/// </summary>
		private static float[] cy1 = new float[]{600, 426, 128};
		private static float[] cy2 = new float[]{cy1[0] / 2, cy1[1] / 2, cy1[2] /2};

		/// <summary>
		/// While nonzero, both Char_NpcTurn and Char_AutoAttack_Check return at once, freezing
		/// attack counters and the auto-attack countdown.
		/// </summary>
		public int	        Char_NpcTurnFlg;            //NPCキャラターン用

		int[]				Char_Attack_Flg = new int[4];
		/// <summary>
		/// Counts Char_AutoAttack_Check calls between PlayerPrefs saves; it is reset only after it
		/// passes 60, so a save happens every 61 active calls.
		/// </summary>
		int					Char_AutoAttack_Check_Cnt;

		public int GodBtnFlg;
		NSTimer			Set_Timer10;
		NSTimer			Set_TimerMenu;
		public int Menu_TapFlg;
		int MenuMiniBuyFlg;
		NSTimer			Set_Timer01;
		NSTimer			Set_Timer02;

		//**********************************
		//	メニュー用
		//**********************************
		List<SKSpriteNode>	MenuP = new List<SKSpriteNode>();
		public List<SKSpriteNode> MenuIcn = new List<SKSpriteNode>();
		List<SKSpriteNode> MenuEtc = new List<SKSpriteNode>();
		List<SKLabelNode>	MenuText = new List<SKLabelNode>();
		List<SKSpriteNode>	MenuKey = new List<SKSpriteNode>();
		List<SKSpriteNode>	MenuSelect = new List<SKSpriteNode>();
		List<SKLabelNode>	MenuSkillText = new List<SKLabelNode>();
		List<SKSpriteNode>	MenuMini = new List<SKSpriteNode>();
		List<SKLabelNode>	MenuMiniText = new List<SKLabelNode>();

		/// <summary>
		/// Five menu columns spaced 115 apart.
		/// </summary>
		float[] MenuXtbl = new float[]{90, 205, 320, 435, 550};
		float[] MeneYtbl = new float[]{690, 128};
		float   MenuTextY = 62;
		/// <summary>
		/// Each tab entry pairs a texture-name prefix with a full name built on that prefix.
		/// </summary>
		string[][]  MenuTabName = new string[][]{new string[]{"skl_icn_", "skl_icn_0001"},new string[]{"chr_icn_", "chr_icn_0001"},new string[]{"wpn_icn_", "wpn_icn_0001"}}; 
		float[] MenuMiniIcnPos = new float[]{485,786,485,918};
		public int MenuMiniTextNum = 15;
		public int MenuMiniTextH = 25;
		public int[]	MenuMiniONsetEndP = new int[2];
		/// <summary>
		/// Seven attribute labels: none, fire, water, wind, earth, light, dark. ColorsWeapon and
		/// ColorsDamage also have seven entries each.
		/// </summary>
		public string[] MenuMiniAtr = new string[]{"無", "火", "水", "風", "土", "光", "闇"};


		//**********************************
		//	その他
		//**********************************
		List<SKSpriteNode>	Bg05 = new List<SKSpriteNode>();
		List<SKSpriteNode>	Effect_Btn = new List<SKSpriteNode>();
		List<SKSpriteNode>	Effect_Eff = new List<SKSpriteNode>();
		List<SKTexture>	clip_tex = new List<SKTexture>();
		List<SKAction>      action_Bg05 = new List<SKAction>();

		List<SKSpriteNode>	Effect_Obj = new List<SKSpriteNode>();
		List<SKLineNode>    Effect_Line = new List<SKLineNode>();
		List<SKLineNode>    Effect_LineB = new List<SKLineNode>();
		List<SKShapeNode> Effect_Fade = new List<SKShapeNode>();


		/// <summary>
		/// Effct_Flg[0] is raised to 1 when the player character (slot 0) finishes its entry
		/// animation.
		/// </summary>
		int[]				Effct_Flg = new int[8];			//エフェクトフラグ
		int[]				Effct_Cnt = new int[8];
		int[]				Effct_Cnt_Set_Num = new int[4];
		int[]				Effct_Cnt_Set_Flg = new int[4];

		int[]				Timer10Cnt = new int[8];			//10分の1のタイマー用カウント
		int[]				TimeS = new int[8];
		float   Effect_time;
		int     Effect_timeSE;

		float[]	 	 	SummonBtnPos = new float[]{62, 240};	//召喚Btントリガー用

		float[][] ObjPos = new float[][]{new float[]{cx,387},new float[]{cx,75},new float[]{cx,829},new float[]{533,194},new float[]{604,27},new float[]{349,37}};

		/// <summary>
		/// Battle-time copies of party data; Char_Init and Weapon_Init overwrite the character and
		/// weapon numbers from PlayerGameData.
		/// </summary>
		public BattleData battleD = new BattleData();
		/// <summary>
		/// Stores the indices returned by addChild so later calls with a nonzero cnt can replace
		/// the same child through chgChild.
		/// </summary>
		ObjAddNumData objadd = new ObjAddNumData();


		//**********************************
		//	背景用
		//**********************************
		List<SKSpriteNode>	Bg = new List<SKSpriteNode>();
		List<SKSpriteNode>	BgPT = new List<SKSpriteNode>();
		SKSpriteNode[]      BgCoin = new SKSpriteNode[20];
		SKSpriteNode[]      GodCoin = new SKSpriteNode[20];

		List<SKSpriteNode>	WindowP = new List<SKSpriteNode>();
		List<SKSpriteNode>	WindowC = new List<SKSpriteNode>();
		List<SKSpriteNode>	WindowPT1 = new List<SKSpriteNode>();

		List<SKSpriteNode>	Btn1 = new List<SKSpriteNode>();
		List<SKSpriteNode>	Btn2 = new List<SKSpriteNode>();

		SKSpriteNode[]	MapP = new SKSpriteNode[2];
		List<SKLabelNode> MapText = new List<SKLabelNode>();
		float MapGaugeX = 32;
		/// <summary>
		/// 174; the auto-attack countdown label sits 35 above this at y=209.
		/// </summary>
		float MapGaugeY = 360 - 186;
		float MapGaugeLen = 200;



		//**********************************
		//	メッセージウィンドウ用
		//**********************************
		SKSpriteNode[]	Mes = new SKSpriteNode[8];

		float[][] MesPos = new float[][]{new float[]{cx,cy2[0]}};

		//**********************************
		//	召喚用
		//**********************************
		SKSpriteNode[]	Summon = new SKSpriteNode[8];

		SKSpriteNode[] SummonEffect = new SKSpriteNode[4];

		int Summon_SetEnd_Cnt;


		//**********************************
		//	キャラ用
		//**********************************
		SKSpriteNode[]	Char = new SKSpriteNode[4];
		/// <summary>
		/// Indexed [slot][row][frame]; Char_Set fills rows of 3, 5 and 4 frames for each slot.
		/// </summary>
		SKTexture [][][]           char_tex = new SKTexture [4][][];

		/// <summary>
		/// x, y per slot, slot 0 being the player; only the first two values are read in this
		/// class.
		/// </summary>
		float[][] CharPos = new float[][]{new float[]{280,385,2},new float[]{180,275,0},new float[]{100,385,3},new float[]{180,510,1}};

		//**********************************
		//	武器用
		//**********************************
		SKSpriteNode[]	Weapon = new SKSpriteNode[4];
		SKTexture [][][]           weapon_tex = new SKTexture [4][][];


		//**********************************
		//	エフェクト用
		//**********************************
		SKSpriteNode[]	Effect = new SKSpriteNode[EFFECT_NUM];
		SKTexture [][]             effect_tex = new SKTexture [4][]; 

		SKLineNode[]	EffectLZ = new SKLineNode[EFFECT_LZ_NUM];
		/// <summary>
		/// LZ line texture names, chosen by index.
		/// </summary>
		string[] effectlz_tex = new string[]{"lzr_0001","lzr_0002","lzr_0003","lzr_0004"};

		SKSpriteNode[]	BattleEffect = new SKSpriteNode[EFFECT_NUM];


		//**********************************
		//	モンスター用
		//**********************************
		SKSpriteNode[]	Monster = new SKSpriteNode[2];
		SKSpriteNode[]	MonsterPT = new SKSpriteNode[8];
		SKSpriteNode[]	MonsterBom = new SKSpriteNode[64];

		SKTexture[]		MonsterPT_tex = new SKTexture[7];
		SKTexture[]		bom_tex = new SKTexture[64];

		float[][] MonsterPos = new float[][]{new float[]{550,385},new float[]{500,540},new float[]{500,577},new float[]{500,598}};


		//**********************************
		//	ボタン用
		//**********************************
		float[][] BtnPos = new float[][]{new float[]{80,1088},new float[]{240,1088},new float[]{400,1088},new float[]{4880,1088},new float[]{560,1088},
			new float[]{cy1[2]*5+80,1088}, new float[]{2+cy1[2]*0+cy2[2],cy1[0]-cy2[2]}, new float[]{2+cy1[2]*1+cy2[2],cy1[0]-cy2[2]}, new float[]{2+cy1[2]*2+cy2[2],cy1[0]-cy2[2]}, new float[]{2+cy1[2]*3+cy2[2],cy1[0]-cy2[2]}, new float[]{2+cy1[2]*4+cy2[2],cy1[0]-cy2[2]}, new float[]{2+cy1[2]*5+cy2[2],cy1[0]-cy2[2]}};

		//**********************************
		//	アイテム用
		//**********************************
		SKSpriteNode[]	Item = new SKSpriteNode[ITEM_OBJ_NUM];
		/// <summary>
		/// Four rows of eight textures each, fixed at construction.
		/// </summary>
		SKTexture[][]			item_tex = new SKTexture[][]{new SKTexture[8],new SKTexture[8],new SKTexture[8],new SKTexture[8]};

		float[]  ItemXtbl = new float[]{25, 177, 335, 493};
		float[]  CoinEftPos = new float[]{262, 26, 525, 735};


		//**********************************
		//	テキスト用
		//**********************************
		List<SKLabelNode>	Text = new List<SKLabelNode>();
		SKLabelNode[]	TextMes = new SKLabelNode[8];
		SKLabelNode[]	TextM = new SKLabelNode[8];
		SKLabelNode[]	TextDamage = new SKLabelNode[TEXT_DAMAGE_NUM];
		SKLabelNode[]	TextAttack = new SKLabelNode[4];
		SKLabelNode[]	TextAttackAuto = new SKLabelNode[4];



		//**********************************
		//	図形用
		//**********************************
		SKShapeNode[]	RectEffect = new SKShapeNode[8];


		//**********************************
		//	色用
		//**********************************
		UIColor[]		Colors = new UIColor[]{new UIColor(1.0f,0,0,0),new UIColor(1.0f,0.5f,0,0),new UIColor(1.0f,1.0f,0,0),new UIColor(0,1.0f,0,0),new UIColor(0,0,1.0f,0),new UIColor(1.0f,0,1.0f,0),new UIColor(0,1.0f,1.0f,0), new UIColor(1.0f,1.0f,1.0f,0)};
		/// <summary>
		/// Index 3 is the pure green entry used for the auto-attack countdown label.
		/// </summary>
		UIColor[]		Colors1 = new UIColor[]{new UIColor(1.0f,0,0,0)};
		UIColor[]		Colors2 = new UIColor[]{new UIColor(1,1,1,0)};
		UIColor[]		Colors3 = new UIColor[]{new UIColor(0,0,0,0)};
		UIColor[]		Colors4 = new UIColor[]{new UIColor(1,1,1,0),new UIColor(1.0f,0.0f,0,0)};

		UIColor[]		ColorsWeapon = new UIColor[]{new UIColor(1,1,1,0), new UIColor(1.0f,0.5f,0,0), new UIColor(0,0.8f,1.0f,0), new UIColor(0.25f,1,0.25f,0), new UIColor(0.8f,0.4f,0f,0),new UIColor(1,1,0,0), new UIColor(1,0,1,0)};
		/// <summary>
		/// Matches ColorsWeapon except entry 0, which is grey here instead of white.
		/// </summary>
		UIColor[]		ColorsDamage = new UIColor[]{new UIColor(0.5f,0.5f,0.5f,0), new UIColor(1.0f,0.5f,0,0), new UIColor(0,0.8f,1.0f,0), new UIColor(0.25f,1,0.25f,0), new UIColor(0.8f,0.4f,0f,0),new UIColor(1,1,0,0), new UIColor(1,0,1,0)};


		//**********************************
		//	BgTextInit
		//**********************************
		public void BgText_Init()
		{
			#region BgText
			{
				// Labels are read back by position, so Text must start empty: 0 map and floor, 1
				// gold, 2 LV, 3 STR, 4 DEX, 5 LUK, 6–9 jewel counts.
				string ptext;
				float x, y;
				int flg;

				float fsize = 20;
				ptext = gameD.MapName + " ";
				// StageCnt[0] is zero-based, so 0 shows as "D1F".
				ptext = ptext + "D" + (gameD.StageCnt[0]+1).ToString() + "F";
				x = 14;
				y = 28;
				Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Left"));
				flg=addChild(Text[0]);
				Text[0].textWidth = 214;
				// The map/floor label is created hidden; every other header label is left visible.
				Text[0].hidden=true;

				gameD.GOLD = PlayerGameData.GOLD;
				// "#,0" groups thousands, so 1234567 becomes "1,234,567G" (the separator follows
				// the current culture).
				ptext = string.Format("{0:#,0}",gameD.GOLD) + "G";
				x = 550;
				y = 28;
				Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Right"));
				Text[1].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
				Text[1].textWidth = 272;
				addChild(Text[1]);

				gameD.LV = PlayerGameData.LV;
				ptext = gameD.LV.ToString();
				x = 148;
				y = 79;
				Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Right"));
				Text[2].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
				addChild(Text[2]);


				gameD.STR = PlayerGameData.STR;
				ptext = gameD.STR.ToString();
				x = 310;
				y = 79;
				Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Right"));
				Text[3].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
				addChild(Text[3]);

				gameD.DEX = PlayerGameData.DEX;
				// Casting to int drops any fraction, so 12.7 shows as "12%".
				flg = (int)(gameD.DEX*1.0f);
				ptext = flg.ToString();
				ptext = ptext + "%";
				x = 467;
				y = 79;
				Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Right"));
				Text[4].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
				addChild(Text[4]);

				gameD.LUK = PlayerGameData.LUK;
				flg = (int)(gameD.LUK*1.0f);
				ptext = flg.ToString();
				ptext = ptext + "%";
				x = 620;
				y = 79;
				Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Right"));
				Text[5].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
				addChild(Text[5]);

				gameD.GameItemCnt[0] = PlayerGameData.Jewel1;
				gameD.GameItemCnt[1] = PlayerGameData.Jewel2;
				gameD.GameItemCnt[2] = PlayerGameData.Jewel3;
				gameD.GameItemCnt[3] = PlayerGameData.Jewel4;

				// Same x columns as LV, STR, DEX and LUK, so the four jewel counts line up beneath
				// them at y=119.
				float[] itemx = new float[]{148,310,467,620};
				for(int i=0;i<4;i++)
				{
					ptext = gameD.GameItemCnt[i].ToString();
					x = itemx[i];
					y = 119;
					Text.Add(Message_Set(ptext, x, y,new UIColor.whiteColor(),fsize,"Verdana","Right"));
					Text[6+i].horizontalAlignmentMode = "SKLabelHorizontalAlignmentRight";
					addChild(Text[6+i]);
				}
			}
			#endregion

		}

		//**********************************
		//	キャラ用
		//**********************************
		//--------------------------------------------
		//	キャラ初期化処理
		//--------------------------------------------
		public void Char_Init(int cnt)
		{
			// Must be copied before the Set calls, which read battleD.CharNum to decide whether a
			// slot is occupied.
			battleD.CharNum[0] = PlayerGameData.CharNum[0];
			battleD.CharNum[1] = PlayerGameData.CharNum[1];
			battleD.CharNum[2] = PlayerGameData.CharNum[2];
			battleD.CharNum[3] = PlayerGameData.CharNum[3];

			// Slot 0 is always the player; slots 1–3 are built as NPCs and may be empty.
			Char_PcSet(0,cnt, 0);
			Char_NpcSet(1,cnt, 0);
			Char_NpcSet(2,cnt, 0);
			Char_NpcSet(3,cnt, 0);

			// These calls read Char[num].size, so the sprites must already exist from the Set
			// calls above.
			Char_AttackNumSet(0,cnt);
			Char_AttackNumSet(1,cnt);
			Char_AttackNumSet(2,cnt);
			Char_AttackNumSet(3,cnt);
			// Only slot 0 gets an auto-attack label; TextAttackAuto[1..3] are never created here.
			Char_AttackAutoNumSet(0,cnt);
		}
		public void Char_AttackNumSet(int num,int cnt)
		{
			int		font;
			string		ptext;
			float x, y;
			float h = Char[num].size.height;

			font = 20;
			ptext = string.Format("{0}",gameD.CharAttackCnt[num]);
			x = CharPos[num][0];
			// Places the count below the sprite, for example at 385-50-15=320 for a slot-0 sprite
			// 100 high.
			y = CharPos[num][1] - h/2-15;

			// First call creates the label hidden; later calls update the text and show it only
			// while the count is nonzero.
			if(cnt==0)
			{
				TextAttack[num] = Message_Set(ptext, x, y,new UIColor.whiteColor(),font,"nicomoji","Center");
				addChild(TextAttack[num]);
				TextAttack[num].zPosition = 8;
				TextAttack[num].hidden=true;
			}
			else
			{
				TextAttack[num].text = ptext;
				if(gameD.CharAttackCnt[num]==0)
				{
					TextAttack[num].hidden=true;
				}
				else
				{
					TextAttack[num].hidden=false;
				}
			}

		}
		public void Char_AttackAutoNumSet(int num,int cnt)
		{
			int		font;
			string		ptext;
			float x, y;
			float w = Char[num].size.width;

			font = 65-40;
			// Remaining auto-attack time shown in units of 60 with the fraction dropped, so 125
			// shows as 2.
			ptext = string.Format("{0}",(int)(PlayerGameData.AutoAttackInfo[1]/60));
			x = 335;
			y = MapGaugeY + 35;

			if(cnt==0)
			{
				TextAttackAuto[num] = Message_Set(ptext, x, y,Colors[3],font,"nicomoji","Center");
				addChild(TextAttackAuto[num]);
				TextAttackAuto[num].zPosition = 8;
				TextAttackAuto[num].hidden=true;
			}
			else
			{
				TextAttackAuto[num].text = ptext;
				// Visibility follows the active flag AutoAttackInfo[0], not the remaining time.
				if(PlayerGameData.AutoAttackInfo[0]==0)
				{
					TextAttackAuto[num].hidden=true;
				}
				else
				{
					TextAttackAuto[num].hidden=false;
				}
			}


		}
		//--------------------------------------------
		//	キャラ初期化処理
		//--------------------------------------------
		public void Char_PcSet(int num,int cnt,int flg)
		{
			// Always builds slot 0 with the slide-in entry (flg 0), using Char_Set.
			Char_Set(0, battleD.CharNum[0],0, Char_SetEnd1);
			if(cnt==0)
			{
				objadd.Char[0] = addChild(Char[0]);
			}
			else
			{
				chgChild(Char[0],objadd.Char[0]);
			}
			// The player's attack threshold is a fixed 7, and both counters start at 0.
			battleD.CharAttack[0] = 7;
			battleD.CharCnt[0] = 0;
			battleD.CharCntF[0] = 0;
		}
		public void Char_NpcSet(int num,int cnt,int flg)
		{

			// Completion callbacks indexed by slot number.
			System.Action[] sa = new System.Action[]{Char_SetEnd1,Char_SetEnd2,Char_SetEnd3,Char_SetEnd4};

			// A character number of 0 marks an empty slot.
			if(battleD.CharNum[num] != 0)
			{
				Char_Set(num, battleD.CharNum[num],flg, sa[num]);
				if(cnt==0)
				{
					objadd.Char[num] = addChild(Char[num]);
				}
				else
				{
					chgChild(Char[num],objadd.Char[num]);
				}


				int index;
				float f;

				index = PlayerGameData.CharNum[num];
				// Attack wait comes from the NPC master table entry for this character number.
				battleD.CharAttack[num] = NpcMasterData[index].AttackWait;
				f = battleD.CharAttack[num];
				// Counters start negative, offset by random(f*0.2f) (argument 10 for a wait of
				// 50), so spirits in different slots do not all attack on the same tick.
				battleD.CharCnt[num] = 0-(int)random(f*0.2f);
				battleD.CharCntF[num] = 0-random(f*0.2f);


			}
			else
			{
				// Empty slot on first setup: a hidden placeholder sprite made from
				// char_tex[0][0][0], which exists only because Char_PcSet runs first. On later
				// calls an empty slot keeps its existing node.
				if(cnt==0)
				{

					Char[num] = SKSpriteNode.init(char_tex[0][0][0]);
					float x, y;
					x = CharPos[num][0] - 400;
					y = CharPos[num][1];
					Char[num].position=new CGPoint(x,y);
					Char[num].hidden = true;
					objadd.Char[num] = addChild(Char[num]);


				}
			}

		}
		public void Char_Set(int num,int pic,int flg, System.Action CallBack)
		{
			SKAction action;
			// Textures for the slot are rebuilt on every call, replacing any earlier set.
			char_tex[num] = new SKTexture[3][];

			char_tex[num][0] = new SKTexture[3];
			char_tex[num][1] = new SKTexture[5];
			char_tex[num][2] = new SKTexture[4];

			for(int i = 0;i<3;i++)
			{
				// Frame i of row 0 from the sheet named by the zero-padded number, so pic 12 gives
				// "chr_0012".
				char_tex[num][0][i] = Texture_Make_TexSize(i, 0, "chr_" + ToString(string.Format("{0:D4}",pic)), 5, 5);
			}
			for(int i = 0;i<5;i++)
			{
				char_tex[num][1][i] = Texture_Make_TexSize(i, 1, "chr_" + ToString(string.Format("{0:D4}",pic)), 5, 5);
			}
			for(int i = 0;i<4;i++)
			{
				char_tex[num][2][i] = Texture_Make_TexSize(i, 2, "chr_" + ToString(string.Format("{0:D4}",pic)), 5, 5);
			}



			// A new sprite replaces the slot's reference; it starts 400 to the left of its slot
			// position.
			Char[num]=SKSpriteNode.init(char_tex[num][0][0]);
			float x, y;
			x=CharPos[num][0]-400;
			y=CharPos[num][1];
			Char[num].position=new CGPoint(x,y);
			Char[num].xScale=1.0f;
			Char[num].yScale=1.0f;
			Char[num].alpha=1.0f;
			Char[num].hidden = false;
			// flg 0 slides the sprite right by 400 over 0.5 s. Any other flg places it at its
			// slot, pops its scale from 30 down to 1 over 0.25 s while rotating to π/12 (60/720·π,
			// 15°), then snaps the rotation back to 0 and plays sound effect 5.
			if(flg == 0)
			{
        SKAction a1, a2;
        a1 = SKAction.fadeAlphaTo(1.0f,0.25f);
        a2 = SKAction.moveTo(new CGPoint(x+400,y),0.5f);
				action = SKAction.group(new SKAction[]{a1, a2});
			}
			else
			{
				Char[num].position.x = CharPos[num][0];
        SKAction a1, a2, a3;
        a1 = SKAction.scaleTo(1.0f,0.25f);
        a2 = SKAction.rotateToXYZ(0*M_PI,0*M_PI,1.0f*60f/720*M_PI,0.25f);
				SKAction grp1 = SKAction.group(new SKAction[]{a1, a2});
				a1 = SKAction.scaleTo(30f,0.0f);
				a2 = grp1;
				a3 = SKAction.rotateToAngle(0, 0, false);
				action = SKAction.sequence(new SKAction[]{a1, a2, a3});
				Sound_SE_Play_Start(5); 
			}

			// Char_SetEnd receives num when the action ends. CharFlg is 1 while the entry runs and
			// becomes 2 there.
			Char[num].runAction(action,Char_SetEnd,num); 
			Char[num].ActionGuard=1;//アクションが終わりまでキャラクターのアクションを禁止
			battleD.CharFlg[num] = 1; 
		}

		//--------------------------------------------
		//	キャラクターセット終了
		//--------------------------------------------
		public void Char_SetEnd(int num)
		{
			// Marks the entry finished, which is the same state the per-slot Char_SetEnd1–4
			// callbacks set.
			battleD.CharFlg[num] = 2;
			if(num == 0)Effct_Flg[0] = 1;

			// The same visibility rule as Char_AttackNumSet: the count label is shown only when
			// the count is nonzero.
			if(gameD.CharAttackCnt[num]==0)
			{
				TextAttack[num].hidden=true;
			}
			else
			{
				TextAttack[num].hidden=false;
			}
		}
		public void Char_SetEnd1()
		{
			battleD.CharFlg[0] = 2;
			Effct_Flg[0] = 1;
		}
		public void Char_SetEnd2()
		{
			battleD.CharFlg[1] = 2;
		}
		public void Char_SetEnd3()
		{
			battleD.CharFlg[2] = 2;
		}
		public void Char_SetEnd4()
		{
			battleD.CharFlg[3] = 2; 
		}

		//**********************************
		//	武器用
		//**********************************
		//--------------------------------------------
		//	武器初期化処理
		//--------------------------------------------
		public void Weapon_Init(int cnt)
		{
			// Copied before the Set calls, which read battleD.CharWeapon and battleD.CharNum.
			battleD.CharWeapon[0] = PlayerGameData.CharWeapon[0];
			battleD.CharWeapon[1] = PlayerGameData.CharWeapon[1];
			battleD.CharWeapon[2] = PlayerGameData.CharWeapon[2];
			battleD.CharWeapon[3] = PlayerGameData.CharWeapon[3];

			Weapon_PcSet(0,cnt, 0);
			Weapon_NpcSet(1,cnt, 0);
			Weapon_NpcSet(2,cnt, 0);
			Weapon_NpcSet(3,cnt, 0);
		}
		public void Weapon_PcSet(int num,int cnt,int flg)
		{
			// Sheet name from the zero-padded weapon number, for example "wpn_0003".
			string pic = "wpn_" + ToString(string.Format("{0:D4}",battleD.CharWeapon[num]));
			weapon_tex[num] = new SKTexture[3][];

			weapon_tex[num][0] = new SKTexture[3];
			weapon_tex[num][1] = new SKTexture[5];
			weapon_tex[num][2] = new SKTexture[4];

			// Same 3/5/4-frame row layout as the character textures.
			for(int j = 0;j<3;j++)
			{
				for(int i = 0;i<weapon_tex[num][j].Length;i++)
				{
					weapon_tex[num][j][i] = Texture_Make_TexSize(i, j, pic, 5, 5);
				}
			}

			Weapon[num]=SKSpriteNode.init(weapon_tex[num][0][0]);
			float x, y;
			x=CharPos[num][0];
			y=CharPos[num][1];
			SKAction action;
			// Same two entry styles as Char_Set, but without the fade, completion callback or
			// sound.
			if(flg == 0)
			{
				Weapon[num].position=new CGPoint(x-400,y);
				action = SKAction.moveTo(new CGPoint(x,y),0.5f);
			}
			else
			{
				Weapon[num].position=new CGPoint(x,y);
				SKAction grp1 = SKAction.group(new SKAction[]{SKAction.scaleTo(1.0f,0.25f), SKAction.rotateToXYZ(0*M_PI,0*M_PI,1.0f*60f/720*M_PI,0.25f)});
				action = SKAction.sequence(new SKAction[]{SKAction.scaleTo(30f,0.0f), grp1, SKAction.rotateToAngle(0, 0, false)});
			}
			Weapon[num].runAction(action);
			Weapon[num].ActionGuard=1;//アクションが終わりまで武器のアクションを禁止

			// A cnt of 0 adds the node and records its index; otherwise it replaces the node at
			// the recorded index.
			if(cnt==0)
			{
				objadd.Weapon[num] = addChild(Weapon[num]);
			}
			else
			{
				chgChild(Weapon[num],objadd.Weapon[num]);
			}

			// Sets up the slot's attack effect from the weapon master entry's EffectID.
			Effect_Set(num, WeaponMasterData[battleD.CharWeapon[num]].EffectID);
		}
		public void Weapon_NpcSet(int num,int cnt,int flg)
		{
			// Occupied NPC slots go through the full player weapon setup.
			if(battleD.CharNum[num] != 0)
			{
				Weapon_PcSet(num,cnt,flg);
			}
			else if(cnt==0)
			{
				// Hidden placeholder for an empty slot, built from weapon_tex[0], so Weapon_PcSet
				// for slot 0 must have run.
				Weapon[num] = SKSpriteNode.init(weapon_tex[0][0][0]);
				Weapon[num].position=new CGPoint(CharPos[num][0] - 400,CharPos[num][1]);
				Weapon[num].hidden = true;
				objadd.Weapon[num] = addChild(Weapon[num]);
			}
		}

		//--------------------------------------------
		//	精霊のターン
		//--------------------------------------------
		public void Char_NpcTurn()
		{
			if(Char_NpcTurnFlg!=0)return;
			int i;
			int j=1;
			float f;
			// The player (slot 0) attacks on its own timer only while auto attack is active;
			// otherwise the loop starts at slot 1.
			if(PlayerGameData.AutoAttackInfo[0]!=0)j=0;
			for(i=j;i<4;i++)
			{
				if(i==0 || battleD.CharNum[i]!=0)
				{
					// Fires only when the counter is strictly above the wait. For example, with a
					// wait of 7 and a step of 2, the counter reaches 8 on the fourth call and the
					// attack happens on the fifth.
					if(battleD.CharAttack[i]<battleD.CharCnt[i])
					{
						Char_Attack(i);
						f = battleD.CharAttack[i];
						if(i==0)
						{
							//pcは次回値決め
							battleD.CharCnt[i] = 0;
							battleD.CharCntF[i] = 0;
						}
						else
						{
							//精霊は次回値ブレあり
							battleD.CharCnt[i] = 0-(int)random(f*0.2f);
							battleD.CharCntF[i] = 0-random(f*0.2f);
						}
					}
					// The step is 60/Main.set_time_num, raised to at least 1; when set_time_num is
					// 30 the step is 2.
					f = 60/Main.set_time_num;
					if(f<1)f = 1;
					battleD.CharCntF[i] += f;
					// The float accumulator keeps fractional progress; CharCnt is its truncated
					// copy used in the comparison above.
					battleD.CharCnt[i] = (int)battleD.CharCntF[i];
				}
			}
		}

		//--------------------------------------------
		//	キャラクター自動攻撃チェック
		//--------------------------------------------
		public void Char_AutoAttack_Check()
		{
			float f;
			int num;
			// Either flag pauses the countdown without touching the stored time.
			if(battleD.AttackOffFlg!=0)return;
			if(Char_NpcTurnFlg!=0)return;
			if(PlayerGameData.AutoAttackInfo[0]>0)
			{
				if(TextAttackAuto[0].hidden)TextAttackAuto[0].hidden=false;
				// Shows the remaining time in units of 60 before this call's decrement, so 125
				// shows as 2.
				num = (int)(PlayerGameData.AutoAttackInfo[1]/60);
				TextAttackAuto[0].text = num.ToString();

				// Same per-call step as Char_NpcTurn, at least 1.
				f = 60/Main.set_time_num;
				if(f<1)f = 1;
				PlayerGameData.AutoAttackInfo[1] -= f;

				Char_AutoAttack_Check_Cnt++;
				if(Char_AutoAttack_Check_Cnt>60)
				{
					PlayerPrefs.SetFloat("PlayerDataAutoAttackInfo", PlayerGameData.AutoAttackInfo[0]);
					PlayerPrefs.SetFloat("PlayerDataAutoAttackInfo_1", PlayerGameData.AutoAttackInfo[1]);
					Char_AutoAttack_Check_Cnt = 0;
				}

				// On expiry the feature is switched off, the label reads 0, and both values are
				// saved at once rather than waiting for the periodic save.
				if(PlayerGameData.AutoAttackInfo[1]<0)
				{
					PlayerGameData.AutoAttackInfo[0]=0;
					num = 0;
					TextAttackAuto[0].text = num.ToString();
					TextAttackAuto[0].runAction(SKAction.hiddenOffForDuration(0)) ;
					PlayerPrefs.SetFloat("PlayerDataAutoAttackInfo", PlayerGameData.AutoAttackInfo[0]);
					PlayerPrefs.SetFloat("PlayerDataAutoAttackInfo_1", PlayerGameData.AutoAttackInfo[1]);

				}


			}
		}
	}
}
