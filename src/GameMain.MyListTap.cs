/*
 * Sizes and culls the 100-slot, five-per-row list menu, and runs each battle monster from wave
 * setup to death. Monster_Init fills battleD's per-wave slots from the stage table. Monster_Set
 * then either shows the stage-clear banner, shows the "next" banner once every slot is beaten, or
 * brings in the monster at index MonsterCnt[0]. Its labels and HP gauge stay hidden until
 * Monster_SetEnd reveals them and sets MonsterFlg[0] to 2. Monster_Damage acts only while that
 * flag is 2, and Monster_Damage_End clears DamageFlg[0] after each recoil.
 */
using UnityEngine;



using UnityEngine.Purchasing;
using UnityEngine.Advertisements;



public partial class GameMain : SKSpriteKit
{
	public partial class Tap_Game : GameMain
	{
		/// <summary>
		/// Counts the entries of the chosen tab whose Flag is not -1, reading master data from
		/// index 1 up to 100. Tabs 3 and 4 count nothing, so their scroll range is 0.
		/// </summary>
		public void Menu_ScrollMaxSet(int tab){
			int i;
			int MaxNum = 0;
			for(i=0;i<100;i++){
				switch(tab){
					case 0:if((SkillMasterData[i+1]!=null)&&(SkillMasterData[i+1].Flag!=-1))	MaxNum++; break;
					case 1:if((NpcMasterData[i+1]!=null)&&(NpcMasterData[i+1].Flag!=-1))		MaxNum++; break;
					case 2:if((WeaponMasterData[i+1]!=null)&&(WeaponMasterData[i+1].Flag!=-1))	MaxNum++; break;
					case 3:break;
					case 4:break;
				}
			}
			
			int y1,y2;
			
			// Rows are five slots each: y1 counts full rows and y2 adds one row for any remainder.
			// For 23 entries, y1=4 and y2=(3+4)/5=1, giving 5 rows and 128*5-406+12=246.
			y1 = MaxNum / 5;
			y2 = (MaxNum % 5 + (5-1)) / 5;
			menuD.MenuScrollYMax = 128 * (y1+y2) - 406 + 6 + 6;//最大幅-1枠+枠の半分
			// Short lists give a negative range, which is clamped to 0. For example, 12 entries
			// give 3 rows and 128*3-394=-10, which becomes 0.
			if(menuD.MenuScrollYMax < 0)	menuD.MenuScrollYMax = 0;
			
		}
		
		/// <summary>
		/// MenuKeySet and MenuIcnHidden run first, so every slot starts from their state before
		/// this loop decides which of the 100 slots are visible.
		/// </summary>
		public void Menu_ScrollDrawSet(int tab){
			MenuKeySet(tab);
			MenuIcnHidden(tab);

			int i;
			for(i=0;i<100;i++){
				int boo = 0;
				switch(tab){
					case 0:if((SkillMasterData[i+1]!=null))		boo = 1; break;
					case 1:if((NpcMasterData[i+1]!=null))		boo = 1; break;
					// A weapon entry counts as shown only when it exists and its Hidden value is
					// nonzero.
					case 2:if((WeaponMasterData[i+1]!=null))	boo = 1;
						if((WeaponMasterData[i+1]!=null)&&(WeaponMasterData[i+1].Hidden == 0))	boo = 0;
						break;
					case 3:break;
					case 4:break;
				}
				
				// Culls against a window 310 units above and below ObjPos[2][1]. A frame in range
				// is always shown, but its icon and text appear only for a listed entry. A frame
				// out of range hides all four of its nodes, including the key.
				if(((ObjPos[2][1] - 310) <= MenuP[i].position.y)&&(MenuP[i].position.y <= (ObjPos[2][1] + 310))){
					MenuP[i].hidden = false;
					if(boo == 1){
						MenuIcn[i].hidden = false;
						MenuText[i].hidden = false;
					}
				}
				else{
					MenuP[i].hidden = true;
					MenuIcn[i].hidden = true;
					MenuText[i].hidden = true;
					MenuKey[i].hidden = true;
				}
			}
		}

		/// <summary>
		/// Requires battleD.MonsterNum[0] (monsters per wave) to be nonzero, because it divides the
		/// stage's MonsterNum by it to get the wave count in StageCnt[1].
		/// </summary>
		public void Monster_Init(){
			int i ,j,k,t,m;
			int cnt = gameD.StageCnt[0] + 1;
			
			gameD.StageCnt[1] = StageMasterData[gameD.StageNum].MonsterNum / (battleD.MonsterNum[0]);
			
			// Progress through the stage, from 0 to 1, slides the pick window along MonsterTbl.
			// With a table length of 20, 5 per wave, a stage MonsterNum of 50 and cnt 3:
			// StageCnt[1]=10, rper=0.3, rnum=15*0.3=4.5, and j=5+4=9.
			float rper = (float)cnt/gameD.StageCnt[1];
			float rnum = StageMasterData[gameD.StageNum].MonsterTbl.Length - battleD.MonsterNum[0];
						rnum *= rper;
			
			j = battleD.MonsterNum[0] + (int)rnum;
			
			// Clamps j to the last table index so a late wave cannot read past MonsterTbl.
			if(StageMasterData[gameD.StageNum].MonsterTbl.Length <= j)j=StageMasterData[gameD.StageNum].MonsterTbl.Length-1;
			
			MyDebug.Log("j="+j+": MonsterTbl.len="+ StageMasterData[gameD.StageNum].MonsterTbl.Length);
			MyDebug.Log("cnt="+cnt+": MonsterNum="+ (battleD.MonsterNum[0]));
			MyDebug.Log("Stagecnt1="+gameD.StageCnt[1] +": StageMonsterNum="+ StageMasterData[gameD.StageNum].MonsterNum);
			
			for(i=0;i<battleD.MonsterNum[0];i++){

				// k is taken from randomRange(j-5, j), so later waves draw from further along the
				// table.
				k = (int)SKSpriteKit.randomRange(j-5,j);
				// On the final wave (cnt has reached StageCnt[1]), the last slot gets the stage
				// boss instead of a table pick.
				if((gameD.StageCnt[1] <= cnt)&&(battleD.MonsterNum[0]-1 <= i)){
					t = StageMasterData[gameD.StageNum].MonsterBoss;//ボスのみ更新
				}else{
					t = StageMasterData[gameD.StageNum].MonsterTbl[k];
				}
				
				// Finds the master record by linear ID search. If no ID matches, slot i keeps
				// whatever battleD already held for it.
				for(m=0;m<MONSTER_MAX;m++){
					if(t == MonsterMasterData[m].ID){
						battleD.MonsterID[i]     = MonsterMasterData[m].ID;
						battleD.MonsterHPTbl[i]  = MonsterMasterData[m].Hp;
						battleD.MonsterName[i]   = MonsterMasterData[m].Name;
						battleD.MonsterAtr[i]    = MonsterMasterData[m].Atr;
						battleD.MonsterWkAtr[i]  = MonsterMasterData[m].WkAtr;
						battleD.MonsterTblNum[i] = m;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Only the first monster (MonsterCnt[0] == 0) creates the monster, label and gauge nodes
		/// with addChild. Later calls swap textures in with chgChild or update the existing nodes.
		/// </summary>
		public void Monster_Set(){
			int i,t,k;
			int fsize = 20;
			string str;
			float x,y;
			
			//全滅
			if(battleD.StageClear[0] != 0){
				RectEffect[1].runAction(SKAction.sequence(new SKAction[]{
					SKAction.fadeAlphaTo(0.0f, 0.25f)
				}));
				
				RectEffect[2].color = Colors3[0];
				RectEffect[2].runAction(SKAction.sequence(new SKAction[]{
					SKAction.fadeAlphaTo(0.0f, 0f),
					SKAction.fadeAlphaTo(0.5f, 1f)
				}));
				RectEffect[2].hidden = false;
				
				
				// Mes[0] is added the first time (addNum == -1) and swapped into its stored slot
				// afterwards. Mes[1] is a light-blended copy that is added on every clear.
				Mes[0] = Sprite_Data_Make("clearfont",cx,ObjPos[0][1],0.02f,0.05f,0f);
				
				if(Mes[0].addNum == -1)objadd.Mes[0] = addChild(Mes[0]);
				else	chgChild(Mes[0],objadd.Mes[0]);
				
				Mes[1] = Sprite_Data_Make("clearfont",cx,ObjPos[0][1],1f,1f,0f);
				Mes[1].globalCompositeOperation = "light";
				addChild(Mes[1]);
				
				SKAction act = SKAction.sequence(new SKAction[]{
					SKAction.fadeAlphaTo(1f, 0f),
					SKAction.scaleXTo(1f, 2f),
					SKAction.scaleYTo(1f, 1f),
				});
				
				Mes[0].runAction(act);
					
				SKAction act1 = SKAction.group(new SKAction[]{
					SKAction.fadeAlphaTo(1.0f, 0.2f),
					SKAction.scaleTo(1.1f, 0.2f),
				});
				
				SKAction act2 = SKAction.group(new SKAction[]{
					SKAction.fadeAlphaTo(0.0f, 0.2f),
					SKAction.scaleTo(1.0f, 0.2f),
				});
				
				SKAction act3 = SKAction.sequence(new SKAction[]{
					SKAction.waitForDuration(3.2f),
					SKAction.scaleTo(1.0f, 0f),
					act1,
					act2,
				});
				
				// Mes[1] waits 3.2 s, then pulses up and fades. Next_End runs when that sequence
				// finishes.
				Mes[1].runAction(act3,Next_End);
				
				Char_Jump_Rep(300);
				// AttackOffFlg is set here and in the next-wave branch.
				battleD.AttackOffFlg = 1;
				Sound_Play_Stop_Soon();
				Sound_SE_Play_Start(30);
				
				
			}
			//次へ進む
			else if(battleD.MonsterNum[0] <= battleD.MonsterCnt[0]){
				// The banner starts off-screen at x=1280, slides to cx, holds for 1 s, then slides
				// out to -640 while fading. Next_End fires after about 2 s.
				Mes[0] = Sprite_Data_Make("next",1280,ObjPos[0][1],1f,1f,0f);
				
				if(Mes[0].addNum == -1)objadd.Mes[0] = addChild(Mes[0]);
				else	chgChild(Mes[0],objadd.Mes[0]);
				
				SKAction act = SKAction.group(new SKAction[]{
					SKAction.fadeAlphaTo(1.0f, 0.5f),
					SKAction.moveTo(new CGPoint(cx,ObjPos[0][1]),0.5f),
				});
				
				SKAction act2 = SKAction.group(new SKAction[]{
					SKAction.moveTo(new CGPoint(-640,ObjPos[0][1]),0.5f),
					SKAction.fadeAlphaTo(0.0f, 0.5f),
				});
				
				SKAction act3 = SKAction.sequence(new SKAction[]{
					act,
					SKAction.waitForDuration(1f),
					act2,
				});
				
				Mes[0].runAction(act3,Next_End);
				
				Char_NextMove();
				
				battleD.AttackOffFlg = 1;
				
				Sound_SE_Play_Start(20);
				
			}
			else{
				i = battleD.MonsterCnt[0];
				
				t = battleD.MonsterID[i];
				k = battleD.MonsterAtr[i];
				
				x = MonsterPos[0][0] + 300;
				y = MonsterPos[0][1] - 300;
				
				// The texture name is the monster ID zero-padded to four digits, so ID 12 gives
				// "mns_0012".
				Monster[0] = Sprite_Data_Make("mns_"+ToString(string.Format("{0:D4}",t)), x,y,1f,1f,0f);
				Monster[1] = Sprite_Data_Make("mns_"+ToString(string.Format("{0:D4}",t)), x,y,1f,1f,0f);
					
				if(battleD.MonsterCnt[0] == 0){
					objadd.Monster[0] = addChild(Monster[0]);
					// Monster[1] is a light-blended duplicate kept hidden. Monster_Damage shows
					// and fades it when the monster dies.
					Monster[1].globalCompositeOperation = "light";
					objadd.Monster[1] = addChild(Monster[1]);
				}
				else{
					chgChild(Monster[0],objadd.Monster[0]);
					chgChild(Monster[1],objadd.Monster[1]);
				}
				
				Monster[1].hidden = true;
				
				SKAction act = SKAction.group(new SKAction[]{
					SKAction.playSoundFileNamed("SE_0020", 20, true),
					SKAction.fadeAlphaTo(1.0f, 0.25f),
					SKAction.moveToBJ2(new CGPoint(MonsterPos[0][0],MonsterPos[0][1]),new CGPoint(MonsterPos[0][0],MonsterPos[0][1]-200),0.4f)
				});

				// Only Monster[0] carries the completion callback, so Monster_SetEnd runs once per
				// entrance.
				Monster[0].runAction(act,Monster_SetEnd);
				Monster[1].runAction(act);
				
				battleD.MonsterSize[0]	= Monster[0].texture.image.width;
				battleD.MonsterSize[1]	= Monster[0].texture.image.height;
				
				// MonsterHP[0] is the running value that hits reduce, and MonsterHP[1] keeps the
				// maximum for the gauge ratio.
				battleD.MonsterHP[0]	= battleD.MonsterHPTbl[i];//今回一時的にHP 合計値を逐次更新
				battleD.MonsterHP[1]	= battleD.MonsterHPTbl[i];//最初のHP マックス値
				battleD.MonsterFlg[0]	= 1;
				
				i = battleD.MonsterCnt[0];
				
				//モンスター名前
				str  = battleD.MonsterName[i];
				
				k = battleD.MonsterAtr[i];
				
				if(battleD.MonsterCnt[0] == 0){
					x 		= MonsterPos[1][0];
					y		= MonsterPos[1][1];
					TextM[0] = Message_Set(str,x,y,new UIColor.whiteColor(),fsize,"Verdana","Center");
					addChild(TextM[0]);
				}else{
					TextM[0].text = str;
				}
				TextM[0].zPosition = 2000;
				TextM[0].hidden = true;
				
				if(battleD.MonsterCnt[0] == 0){
					x 			= MonsterPos[2][0];
					y			= MonsterPos[2][1];
					MonsterPT[0] = Sprite_Data_Make("hp_0001", x			,y,1,1,1);
					addChild(MonsterPT[0]);
					
					MonsterPT[1] = Sprite_Data_Make("hp_0002", x - 75	,y,1,1,1);
					// Anchoring the gauge fill at its left edge makes an xScale below 1 shrink it
					// toward the left.
					MonsterPT[1].anchorPoint = new CGPoint(0,0.5f);
					addChild(MonsterPT[1]);
					
					//ATR TEXTURE
					for(i=0;i<7;i++){
						MonsterPT_tex[i] = Texture_Make_TexSize(i,0,"atr_0001",7,1);
					}
					
					MonsterPT[2] = SKSpriteNode.init(MonsterPT_tex[k]);
					MonsterPT[2].position = new CGPoint(x - 77 - 20 - 5,y);
					MonsterPT[2].xScale = 1;
					MonsterPT[2].yScale = 1;
					MonsterPT[2].alpha  = 1;
					addChild(MonsterPT[2]);
					
					MonsterPT[3] = Sprite_Data_Make("soukanzu", 270	,y,1,1,1);
					addChild(MonsterPT[3]);
					
				}else{
					// For a later monster the fill is restored to full and only the attribute icon
					// texture changes.
					MonsterPT[1].xScale = 1.0f;
					MonsterPT[2].runAction(SKAction.setTexture(MonsterPT_tex[k]));
				}
				
				MonsterPT[0].zPosition = 2000;
				MonsterPT[1].zPosition = 2000;
				MonsterPT[2].zPosition = 2000;
				MonsterPT[3].zPosition = 2000;
				
				MonsterPT[0].hidden = true;
				MonsterPT[1].hidden = true;
				MonsterPT[2].hidden = true;
				MonsterPT[3].hidden = true;
				
				//モンスターHP
				str = string.Format("{0:#,0}",battleD.MonsterHP[0]);
				
				if(battleD.MonsterCnt[0] == 0){
					x = MonsterPos[3][0];
					y = MonsterPos[3][1];
					TextM[1] = Message_Set(str,x,y,new UIColor.whiteColor(),fsize,"Verdana","Center");
					addChild(TextM[1]);
				}else{
					TextM[1].text = str;
				}
				TextM[1].zPosition = 2000;
				TextM[1].hidden = true;
			}
		}
		
		/// <summary>
		/// MonsterFlg[0] = 2 marks the monster as hittable, and the labels and gauge are revealed
		/// only now that the entrance has finished.
		/// </summary>
		public void Monster_SetEnd(){
			
			battleD.MonsterFlg[0] = 2;
			
			TextM[0].hidden = false;
			TextM[1].hidden = false;
			
			MonsterPT[0].hidden = false;
			MonsterPT[1].hidden = false;
			MonsterPT[2].hidden = false;
			MonsterPT[3].hidden = false;
			
			Monster[0].runAction(SKAction.repeatActionForever(SKAction.sequence(new SKAction[]{
				SKAction.scaleTo(1.1f, 1),
				SKAction.scaleTo(1.0f, 1),
			})));
			Monster[1].runAction(SKAction.repeatActionForever(SKAction.sequence(new SKAction[]{
				SKAction.scaleTo(1.1f, 1),
				SKAction.scaleTo(1.0f, 1),
			})));
			
			
			// Shake strength is the larger sprite side divided by 25. A 500x400 monster shakes the
			// background by 20.
			float tsize = Monster[0].size.width;
			if(tsize < Monster[0].size.height)	tsize = Monster[0].size.height;
			tsize /= 25;
			
			Bg[0].runAction(SKAction.moveToRND(new CGPoint(ObjPos[0][0],ObjPos[0][1]),tsize,0.5f));
			
		}
		
		/// <summary>
		/// Ignores hits unless MonsterFlg[0] is 2. Each accepted hit shows one floating damage
		/// number, plays a recoil, and subtracts the damage from MonsterHP[0].
		/// </summary>
		public void Monster_Damage(int CharNum){
			int i;
			int Critical_Flg = 0;
			int fsize = 20;
			SKAction act1;
			SKAction act2;
			UIColor Color;
			UIColor TextColor;
			
			long Damage;long Damage_add;
			string str;
			float x,y,yh,tmp;
			
			//ダメージエフェクト
			float xadd = 30;
			// DamageCnt[0] is a ring index over TEXT_DAMAGE_NUM text nodes, and DamageCnt[1]
			// counts all hits. Nodes are added until that many exist and are reused afterwards.
			i = battleD.DamageCnt[0];
			
			x = MonsterPos[0][0];
			y = MonsterPos[0][1];
			
			//生きている時だけ
			if(battleD.MonsterFlg[0] == 2){
				Color 		= ColorsDamage[battleD.CharColor[CharNum]];
				TextColor 	= ColorsWeapon[battleD.CharColor[CharNum]];
				
				//キャラクターグループ
				if(CharNum == 0){
					//ダメージ計算 [攻撃力 * 攻撃スキル]
					Damage = gameD.STR;
					// Each multiplier is truncated to tenths before use. STR 100 with a factor of
					// 1.25 gives 12, and 100*12/10 = 120.
					Damage_add = (long)(skillonD.SkillAddData[0][0] * 10);
					Damage = Damage * Damage_add / 10;
					
					//クリティカル
					tmp = SKSpriteKit.random(100);
					// A critical hit when random(100) is at most DEX times the skill's factor at
					// index 1. It doubles the damage and flashes RectEffect[0].
					if(tmp <= (gameD.DEX*skillonD.SkillAddData[0][1])){
						
						Damage *= 2;
						
						RectEffect[0].runAction(SKAction.sequence(new SKAction[]{
							SKAction.fadeAlphaTo(1.0f, 0f),
							SKAction.fadeAlphaTo(0.0f, 0f),
							SKAction.hiddenOffForDuration(0f)
						}));
						RectEffect[0].hidden = false;
						Critical_Flg = 1;
					}
					
					Damage_add = (long)(skillonD.SkillAddData[0][3] * 10);
					Damage = Damage * Damage_add / 10;
				}
				else{
					//ダメージ計算 [攻撃力 * 攻撃スキル]
					Damage = NpcMasterData[battleD.CharNum[CharNum]].STR + WeaponMasterData[PlayerGameData.CharWeapon[CharNum]].STR;
					Damage_add = (long)(skillonD.SkillAddData[CharNum][0] * 10);
					Damage = Damage * Damage_add / 10;
					
					//クリティカル
					tmp = SKSpriteKit.random(1);
					if(tmp <= (NpcMasterData[battleD.CharNum[CharNum]].DEX*skillonD.SkillAddData[CharNum][1])){
						Damage *= 2;
						
						RectEffect[0].runAction(SKAction.sequence(new SKAction[]{
							SKAction.fadeAlphaTo(1.0f, 0f),
							SKAction.fadeAlphaTo(0.0f, 0f),
							SKAction.hiddenOffForDuration(0f)
						}));
						RectEffect[0].hidden = false;
						Critical_Flg = 1;
					}
				}
				
				//弱点属性
				if(WeaponMasterData[PlayerGameData.CharWeapon[CharNum]].Atr == battleD.MonsterWkAtr[battleD.MonsterCnt[0]]){
					if((WeaponMasterData[PlayerGameData.CharWeapon[CharNum]].Atr == 5)||(WeaponMasterData[PlayerGameData.CharWeapon[CharNum]].Atr == 6)){
						Damage *= 15;
						Damage /= 10;
					}else if(WeaponMasterData[PlayerGameData.CharWeapon[CharNum]].Atr != 0){
						Damage *= 13;
						Damage /= 10;
					}
				}
				
				//テキスト表示
				str = Damage.ToString();
				x = battleD.MonsterDP[0];
				y = battleD.MonsterDP[1] - 20;
				yh = y - 387;
				
				TextDamage[i] = Message_Set(str,x,y,TextColor,fsize,"nicomoji","Center");
				
				if(battleD.DamageCnt[1] < TEXT_DAMAGE_NUM)objadd.MonsterDamage[i] = addChild(TextDamage[i]);
				else	chgChild(TextDamage[i],objadd.MonsterDamage[i]);
				
				TextDamage[i].xScale = 1.0f;
				TextDamage[i].yScale = 1.0f;
				
				TextDamage[i].hidden = false;
				
				battleD.DamageCnt[0]++;
				battleD.DamageCnt[0] %= TEXT_DAMAGE_NUM;
				battleD.DamageCnt[1]++;
				
				//アニメーション //XとYが反比例
				if((Critical_Flg == 1)||(skillonD.SkillAddData[CharNum][0] > 1)||(skillonD.SkillAddData[CharNum][3] > 1)){
					act1 = SKAction.group(new SKAction[]{
						SKAction.scaleXTo	(0.5f, 0.2f),
						SKAction.scaleYTo	(3	, 0.2f)
					});
					act2 = SKAction.group(new SKAction[]{
						SKAction.scaleXTo	(1.5f, 0.1f),
						SKAction.scaleYTo	(1.5f, 0.1f),
					});
				}else{
					act1 = SKAction.group(new SKAction[]{
						SKAction.scaleXTo	(0.5f, 0.2f),
						SKAction.scaleYTo	(2	, 0.2f)
					});
					act2 = SKAction.group(new SKAction[]{
						SKAction.scaleXTo	(1.0f, 0.1f),
						SKAction.scaleYTo	(1.0f, 0.1f),
					});
				}
				
				SKAction act3 = SKAction.sequence(new SKAction[]{
					act1,
					act2,
					SKAction.waitForDuration(1.2f),
					SKAction.hiddenOffForDuration(0f),
				});
				
				// The number rises 387 units over 1.5 s while it squashes, holds, and then hides.
				SKAction act4 = SKAction.group(new SKAction[]{
					SKAction.fadeAlphaTo(1,0),
					act3,
					SKAction.moveTo (new CGPoint(x,yh),1.5f),
				});
				
				TextDamage[i].runAction(act4);
	
				//攻撃エフェクト
				x = MonsterPos[0][0];
				y = MonsterPos[0][1];
				
				float xr = 30;
				if((Critical_Flg == 1)||(skillonD.SkillAddData[CharNum][0] > 1)||(skillonD.SkillAddData[CharNum][3] > 1)){
					xr = 100;
				}
				
				// DamageFlg[0] is 0 when no recoil is running, so the shake is timed. A hit during
				// a running recoil uses zero-duration actions instead.
				if(battleD.DamageFlg[0] == 0){
					act1 = SKAction.group(new SKAction[]{
						SKAction.moveToRND(new CGPoint(x + xr,y),15,0.05f),
						SKAction.animateWithColors(Color,0.05f)
					});
					
					act2 = SKAction.sequence(new SKAction[]{
						SKAction.waitForDuration(0.1f),
						act1,
						SKAction.moveTo(new CGPoint(x,y),0.05f),
						SKAction.animateWithColors(Colors2,0.1f),
					});
				}
				else{
					act1 = SKAction.group(new SKAction[]{
						SKAction.moveToRND(new CGPoint(x + xr,y),15	,0f),
						SKAction.animateWithColors(Color,0f)
					});
					
					act2 = SKAction.sequence(new SKAction[]{
						act1,
						SKAction.moveTo(new CGPoint(x,y),0f),
						SKAction.animateWithColors(Colors2,0f),
					});
					
					//F attack
					if((Critical_Flg == 1)||(skillonD.SkillAddData[CharNum][0] > 1)||(skillonD.SkillAddData[CharNum][3] > 1)){
					}
					else if((((x + xadd - 15) <= Monster[0].position.x)&&(COMMON_FLM_CNT % 4 == 0))){
						Monster[0].position.x = x;
						Monster[1].position.x = x;
					}
				}
				Monster[0].runAction(act2,Monster_Damage_End);
				Monster[1].runAction(act2);
				battleD.DamageFlg[0] = 1;
				
				//モンスター体力現在値
				battleD.MonsterHP[0] -= Damage;
				
				// Clamps HP at 0 and sets MonsterFlg[0] to 3, which blocks further hits.
				// Monster_Bom_Set runs after the 0.8 s death shake, while the light copy fades
				// over 1.2 s.
				if(battleD.MonsterHP[0] <= 0){
					battleD.MonsterHP[0] = 0;
					battleD.MonsterFlg[0] = 3;
					
					x = MonsterPos[0][0];
					y = MonsterPos[0][1];
					
					act1 = SKAction.group(new SKAction[]{
						SKAction.moveToRND(new CGPoint(x, y),15,0.8f),
						SKAction.animateWithColors(Colors,0.1f),
						SKAction.scaleTo(0.9f, 0.8f)
					});

					Monster[0].runAction(act1,Monster_Bom_Set);
					
					act2 = SKAction.group(new SKAction[]{
 						SKAction.animateWithColors(Colors2,0f),
						SKAction.hiddenOffForDuration(1.2f),//爆発までの時間操作
						SKAction.fadeAlphaTo(0.0f, 1.2f),
					});
					
					Monster[1].runAction(act2);
					Monster[1].hidden = false;
					
					TextM[0].hidden = true;
					TextM[1].hidden = true;
					
					MonsterPT[0].hidden = true;
					MonsterPT[1].hidden = true;
					MonsterPT[2].hidden = true;
					MonsterPT[3].hidden = true;
					MonsterPT[1].xScale = 0.0f;
					
					Sound_SE_Play_Start(21);
				}else{
					//モンスターHP更新
					MonsterPT[1].xScale = (float)battleD.MonsterHP[0]/battleD.MonsterHP[1];
				}
				TextM[1].text = string.Format("{0:#,0}",battleD.MonsterHP[0]);
			}
		}
		
		/// <summary>
		/// Runs when a hit's recoil ends. It allows timed recoils again and restarts the idle pulse
		/// at 0.5 s per half, faster than the 1 s pulse started by Monster_SetEnd.
		/// </summary>
		public void Monster_Damage_End(){
			//反動用
			battleD.DamageFlg[0] = 0;
			Monster[0].runAction(SKAction.repeatActionForever(SKAction.sequence(new SKAction[]{
				SKAction.scaleTo(1.1f, 0.5f),
				SKAction.scaleTo(1.0f, 0.5f),
			})));
			Monster[1].runAction(SKAction.repeatActionForever(SKAction.sequence(new SKAction[]{
				SKAction.scaleTo(1.1f, 0.5f),
				SKAction.scaleTo(1.0f, 0.5f),
			})));
		}
	}
}
