/*
 * Plays a monster's defeat and stages screen effects around it. Monster_Bom_Set cuts the current
 * monster's image into 64 flying tiles, rolls item drops and advances the stage counters. Once the
 * monster sprite has faded, it chains to the boss warning (Monster_BossText, then
 * Monster_BossTextEnd) or to spawning the next monster, unless attacks are switched off. Old_Set
 * and Effect_Set_old each start a repeating zero-interval timer whose tick method counts ticks in
 * Effct_Cnt[0]; at a threshold the tick method stops the timer and sets Effct_Flg[0] to 1.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class GameMain : SKSpriteKit
{
	public partial class Tap_Game : GameMain
	{

		/// <summary>
		/// Builds 8x8 = 64 tile sprites from the current monster texture, numbered n = sy*8 + sx.
		/// Each tile bursts outward from MonsterPos[0] and disappears, then the method rolls drops
		/// and picks the follow-up step.
		/// </summary>
		public void Monster_Bom_Set()
		{
			float dx;
			float dy;
			float ox;
			float w;
			float h;
			float oy;
			int monsterID;
			int sx;
			int sy;
			int n;
			int tblNum;
			float t8;
			float t2;
			float t3;
			float t4;
			float t5;
			float t6;
			float t7;
			int i;
			dx = MonsterPos[0][0];
			dy = MonsterPos[0][1];
			n = 0;
			// MonsterCnt[0] indexes the monster currently on screen; it is advanced below only for
			// non-boss kills.
			monsterID = battleD.MonsterID[battleD.MonsterCnt[0]];
			for (sy = 0;sy < 8;sy++){
				for (sx = 0;sx < 8;sx++){
					// Each tile is one eighth of the monster size, e.g. 256 wide gives w = 32.
					w = battleD.MonsterSize[0] / 8;
					h = battleD.MonsterSize[1] / 8;
					bom_tex[n] = Texture_Make(sy, sx, "mns_" + ToString(string.Format("{0:D4}", monsterID)), w, h);
					MonsterBom[n] = SKSpriteNode.init(bom_tex[n]);
					// Offsets are measured from the monster centre, e.g. with w = 32, sy = 2 gives
					// ox = 64 - 128 = -64, so tiles spread evenly on both sides of MonsterPos[0].
					ox = sy * w - battleD.MonsterSize[0] / 2;
					oy = sx * h - battleD.MonsterSize[1] / 2;
					MonsterBom[n].position = new CGPoint(dx + ox, dy + oy);
					MonsterBom[n].xScale = 1f;
					MonsterBom[n].yScale = 1f;
					MonsterBom[n].alpha = 1f;
					MonsterBom[n].zPosition = 3000;
					MonsterBom[n].hidden = false;

					// t8 adds random extra time so the tiles do not all finish together. t2 and t3
					// are shifted by 7.5, so the outward multiplier 15 + t2 is spread around 15.
					t8 = random(0.5f);
					t2 = random(15f) - 7.5f;
					t3 = random(15f) - 7.5f;
					t4 = random(5f) - 2;
					t5 = random(5f) - 2;
					t6 = random(5f) - 2;
					t7 = 0.8f;

					// A boss burst lasts 2 s instead of 0.8 s, plus t8.
					if (monsterID == StageMasterData[gameD.StageNum].MonsterBoss){
						t7 = 2f;
					}

					// The tile target is its own offset scaled about 15 times from the centre,
					// e.g. ox = -64 with t2 = 0 lands at dx - 960, well off screen.
					SKAction act1 = SKAction.moveTo(new CGPoint(dx + (ox * (15 + t2)), dy + (oy * (15 + t3))), t7 + t8);
					SKAction act2 = SKAction.scaleTo(5f, t7 + t8);
					SKAction act3 = SKAction.rotateToXYZ((5f + t4) / 180f * M_PI, (5 + t5) / 180f * M_PI, (5f + t6) / 180f * M_PI, t7 + t8);
					// The fade starts 0.15 s before the move ends. The tile is then parked at
					// (-320, -320) so the reused sprite stays out of view until the next burst.
					SKAction act4 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(t7 + t8 - 0.15f), SKAction.fadeAlphaTo(0f, 0.1f), SKAction.moveTo(new CGPoint(-320, -320), 0.1f), SKAction.hiddenOffForDuration(0f) });
					SKAction act9 = SKAction.group(new SKAction[] { act1, act2, act3, act4 });

					MonsterBom[n].runAction(act9);
					// The first defeat in a battle adds the 64 sprites and keeps their handles in
					// objadd. Later defeats swap new sprites into those same slots via chgChild
					// rather than adding more children.
					if (battleD.MonsterCnt[0] == 0){
						objadd.MonsterBom[n] = addChild(MonsterBom[n]);
					}else{
						chgChild(MonsterBom[n], objadd.MonsterBom[n]);
					}

					n++;
				}
			}

			tblNum = battleD.MonsterTblNum[battleD.MonsterCnt[0]];

			int item_judge;
			int[] dropc = new int[4];
			float[] dropn = new float[4];
			int dropsum;
			int dropplus;
			int dropdeco;
			float rnd;

			item_judge = 0;
			rnd = random(100);
			if (rnd <= gameD.LUK * skillonD.SkillAddData[0][2]){
				item_judge = 1;
			}

			// When the four drop counts add up to more than ITEM_OBJ_NUM_MASTER, each count is
			// scaled down proportionally and truncated. For example, a cap of 20 with drops
			// 10,10,10,10 (sum 40) gives 10*(20/40) = 5 each.
			dropsum = MonsterMasterData[tblNum].Drop[0] + MonsterMasterData[tblNum].Drop[1] + MonsterMasterData[tblNum].Drop[2] + MonsterMasterData[tblNum].Drop[3];
			if ((ITEM_OBJ_NUM_MASTER) < dropsum){
				dropn[0] = ITEM_OBJ_NUM_MASTER;
				dropn[1] = dropsum;
				for (i = 0;i < 4;i++){
					dropn[2] = MonsterMasterData[tblNum].Drop[i];
					dropc[i] = (int)(dropn[2] * (dropn[0] / dropn[1]));
				}
			}else{
				for (i = 0;i < 4;i++){
					dropc[i] = MonsterMasterData[tblNum].Drop[i];
				}
			}

			for (i = 0;i < 4;i++){
				dropplus = dropc[i];
				// Luck bonus as a percentage of the count, truncated, e.g. 5 items with LUK*skill
				// = 30 gives 1.5, so 1, for 6 in total. The bonus is added after the cap, so
				// totals can exceed it.
				dropdeco = (int)(dropplus * (gameD.LUK * skillonD.SkillAddData[0][2]) / 100);
				dropplus += dropdeco;

				for (n = 0;n < dropplus;n++){
					// Item type is the drop slot plus one, so types run from 1 to 4.
					Item_Set_2(i + 1);
				}
			}

			// Killing the stage boss marks the stage cleared instead of advancing the monster and
			// stage counters.
			if (monsterID == StageMasterData[gameD.StageNum].MonsterBoss){
				BattleEffect[0].hidden = false;
				BattleEffect[0].zPosition = 2000;
				BattleEffect[0].runAction(SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(0f, 2f), SKAction.scaleTo(5f, 2f), SKAction.animateWithColors(Colors4, 0.8f), SKAction.moveToRND(new CGPoint(MonsterPos[0][0], MonsterPos[0][1]), 0f, 2f), SKAction.rotateToXYZ(1f * M_PI, 1f * M_PI, 0f * M_PI, 2f) }));
				battleD.StageClear[0] = 1;
			}else{
				battleD.MonsterCnt[0]++;

				gameD.StageCnt[2]++;
				MapGauge_SetAct();
			}

			Action sset;
			if (battleD.AttackOffFlg != 0){
				sset = null;
			}else{
				// The boss warning runs when the next monster is the last of the stage (MonsterNum
				// equals StageCnt[2] + 1) and the stage is not yet cleared.
				if (StageMasterData[gameD.StageNum].MonsterNum == gameD.StageCnt[2] + 1 && battleD.StageClear[0] == 0){
					sset = Monster_BossText;
					MapP[0].runAction(SKAction.repeatActionForever(SKAction.animateWithColors(Colors4, 0.5f)));
				}else{
					sset = Monster_Set;

					// Once the battle's monster count is reached, attacks are switched off and a
					// translucent black rectangle dims the area from y = 620 upward. Monster_Set
					// is still queued for this defeat.
					if (battleD.MonsterNum[0] <= battleD.MonsterCnt[0]){
						battleD.AttackOffFlg = 1;

						float size;
						size = 620f;
						RectEffect[3] = Rect_Set(0f, size, COMMON_WIDTH, COMMON_HEIGHT - size, 1f, 1f, new UIColor.blackColor(), 0);
						addChild(RectEffect[3]);
						RectEffect[3].runAction(SKAction.fadeAlphaTo(0.6f, 0.2f));
					}
				}
				
			}
			// The 0.5 s wait makes the group last 0.5 s although the fade takes 0.25 s, so sset
			// runs half a second after the monster starts fading.
			Monster[0].runAction(SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(0f, 0.25f), SKAction.waitForDuration(0.5f) }), sset);
			Sound_SE_Play_Start(21);
		}

		public void Monster_Bom()
		{
		}

		/// <summary>
		/// Flashes RectEffect[2] three times, 1.5 s each, while the warning text slides in from x =
		/// 1280 (0.5 s), shakes around the centre (3.5 s) and exits to x = -640 (0.5 s). Both run
		/// for 4.5 s, after which Monster_BossTextEnd spawns the boss.
		/// </summary>
		public void Monster_BossText()
		{
			RectEffect[2].color = Colors1[0];
			RectEffect[2].runAction(SKAction.repeatAction(SKAction.sequence(new SKAction[] { SKAction.fadeAlphaTo(0f, 0f), SKAction.fadeAlphaTo(0.5f, 0.75f), SKAction.fadeAlphaTo(0f, 0.75f) }), 3));
			RectEffect[2].hidden = false;
			Mes[0] = Sprite_Data_Make("warningfont", 1280, ObjPos[0][1], 1f, 1f, 0f);
			// An addNum of -1 means the sprite has no child slot yet; otherwise the existing slot
			// in objadd is reused.
			if (Mes[0].addNum == -1){
				objadd.Mes[0] = addChild(Mes[0]);
			}else{
				chgChild(Mes[0], objadd.Mes[0]);
			}

			SKAction sh1 = SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(1f, 0.5f), SKAction.moveTo(new CGPoint(cx, ObjPos[0][1]), 0.5f) });
			SKAction sh2 = SKAction.group(new SKAction[] { SKAction.moveTo(new CGPoint(-640, ObjPos[0][1]), 0.5f), SKAction.fadeAlphaTo(0f, 0.5f) });
			SKAction sh3 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(cx, ObjPos[0][1]), 10f, 3.5f), SKAction.waitForDuration(3.5f) });
			SKAction sh5 = SKAction.sequence(new SKAction[] { sh1, sh3, sh2 });

			Mes[0].runAction(sh5, Monster_BossTextEnd);
			Char_Jump_Rep(2);
			Char_NpcTurnFlg = 1;
			Sound_SE_Play_Start(32);
		}

		/// <summary>
		/// Completion of the warning: spawns the monster, then clears Char_NpcTurnFlg, which
		/// Monster_BossText set to 1.
		/// </summary>
		public void Monster_BossTextEnd()
		{
			Monster_Set();
			Char_NpcTurnFlg = 0;
			RectEffect[2].hidden = true;
		}

		public void Old_Set()
		{
			Bg.Add(Sprite_Data_Make("bg_005", cx, cy, 1, 1, 0));
			// Bg[1] refers to the sprite just added, so Bg must already hold one element before
			// this call.
			addChild(Bg[1]);
			Bg[1].hidden = true;

			// Effect_Btn, Effect_Eff and Effect_Obj are read back by fixed indices, so those
			// indices match only if the lists start empty here.
			Effect_Btn.Add(Sprite_Data_Make("btn_001", cx, 840, 0f, 0f, 0f));
			Effect_Btn.Add(Sprite_Data_Make("btn_001", cx, 840, 1f, 1f, 1f));
			addChild(Effect_Btn[0]);
			Effect_Btn[1].globalCompositeOperation = "light";
			addChild(Effect_Btn[1]);
			Effect_Btn[1].hidden = true;
			Effect_Btn.Add(Sprite_Data_Make("btn_100", 520, 1076, 0f, 0f, 0f));
			Effect_Btn[2].globalCompositeOperation = "light";
			addChild(Effect_Btn[2]);
			Effect_Btn[2].zPosition = 1;
			Effect_Btn[2].sortingOrder = 10000;

			Effect_Eff.Add(Sprite_Data_Make("eff_001", cx, cy, 0f, 0f, 0f));
			addChild(Effect_Eff[0]);
			Effect_Eff.Add(Sprite_Data_Make("eff_002", cx, cy, 0f, 0f, 0f));
			Effect_Eff[1].globalCompositeOperation = "light";
			addChild(Effect_Eff[1]);
			Effect_Eff.Add(Sprite_Data_Make("eff_003", cx, cy, 0f, 0f, 0f));
			Effect_Eff[2].globalCompositeOperation = "light";
			addChild(Effect_Eff[2]);
			Effect_Eff.Add(Sprite_Data_Make("eff_004", cx, cy, 0f, 0f, 0f));
			Effect_Eff[3].globalCompositeOperation = "light";
			addChild(Effect_Eff[3]);
			Effect_Eff.Add(Sprite_Data_Make("eff_004", cx, cy, 3f, 3f, 0f));
			Effect_Eff[4].globalCompositeOperation = "light";
			addChild(Effect_Eff[4]);
			Effect_Eff.Add(Sprite_Data_Make("eff_002", cx, cy, 1.5f, 1.5f, 0f));
			Effect_Eff[5].globalCompositeOperation = "light";
			addChild(Effect_Eff[5]);
			Effect_Eff.Add(Sprite_Data_Make("eff_005", cx, cy, 0f, 0f, 0f));
			Effect_Eff[6].globalCompositeOperation = "light";
			addChild(Effect_Eff[6]);
			Effect_Eff.Add(Sprite_Data_Make("eff_006", cx, cy, 0f, 0f, 0f));
			Effect_Eff[7].globalCompositeOperation = "light";
			addChild(Effect_Eff[7]);
			Effect_Eff.Add(Sprite_Data_Make("eff_004", cx, cy, 2.5f, 2.5f, 0f));
			Effect_Eff[8].globalCompositeOperation = "light";
			addChild(Effect_Eff[8]);

			Effect_Obj.Add(Sprite_Data_Make("obj_010", cx, cy, 0.2f, 0.2f, 0f));
			Effect_Obj[0].globalCompositeOperation = "light";
			addChild(Effect_Obj[0]);
			Effect_Obj.Add(Sprite_Data_Make("obj_011", cx, cy, 0.2f, 0.2f, 0f));
			Effect_Obj[1].globalCompositeOperation = "light";
			addChild(Effect_Obj[1]);
			Effect_Obj.Add(Sprite_Data_Make("obj_012", cx, cy, 0.2f, 0.2f, 0f));
			Effect_Obj[2].zRotation = 340 / 180f * M_PI;
			Effect_Obj[2].globalCompositeOperation = "light";
			addChild(Effect_Obj[2]);
			Effect_Obj.Add(Sprite_Data_Make("obj_013", cx, cy, 0.2f, 0.2f, 0f));
			Effect_Obj[3].globalCompositeOperation = "light";
			addChild(Effect_Obj[3]);

			Bg05_Set();

			Effect_Fade[0].hidden = true;
			addChild(Effect_Fade[0]);

			List<SKAction> bj = new List<SKAction>();
			bj.Add(SKAction.fadeAlphaTo(1f, 0.5f));
			bj.Add(SKAction.moveToCL(50f, 0f, 0f, 1f, 3f));
			bj.Add(SKAction.scaleTo(1f, 0.5f));
			bj.Add(SKAction.moveToBJ2(new CGPoint(0f, 1136f), new CGPoint(640f, 480f), 2.5f));
			bj.Add(SKAction.moveToBJ3(new CGPoint(cx, 1136f), new CGPoint(0f, 0f), new CGPoint(640f, 480f), 2.5f));

			Cmn.mesh_effect_01_off(6);
			Cmn.mesh_effect_01_alpha = 0.5f;
			Cmn.mesh_effect_01_scale = 1.05f;
			Cmn.mesh_effect_01_sortingOrder = 5000;
			Cmn.renderTexture_camera_reset(Cmn.camera4);

			// Effect_time sets the tick thresholds used by Timer_Check01; Effct_Cnt[0] and
			// Effct_Flg[0] are reset so that count starts at zero.
			Effect_time = Main.set_time_num;
			bj_lz_effect_init(cx, CY(cy), cx, CY(cy), Effect_Line, "lazer_001", 36, 60f, 40, 0);
			Effct_Cnt[1] = 1;
			Effct_Cnt[0] = 0;
			Effct_Flg[0] = 0;		

			// A zero interval with repeat set makes Timer_Check01 run on every timer tick until it
			// invalidates Set_Timer01 itself.
			Set_Timer01 = NSTimer.scheduledTimerWithTimeInterval(0f, this, () => {
				Timer_Check01();
			}, null, true);

		}

		/// <summary>
		/// Cuts bg_005 into 64 tiles of 19x24 and scatters them within 80 units of the screen
		/// centre, hidden and transparent. Their burst actions are stored in action_Bg05 for later
		/// use rather than run. clip_tex, Bg05 and action_Bg05 share index i only if all three
		/// lists start empty.
		/// </summary>
		public void Bg05_Set()
		{
			int sx;
			int sy;
			float dsx;
			float dsy;
			float seq1;
			float seq2;
			float seq3;
			float t7;
			float t8;
			int i;
			i = 0;
			for (sy = 0;sy < 8;sy++){
				for (sx = 0;sx < 8;sx++){
					dsx = 19;
					dsy = 24;
					clip_tex.Add(Texture_Make(sy, sx, "bg_005", dsx, dsy));
					Bg05.Add(SKSpriteNode.init(clip_tex[i]));
					dsx = random(160f) - 80f;
					dsy = random(160f) - 80f;
					Bg05[i].position = new CGPoint(cx + dsx, CY(cy + dsy));
					Bg05[i].xScale = 1f;
					Bg05[i].yScale = 1f;
					Bg05[i].alpha = 0f;
					Bg05[i].hidden = true;

					t8 = random(0.5f);
					// 1500 / 100 is integer division, so each call is random(15), giving a
					// rotation of 5 + 0..15 degrees.
					seq1 = random(1500 / 100);
					seq2 = random(1500 / 100);
					seq3 = random(1500 / 100);
					t7 = 0.8f;

					// Each tile flies to 15 times its scatter offset, e.g. dsx = 40 ends at cx +
					// 600.
					SKAction bj = SKAction.moveTo(new CGPoint(cx + (dsx * 15), CY(cy + (dsy * 15))), t7 + t8);
					SKAction bj2 = SKAction.scaleTo(5f, t7 + t8);
					SKAction bj3 = SKAction.rotateToXYZ((5 + seq1) / 180f * M_PI, (5 + seq2) / 180f * M_PI, (5 + seq3) / 180f * M_PI, t7 + t8);
					SKAction bj4 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(t7 + t8 - 0.2f), SKAction.fadeAlphaTo(0f, 0.1f) });
					SKAction bj5 = SKAction.group(new SKAction[] { bj, bj2, bj3, bj4 });

					action_Bg05.Add(bj5);

					addChild(Bg05[i]);
					i++;
				}
			}
		}
		/// <summary>
		/// Hides the button and sends its light copy shrinking and spinning to the centre. After
		/// 0.45 s, Effect_Eff[6] pops with a sound. Effct_Flg[0] = 2 marks the sequence as running
		/// until Timer_Check02 sets it to 1.
		/// </summary>
		public void Effect_Set_old()
		{
			Effect_Btn[0].hidden = true;
			Effect_Btn[1].position = new CGPoint(Effect_Btn[0].position.x, Effect_Btn[0].position.y);
			Effect_Btn[1].hidden = false;
			Effect_Btn[1].runAction(SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(0.2f, 0.5f), SKAction.scaleTo(0f, 0.5f), SKAction.moveTo(new CGPoint(cx, CY(cy)), 0.5f), SKAction.rotateToXYZ(0.055555556f * M_PI, 0.055555556f * M_PI, 0.16666667f * M_PI, 0.5f) }));

			SKAction act = SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(1f, 0.01f), SKAction.scaleTo(0.5f, 0.01f), SKAction.rotateToXYZ(0f * M_PI, 1f * M_PI, 0.22222222f * M_PI, 0.2f) });

			SKAction act2 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(0.45f), SKAction.group(new SKAction[] { SKAction.playSoundFileNamed("SE015_0419a", 14, true), act }), SKAction.fadeAlphaTo(0f, 0.1f), SKAction.scaleTo(0f, 0.01f) });

			Effect_Eff[6].runAction(act2);

			Cmn.mesh_effect_01_alpha = 0;
			Cmn.mesh_effect_01_scale = 1.05f;
			Cmn.renderTexture_camera_reset(Cmn.camera4);

			SKSpriteKit.bj_lz_effect_time = Main.set_time_num;
			Effect_time = Main.set_time_num;
			// Tick thresholds scale with Effect_time, e.g. 60 gives 31, 121, 301, 361, 499 and
			// 511; TimeS[5] ends the sequence.
			TimeS[0] = (int)(Effect_time * 0.5f) + 1;
			TimeS[1] = (int)(Effect_time * 2.0f) + 1;
			TimeS[2] = (int)(Effect_time * 5.0f) + 1;
			TimeS[3] = (int)(Effect_time * 6.0f) + 1;
			TimeS[4] = (int)(Effect_time * 8.3f) + 1;
			TimeS[5] = (int)(Effect_time * 8.5f) + 1;

			Effct_Cnt[0] = 0;
			Effct_Flg[1] = 0;
			Effct_Flg[2] = 0;

			Set_Timer02 = NSTimer.scheduledTimerWithTimeInterval(0f, this, () => {
				Timer_Check02();
			}, null, true);

			Effect_Btn[2].runAction(SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(1f, 0.5f), SKAction.scaleTo(1f, 0.5f), SKAction.repeatActionForever(SKAction.moveToCL(15f, 0f, 0f, 1f, 3f)) }));

			Effct_Flg[0] = 2;
		}

		public void Timer_Check01()
		{
			int[] max_time = new int[4];
			float[] iro = new float[4];

			// Phase limits at 30%, 40% and 50% of Effect_time; only the last limit triggers any
			// work, e.g. Effect_time 60 stops the timer at count 30.
			max_time[0] = (int)(Effect_time * 0.3f);
			max_time[1] = (int)(Effect_time * 0.4f);
			max_time[2] = (int)(Effect_time * 0.5f);

			iro[0] = 0.8f / max_time[0];
			iro[1] = 0.1f / max_time[0];


			if (Effct_Cnt[0] < max_time[0]) {
			}else if (Effct_Cnt[0] < max_time[1]) {
			}else if (Effct_Cnt[0] < max_time[2]) {
			}else{
				Set_Timer01.invalidate();

				Cmn.mesh_effect_01_off(6);
				Effct_Flg[0] = 1;
			}
			// The count still advances on the final tick, after the timer has been invalidated.
			Effct_Cnt[0]++;
		}

		public void Timer_Check02()
		{
			// Stops once the tick count reaches TimeS[5], e.g. 511 when Effect_time is 60, and
			// turns off the mesh effect that Effect_Set_old configured.
			if (TimeS[5] <= Effct_Cnt[0]) {
				Set_Timer02.invalidate();

				Cmn.mesh_effect_01_off(6);
				Effct_Flg[0] = 1;
			}
			Effct_Cnt[0]++;
		}

	}
}
