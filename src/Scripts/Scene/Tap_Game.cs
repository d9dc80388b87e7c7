/*
 * Runs the battle scene. On entry it builds the sprites, freezes the actors during the fade-in and
 * then starts two repeating 0.01 s timers. Touches go, in a fixed priority, to the main menu, the
 * settings, god and summon buttons, the tab menu or a character attack. The summon feature is a
 * chain of animation callbacks: Summon_Btn_Check arms a button once four attack counters reach
 * 100, the tap launches eight sprites, and the first sprite's callback applies SummonHP as damage.
 * PlayerGameData.SummonAttackInfo and Char_NpcTurnFlg are the state that keeps each step from
 * repeating. Next_End commits jewels and picks how the battle exits and which scene comes next.
 */
using System;

// battleD.MonsterFlg[0]の状態；0:なし,1:次のモンスター出現なし表示(夜以外),2:生存,3:死亡,4:次のモンスター消去中
//Monster[0].ActionStop:0(動く),1(止まる)
//Monster[0].ActionGuard:0(Monster_RndMoveが動く),3(攻撃、死亡中)
//Char[0].ActionStop:0(動く),1(止まる)
//GameMain.PlayerGameData.SummonAttackInfo[0]  0(召喚攻撃済み):1(召喚攻撃可能):2(サモン押した):3(サモン押した後召喚不可)

public partial class GameMain : SKSpriteKit
{

//　戦闘画面

    public partial class Tap_Game : GameMain
	{
		/// <summary>
		/// Creates the hidden summon sprites, the summon button and the two flash effects, and
		/// fixes the summon damage for this battle. It must run after MonsterPos and SummonBtnPos
		/// are usable, because the effect sprites take those positions here.
		/// </summary>
		public void Summon_Init()
		{
            int i;

            //召喚
            for (i = 0; i < 8; i++)
            {
                // All eight sprites start off-screen. Summon_Set moves them back to this same
                // point before every launch, so a sprite's end position from an earlier summon
                // never matters.
                Summon[i] = Sprite_Data_Make("smn_0001", -640, 1136, 1, 1, 1);
                Summon[i].hidden = true;
                addChild(Summon[i]);
            }

            //召喚ボタン
            SummonEffect[0] = Sprite_Data_Make("summon_btn", SummonBtnPos[0], SummonBtnPos[1], 1, 1, 1);
            // The button is visible only while a summon is armed (state 1). An armed summon
            // therefore stays tappable when the scene is rebuilt for the next stage.
            SummonEffect[0].hidden = GameMain.PlayerGameData.SummonAttackInfo[0] != 1;
            addChild(SummonEffect[0]);

            //召喚エフェクト
            SummonEffect[2] = Sprite_Data_Make("btl_0002", MonsterPos[0][0], MonsterPos[0][1], 1, 1, 1);
            SummonEffect[2].globalCompositeOperation = "light";
            SummonEffect[2].hidden = true;
            addChild(SummonEffect[2]);

            // Full-width flash rectangle shared by Summon_Set, which flashes it after 2.2 s, and
            // by Summon_SetEnd, which tints it with Colors during the hit.
            RectEffect[4] = Rect_Set(0, 150, GameMain.COMMON_WIDTH, 470, 1, 1, new UIColor.whiteColor(), 0);
            RectEffect[4].globalCompositeOperation = "light";
            RectEffect[4].hidden = true;
            addChild(RectEffect[4]);

            //召喚ダメージ（攻撃１００回分）
            battleD.SummonHP[0] = GameMain.PlayerGameData.STR * 100;
            return;
		}
		/// <summary>
		/// Called on every timer tick. It does nothing while attacks are blocked, while an NPC turn
		/// or summon animation holds Char_NpcTurnFlg, or while a summon is already armed or running
		/// (SummonAttackInfo[0] not 0).
		/// </summary>
		public void Summon_Btn_Check()
		{
            if (battleD.AttackOffFlg != 0) return;
            if (Char_NpcTurnFlg != 0) return;
            if (GameMain.PlayerGameData.SummonAttackInfo[0] != 0) return;
            //攻撃回数が１００回たまったら召喚ボタン表示
            if (GameMain.gameD.CharAttackCnt[0] + GameMain.gameD.CharAttackCnt[1] + GameMain.gameD.CharAttackCnt[2] + GameMain.gameD.CharAttackCnt[3] < 100) return;

            // Each character's attack-count text flies to the button over 0.5 s. This matches the
            // 0.5 s wait in the button sequence below.
            for (int i = 0; i < 4; i++)
            {
                TextAttack[i].runAction(SKAction.moveTo(new CGPoint(SummonBtnPos[0], SummonBtnPos[1]), 0.5f));
            }
            // The button is reset to scale 0 and full alpha, waits for the texts to arrive, then
            // pops to 1.75 and back to 1. Summon_Btn_SetEnd runs only after the whole sequence.
            SummonEffect[0].runAction(SKAction.sequence(new SKAction[] { SKAction.scaleTo(0, 0), SKAction.fadeAlphaTo(1, 0), SKAction.hiddenOnForDuration(0), SKAction.waitForDuration(0.5f), SKAction.scaleTo(1.75f, 0.1f), SKAction.scaleTo(1, 0.1f) }), new Action(Summon_Btn_SetEnd));
            // SummonAttackInfo[0] stays 0 until Summon_Btn_SetEnd runs. Without this flag the next
            // ticks would pass every guard and start the animation again.
            Char_NpcTurnFlg = 1;
            return;
		}
		/// <summary>
		/// Completes arming. It zeroes the attack counters and returns each text below its
		/// character: y = CharPos y − height/2 − 15, so y 600 with height 200 gives 485.
		/// </summary>
		public void Summon_Btn_SetEnd()
		{
            for (int i = 0; i < 4; i++)
            {
                GameMain.gameD.CharAttackCnt[i] = 0;
                float x = CharPos[i][0];
                float y1 = CharPos[i][1];
                float y2 = Char[i].size.height;
                TextAttack[i].position.x = x;
                TextAttack[i].position.y = (y1 - y2 / 2) - 15;
                Char_AttackNumSet(i,1);
            }

            // State 1 makes the button tappable in touchesBegan and keeps Summon_Btn_Check idle.
            GameMain.PlayerGameData.SummonAttackInfo[0] = 1;
            GameMain.PlayerGameData.SummonAttackInfo[1] = 2;
            Char_NpcTurnFlg = 0;
            return;
		}
		/// <summary>
		/// Tap handler for an armed button. The button blows up to 5× while fading over 0.25 s, and
		/// the beam effect's callback continues to Summon_Btn_OnEnd.
		/// </summary>
		public void Summon_Btn_On()
		{
            SKAction action1 = SKAction.group(new SKAction[] { SKAction.scaleTo(5, 0.25f), SKAction.fadeAlphaTo(0f, 0.25f) });
            SKAction action2 = SKAction.sequence(new SKAction[] { action1, SKAction.hiddenOffForDuration(0f) });
            SummonEffect[0].runAction(action2);
            EffectLZ_BJ3_Draw(1, SummonBtnPos[0], SummonBtnPos[1], -640, 1136, 640, -200, 840, 1336, 80, 1, 0.5f, new Action(Summon_Btn_OnEnd));
            Sound_SE_Play_Start(5);
            // State 2 stops the tap test in touchesBegan from matching again, so a second tap
            // cannot launch a second summon.
            GameMain.PlayerGameData.SummonAttackInfo[0] = 2;
            return;
		}
		public void Summon_Btn_OnEnd()
		{
            Summon_Set();
            return;
		}

		/// <summary>
		/// Launches the eight summon sprites with staggered starts and schedules the screen flash.
		/// Each sprite's sequence ends in Summon_SetEnd(i).
		/// </summary>
		public void Summon_Set()
		{
            int i;
            float x, y, x1, y1, x2, y2;
            SKAction action0 = SKAction.repeatAction(new SKAction[] { SKAction.fadeAlphaTo(1f, 0), SKAction.fadeAlphaTo(0f, 0.25f) }, 1);
            // The flash waits 2.2 s so it lands while the sprites are in flight, then fades from
            // full alpha to 0 in 0.25 s.
            RectEffect[4].runAction(SKAction.sequence(new SKAction[] { SKAction.waitForDuration(2.2f), SKAction.hiddenOnForDuration(0), action0, SKAction.hiddenOffForDuration(0) }));
            RectEffect[4].color = ColorsLight[0];

            for (i = 0; i < 8; i++)
            {
                x = -640;
                y = 1136;
                x1 = MonsterPos[0][0] + 800;
                y1 = MonsterPos[0][1];
                x2 = -640;
                y2 = -100;

                // Sprite i starts i×0.1 s late, so sprite 7 starts 0.7 s after sprite 0. Each
                // sprite is reset to the launch point at 5× scale.
                SKAction action1 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration((float)i * 0.1f), SKAction.moveTo(new CGPoint(x, y), 0f), SKAction.scaleTo(5, 0f), SKAction.hiddenOnForDuration(0f) });
                // The coordinate variables are reused below. The points for this curve are built
                // here before being overwritten, so action2 and action4 get different paths.
                SKAction action2 = SKAction.group(new SKAction[] { SKAction.moveToBJ2(new CGPoint(x2, y2), new CGPoint(x1, y1), 1.5f), SKAction.scaleTo(0, 1.3f) });

                x1 = MonsterPos[0][0] - GameMain.cx;
                y1 = MonsterPos[0][1] - 100;
                x2 = MonsterPos[0][0] - 150;
                y2 = MonsterPos[0][1] - 100;
                // The extra i×0.01 s wait keeps the stagger, so sprite 0 always finishes first.
                // Summon_SetEnd relies on this order.
                SKAction action3 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(0.75f), SKAction.waitForDuration((float)i * 0.01f), SKAction.scaleTo(0f, 0f) });
                SKAction action4 = SKAction.group(new SKAction[] { SKAction.moveToBJ2(new CGPoint(x2, y2), new CGPoint(x1, y1), 0.2f), SKAction.scaleTo(1f, 0.19f) });
                // Only sprite 0 carries the launch sound, so it plays once and not eight times.
                if (i == 0)
                {
                    Summon[i].runAction(SKAction.sequence(new SKAction[] { action1, action2, action3, SKAction.playSoundFileNamed("SE_0005", 5, true), action4 }), new Action<int>(Summon_SetEnd), i);
                }
                else
                {
                    Summon[i].runAction(SKAction.sequence(new SKAction[] { action1, action2, action3, action4 }),new Action<int>(Summon_SetEnd), i);
                }

            }
            Sound_SE_Play_Start(5);
            return;
		}
        /// <summary>
        /// Runs when each summon sprite lands. If the same live monster is still there and the
        /// battle is not being left, the sprite shakes and flies off right. Sprite 0 also starts
        /// the hit effects and schedules Summon_Damage. Otherwise every sprite just flies off.
        /// </summary>
        public void Summon_SetEnd(int i)
        {
            float x, y;
            // Speed factor t = (10 − i) × 0.1. Sprite 0 gets 1.0 and sprite 7 gets 0.3, so later
            // sprites shake in shorter, faster cycles.
            float t = 10 - i;
            t *= 0.1f;

            x = MonsterPos[0][0] - 50;
            y = MonsterPos[0][1];

            if (battleD.MonsterFlg[0] == 2)
            {
                // Sprite 0 lands first and stores MonsterCnt[0]. A later sprite joins the attack
                // only if that count has not changed, meaning the monster was not replaced in
                // between.
                if (i == 0 || Summon_SetEnd_Cnt == battleD.MonsterCnt[0])
                {

                    if (GameMain.iventD.ReturnLose == 0 && GameMain.iventD.ReturnTimeOver == 0)
                    {

                        SKAction action3 = SKAction.repeatAction(SKAction.sequence(new SKAction[] { SKAction.scaleTo(1.2f, 0.2f * t), SKAction.scaleTo(1f, 0.2f * t) }), 3);
                        SKAction action1 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(x, y), 100f, 2f * t), SKAction.repeatAction(SKAction.animateWithColors(Colors, 0.1f * t), 2), action3 });
                        // The attack ends by moving the sprite off-screen to x 1280, above the
                        // monster.
                        SKAction action2 = SKAction.sequence(new SKAction[] { action1, SKAction.moveTo(new CGPoint(1280, y + 250), 0.3f), SKAction.hiddenOffForDuration(0) });

                        if (i == 0)
                        {
                            // Recorded before the other sprites land, so they can compare against
                            // it at the check above.
                            Summon_SetEnd_Cnt = battleD.MonsterCnt[0];
                            // The damage is applied once, when sprite 0 finishes its attack
                            // animation.
                            Summon[i].runAction(action2, new Action(Summon_Damage));

                            SKAction action4 = SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(1f, 0.15f), SKAction.scaleTo(2f, 0.8f), SKAction.rotateToXYZ((float)(0.2777778 * M_PI), (float)(0.2777778 * M_PI), (float)(0.22222222 * M_PI), 1.6f) });
                            SKAction action5 = SKAction.sequence(new SKAction[] { SKAction.scaleTo(0f, 0f), SKAction.fadeAlphaTo(0f, 0f), SKAction.hiddenOnForDuration(0), action4, SKAction.hiddenOffForDuration(0) });
                            SummonEffect[2].runAction(action5);

                            RectEffect[4].runAction(SKAction.sequence(new SKAction[] { SKAction.scaleTo(1f, 0f), SKAction.fadeAlphaTo(0f, 0f), SKAction.hiddenOnForDuration(0), SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(0.5f, 0.5f), SKAction.scaleTo(1f, 0.5f) }), SKAction.repeatAction(SKAction.animateWithColors(Colors, 0.1f), 2), SKAction.hiddenOffForDuration(0) }));
                            x = MonsterPos[0][0];
                            y = MonsterPos[0][1];
                            SKAction action6 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(x, y), 100f, 2.5f), SKAction.repeatAction(SKAction.animateWithColors(Colors, 0.1f), 2) });
                            Monster[0].runAction(action6);
                            // Summon_Damage sets ActionGuard back to 0 when the hit lands.
                            Monster[0].ActionGuard = 1;//Monster_RndMoveを止める
                            Char_RndMove(2f, 20);
                            Bg[0].runAction(SKAction.moveToRND(new CGPoint(ObjPos[0][0], ObjPos[0][1]), 20, 2f));
                            // Blocks Summon_Btn_Check and NPC turns until Summon_Damage clears it.
                            Char_NpcTurnFlg = 1;
                            GameMain.PlayerGameData.SummonAttackInfo[1] = 1;
                            Sound_SE_Play_Start(53);
                        }
                        else
                        {
                            Summon[i].runAction(action2);
                            Sound_SE_Play_Start(53);
                        }
                        return;
                    }
                }
            }

            // Path taken when the monster is not alive, has changed, or a retreat or time-over is
            // active. The sprites leave faster (0.4 s) and no damage is dealt.
            SKAction action7 = SKAction.sequence(new SKAction[] { SKAction.moveTo(new CGPoint(1280, y + 250), 0.4f), SKAction.hiddenOffForDuration(0) });
            if (i == 0)
            {
                // Sprite 0's callback clears the summon state, so the summon counts as used with
                // no hit.
                Summon[i].runAction(action7, new Action(Summon_SetEnd2));
            }
            else
            {
                Summon[i].runAction(action7);
            }
            return;
        }
        /// <summary>
        /// Returns both summon states to 0. Summon_Btn_Check can then arm a new summon once the
        /// counters reach 100 again.
        /// </summary>
        public void Summon_SetEnd2()
        {
            GameMain.PlayerGameData.SummonAttackInfo[0] = 0;
            GameMain.PlayerGameData.SummonAttackInfo[1] = 0;

            return;
        }
        /// <summary>
        /// Applies the stored summon damage to monster 0 and shows it. Whatever the monster's
        /// state, it releases Char_NpcTurnFlg and clears the summon state at the end.
        /// </summary>
        public void Summon_Damage()
		{
            SKAction action1, action2;
            SKAction action3, action4;

            float fsize = 35;
            // Damage texts use a ring of TEXT_DAMAGE_NUM slots, and DamageCnt[0] is the next slot.
            int i = battleD.DamageCnt[0];

            float x = MonsterPos[0][0];
            float y = MonsterPos[0][1];
            // The monster may have died or been replaced during the animation. In that case no
            // damage or text is produced.
            if (battleD.MonsterFlg[0] == 2)
            {
                UIColor Color = ColorsDamage[1];
                UIColor TextColor = ColorsWeapon[0];
                float yh;
                long v = 0;
                string text1;
                int flg = 1;
                v = battleD.SummonHP[0];
                text1 = v.ToString();

                x = battleD.MonsterDP[0] - 150;
                y = battleD.MonsterDP[1] - 20;
                // The text rises 387 points above its start over 2 s while it scales.
                yh = y - 387;
                TextDamage[i] = Message_Set(text1, x, y, TextColor, fsize, "nicomoji", "Center");
                // DamageCnt[1] counts every text ever shown. Until the ring has been filled once,
                // each slot gets a new child node. After that, the slot's existing node is
                // replaced.
                if (battleD.DamageCnt[1] < GameMain.TEXT_DAMAGE_NUM)
                {
                    objadd.MonsterDamage[i] = addChild(TextDamage[i]);
                }
                else
                {
                    chgChild(TextDamage[i], objadd.MonsterDamage[i]);
                }
                TextDamage[i].fontStyle = "Bold";
                TextDamage[i].xScale = 1;
                TextDamage[i].yScale = 1;
                TextDamage[i].hidden = false;
                battleD.DamageCnt[0]++;
                // Wraps the slot index. With 10 slots, index 9 goes back to 0.
                battleD.DamageCnt[0] %= GameMain.TEXT_DAMAGE_NUM;
                battleD.DamageCnt[1]++;
                if (flg == 1)
                {
                    action1 = SKAction.group(new SKAction[] { SKAction.scaleXTo(0.5f, 0.2f), SKAction.scaleYTo(3f, 0.2f) });
                    action2 = SKAction.group(new SKAction[] { SKAction.scaleXTo(1.5f, 0.1f), SKAction.scaleYTo(1.5f, 0.1f) });
                }
                else
                {
                    action1 = SKAction.group(new SKAction[] { SKAction.scaleXTo(0.5f, 0.2f), SKAction.scaleYTo(2f, 0.2f) });
                    action2 = SKAction.group(new SKAction[] { SKAction.scaleXTo(1f, 0.1f), SKAction.scaleYTo(1f, 0.1f) });
                }
                SKAction action6 = SKAction.sequence(new SKAction[] { action1, action2, SKAction.waitForDuration(1.2f), SKAction.hiddenOffForDuration(0) });
                SKAction action7 = SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(1, 0), action6, SKAction.moveTo(new CGPoint(x, yh), 2) });
                TextDamage[i].runAction(action7);

                x = MonsterPos[0][0];
                y = MonsterPos[0][1];
                float xr = 30;
                if (flg == 1)
                {
                    xr = 100;//召喚で暴れるところ
                }
                // DamageFlg[0] is 0 when no shake is in progress, and then the timed shake plays.
                // While Summon_Damage_End has not yet reset it, the shake is applied instantly.
                if (battleD.DamageFlg[0] == 0)
                {
                    action3 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(x + xr, y), 15, 0.05f), SKAction.animateWithColors(Color, 0.05f) });
                    action4 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(0.1f), action3, SKAction.moveTo(new CGPoint(x, y), 0.05f), SKAction.animateWithColors(Colors2, 0.1f) });
                }
                else
                {
                    action3 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(x + xr, y), 15, 0f), SKAction.animateWithColors(Color, 0f) });
                    action4 = SKAction.sequence(new SKAction[] { action3, SKAction.moveTo(new CGPoint(x, y), 0f), SKAction.animateWithColors(Colors2, 0f) });
                    if (flg != 1)
                    {
                        if (x + 30 - 15 <= Monster[0].position.x && GameMain.COMMON_FLM_CNT % 4 == 0)
                        {
                            Monster[0].position.x = x;
                            Monster[1].position.x = x;
                        }
                    }
                }
                Monster[0].ActionGuard = 0;
                // Only monster 0's sequence calls Summon_Damage_End, so the idle loop is restarted
                // once for both sprites.
                Monster[0].runAction(action4, new Action(Summon_Damage_End));
                Monster[1].runAction(action4);
                battleD.DamageFlg[0] = 1;

                battleD.MonsterHP[0] -= v;
                // HP is clamped at 0 and state 3 marks death. Monster_Bom_Set runs after the 0.8 s
                // death shake, and the HP text and gauge sprites are hidden.
                if (battleD.MonsterHP[0] <= 0)
                {//停止処理
                    battleD.MonsterHP[0] = 0;
                    battleD.MonsterFlg[0] = 3;

                    x = MonsterPos[0][0];
                    y = MonsterPos[0][1];
                    action3 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(x, y), 50, 0.8f), SKAction.animateWithColors(Colors, 0.1f), SKAction.scaleTo(0.9f, 0.8f) });
                    Monster[0].runAction(action3, new Action(Monster_Bom_Set));
                    action4 = SKAction.group(new SKAction[] { SKAction.moveToRND(new CGPoint(x, y), 50, 0.8f), SKAction.animateWithColors(Colors2, 0f), SKAction.hiddenOffForDuration(1.2f), SKAction.fadeAlphaTo(0f, 1.2f) });
                    Monster[1].runAction(action4);
                    Monster[1].hidden = false;
                    TextM[0].hidden = true;
                    TextM[1].hidden = true;
                    MonsterPT[0].hidden = true;
                    MonsterPT[1].hidden = true;
                    MonsterPT[2].hidden = true;
                    MonsterPT[3].hidden = true;
                    MonsterPT[1].xScale = 0f;
                    Sound_SE_Play_Start(21);
                }
                else
                {
                    // The gauge width is the share of HP left: 600 of 2000 gives 0.3.
                    MonsterPT[1].xScale = (float)((double)battleD.MonsterHP[0] / (double)battleD.MonsterHP[1]);
                }
                // Shows HP with group separators, for example 12345 becomes "12,345" under a
                // culture that uses commas.
                TextM[1].text = string.Format("{0:#,0}", battleD.MonsterHP[0]);
            }

            Char_NpcTurnFlg = 0;
            GameMain.PlayerGameData.SummonAttackInfo[1] = 2;

            // This resets both summon states to 0, overriding the value of 2 just written to
            // SummonAttackInfo[1].
            Summon_SetEnd2();
            return;
		}

		/// <summary>
		/// After the hit shake, both monster sprites jolt and settle back, then pulse between 1.1×
		/// and 1.0× forever. DamageFlg[0] returns to 0, so the next hit plays the timed shake.
		/// </summary>
		public void Summon_Damage_End()
		{
            float x, y;

            x = MonsterPos[0][0];
            y = MonsterPos[0][1];
            SKAction action1 = SKAction.sequence(new SKAction[]{
				SKAction.moveToRND(new CGPoint(x + 100, y), 50, 0.1f),
				SKAction.moveToRND(new CGPoint(x, y ), 20, 0.2f)
            });

            var R = SKAction.repeatActionForever(SKAction.sequence(new SKAction[] { SKAction.scaleTo(1.1f, 0.5f), SKAction.scaleTo(1.0f, 0.5f) }));

            battleD.DamageFlg[0] = 0;
            Monster[0].runAction(SKAction.sequence(new SKAction[] { action1, R }));
            Monster[1].runAction(SKAction.sequence(new SKAction[] { action1, R }));

            return;
		}


//　戦闘スタート


		public void didMoveToView(SKView view)
		{
            // 0.5 s fade when continuing to a later stage, and 1.0 s on the first stage.
            float FadeTime = 0.5f;

            GameMain.GodBtnOnCheck(0);

            battleD.InitCnt = 0;

            // StageCnt[0] 0 means a fresh run from the map select. Menu state and attack counters
            // are reset and the map's name, item and stage come from MapMasterData[SelectMap].
            // Later stages reload this scene with StageCnt[0] above 0 and keep this state.
            if (GameMain.gameD.StageCnt[0] == 0)
			{
                FadeTime = 1.0f;
                GameMain.menuD.MenuFlg[0] = 0;
                GameMain.menuD.MenuFlg[1] = 0;
                GameMain.menuD.MenuFlg[2] = 0;
                GameMain.menuD.MenuLevel[0] = 0;
                GameMain.menuD.MenuLevelCnt[0] = 0;
                GameMain.menuD.MenuScrollY = 0;
                GameMain.gameD.CharAttackCnt[0] = 0;
                GameMain.gameD.CharAttackCnt[1] = 0;
				GameMain.gameD.CharAttackCnt[2] = 0;
				GameMain.gameD.CharAttackCnt[3] = 0;	
                GameMain.gameD.MapNum = GameMain.PlayerGameData.SelectMap;
                GameMain.gameD.MapName = GameMain.MapMasterData[GameMain.gameD.MapNum].Name;
                GameMain.gameD.MapGetItem[0] = GameMain.MapMasterData[GameMain.gameD.MapNum].GetItem;
                GameMain.gameD.StageNum = GameMain.MapMasterData[GameMain.gameD.MapNum].StageID;
                GameMain.menuD.MenuMiniStageItem[0] = 0;
                MapClearTime_Set();
                IventOnDataClear();
            }
			GameMain_Menu_Init();
			// WindowP indexes follow Add order: 0 is window3, the menu scroll area used by the
			// touch handlers, then 1 window1, 2 window2 and 3 the footer.
			WindowP.Add(Sprite_Data_Make("window3",ObjPos[2][0],ObjPos[2][1],1,1,1f));
			addChild(WindowP[0]);

			Menu_Init();
			// The background name uses the map number padded to four digits, so map 7 gives
			// "battle_bg_0007".
			Bg.Add(Sprite_Data_Make("battle_bg_" + (ToString(string.Format("{0:D4}", GameMain.gameD.MapNum))), ObjPos[0][0], ObjPos[0][1], 1, 1, 1f));
			addChild(Bg[0]);

			WindowP.Add(Sprite_Data_Make("window1",ObjPos[1][0],ObjPos[1][1],1,1,1f));
			addChild(WindowP[1]);

			WindowP.Add(Sprite_Data_Make("window2",ObjPos[2][0],ObjPos[2][1],1,1,1f));				
			addChild(WindowP[2]);

			//下の黒背景は寄せる
			WindowP.Add(Sprite_Data_Make("footer_bg",GameMain.cx,BtnPos[0][1],1,1,1f));				
			addChild(WindowP[3]);

			for(int i = 0;i < 5;i++)
			{
				Btn1.Add(Sprite_Data_Make("button_tab_" +  (ToString(string.Format("{0:D2}",(i+1)))), BtnPos[i][0],BtnPos[i][1],1,1,1));
				// Lit tab sprites (Btn1) show only for the open tab, except tab 4, which is always
				// lit. The "_off" sprites (Btn2) are hidden for the open tab, so each tab shows
				// one state.
				if (GameMain.menuD.MenuFlg[1] != i&&i!=4)
				{
					Btn1[i].hidden = true;
				}
				addChild(Btn1[i]);
			}
			for(int i = 0;i < 5;i++)
			{
				Btn2.Add(Sprite_Data_Make("button_tab_" +  (ToString(string.Format("{0:D2}",(i+1))))+"_off",BtnPos[i][0],BtnPos[i][1],1,1,1));
                if (GameMain.menuD.MenuFlg[1] == i)
                {
                    Btn2[i].hidden = true;
                }
                addChild(Btn2[i]);
			}
			//召喚など
			BgPT.Add(Sprite_Data_Make("button_kago",ObjPos[3][0],ObjPos[3][1],1,1,1f));	
			BgPT[0].zPosition = 110;
			// The god button gets the highlight colour once PlayDayGodBtnNum reaches 5.
			if (GameMain.PlayerGameData.PlayDayGodBtnNum >= 5)
			{
				BgPT[0].color = ColorsLight[1];
			}
			addChild(BgPT[0]);
			BgPT.Add(Sprite_Data_Make("setting_btn",ObjPos[4][0],ObjPos[4][1],1,1,1f));	
			addChild(BgPT[1]);

            // Summon_Init comes after the monster setup because it reads MonsterPos for its effect
            // sprite.
            Monster_Init();
			Monster_Set();
            Item_Set_1();
			Char_Init(0);
			Weapon_Init(0);
			Map_Init();
			BgText_Init();
			BattleEffect_Set();
			Summon_Init();

            float x, y;
            x = 0;
            y = 150;
            float x1, y1;
            x1 = GameMain.COMMON_WIDTH;
            y1 = 470;

            // Three full-width flash rectangles. Index 1 draws with light blending above most
            // nodes (z 2000).
            RectEffect[0] = Rect_Set(x, y, x1, y1, 1, 1, new UIColor.whiteColor(), 0);
            addChild(RectEffect[0]);
            RectEffect[0].hidden = true;
            RectEffect[1] = Rect_Set(x, y, x1, y1, 1, 1, new UIColor.whiteColor(), 0);
            RectEffect[1].globalCompositeOperation = "light";
            RectEffect[1].zPosition = 2000;
            addChild(RectEffect[1]);
            RectEffect[1].hidden = true;


            RectEffect[2] = Rect_Set(x, y, x1, y1, 1, 1, new UIColor.whiteColor(), 0);
            addChild(RectEffect[2]);
            RectEffect[2].hidden = true;

            if (GameMain.skillonD.SkillCtlData[0] != 0)
            {
                Skill_EffectON(0);
            }

			if (GameMain.menuD.MenuFlg[1] != 2)
			{
				Menu_Change(GameMain.menuD.MenuFlg[1], 1);
			}

            MenuMini_Init();

            Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] = 0;
            Menu_Scroll(0);
            GameMain.menuD.MenuLevel[1] = 0;
            // A mini menu that was open before the reload is reopened. Return flag 1 opens mini
            // menu 4 instead of the saved tab's menu.
            if (GameMain.menuD.MenuLevel[0] != 0)
            {
                if (GameMain.menuD.MenuMiniReturnFlg == 0)
                {
                    MenuMiniON(GameMain.menuD.MenuFlg[1], GameMain.menuD.MenuFlg[2]);
                }
                else if (GameMain.menuD.MenuMiniReturnFlg == 1)
                {
                    MenuMiniON(4, 0);
                }
                GameMain.menuD.MenuLevelCnt[0] = 0;
            }

            GameMain_Gacha_Init();
            MenuIAPinit();

            Cmn.mesh_effect_01_off(6);
            Cmn.mesh_effect_01_alpha = 0.5f;
            Cmn.mesh_effect_01_scale = 1.05f;
            Cmn.mesh_effect_01_sortingOrder = 5000;
            Cmn.renderTexture_camera_reset(Cmn.camera4);

            Sound_Play_Start(0);
            Sound_SE_Play_Start(5);

			// The actors are frozen at once and only released by the fade-in callback, so nothing
			// moves or attacks during the fade. InitCnt is 1 after this.
			FadeIn_Set(FadeTime,new Action(Action_Start02));
			Action_Start01();
			battleD.InitCnt++;
			return;
		}

		//タッチ処理
		public void touchesBegan()
		{
            // Checks run in priority order and the first match returns. If no menu button is hit,
            // control falls through to the attack check at the end.
            int i;

            //タッチ防止処理
            if (battleD.AttackOffFlg != 0) { return; }

            //メニュー開いている最中
            if (GameMain.MainMenuFlg[1] == 1)
            {
                //WebView起動中
                if (WebView.WebViewFlg[0] == 0)
                {
                    // While the main menu is open, every tap goes to the menu, web view or gacha
                    // handler chosen by WebViewFlg[0], and nothing below runs.
                    GameMain_Menu_Tap();
                }
                else if (WebView.WebViewFlg[0] == 1)
                {
                    GameMain_WebView_Tap();
                }
                //ガチャ起動中
                else if (WebView.WebViewFlg[0] == 2)
                {
                    GameMain_Gacha_Tap();
                }

                return;
            }

            //設定ボタン
            if (SpriteKit_Touch_Check(BgPT[1]) == 1 && Effct_Flg[0] == 1)
            {
                //拡大縮小アクション
                BgPT[1].runAction(SKAction.sequence(new SKAction[] { SKAction.scaleTo(1.0f, 0.0f), SKAction.scaleTo(1.75f, 0.1f), SKAction.scaleTo(1.0f, 0.1f) }));

                //設定メニュー呼び出し
                GameMain_Menu_On();
                Sound_SE_Play_Start(1);
                return;
            }
            //神様ボタン
            if (SpriteKit_Touch_Check(BgPT[0]) == 1 && Effct_Flg[0] == 1)
            {
                GodBtnCheck();
                return;
            }
            //召喚ボタン
            if (SpriteKit_Touch_Check(SummonEffect[0]) == 1 && GameMain.PlayerGameData.SummonAttackInfo[0] == 1)
            {
                Summon_Btn_On();
                return;
            }

            //メニュー画面
            if (GameMain.menuD.MenuLevel[0] == 0 && GameMain.menuD.MenuLevel[1] == 0)
            {
                //メニュー画面のボタン
                for (i = 0; i < 5; i++)
                {
                    if ((SpriteKit_Touch_Check(Btn1[i]) == 1 || SpriteKit_Touch_Check(Btn2[i]) == 1) && Effct_Flg[0] == 1)
                    {
                        Menu_Change(i, 0);
                        Sound_SE_Play_Start(1);
                        return;
                    }
                }
                //メニュースクロール領域
                if (SpriteKit_Touch_Check(WindowP[0]) == 1 && Effct_Flg[0] == 1)
                {
                    Menu_ScrollStop();
                    // Counts touch-downs in the scroll area. Both touchesMoved and touchesEnded
                    // reset it.
                    GameMain.menuD.MenuLevelCnt[0]++;
                    return;
                }
            }
            //ミニメニューの場合ー＞レベル１の処理
            else if (GameMain.menuD.MenuLevel[0] == 1 && GameMain.menuD.MenuLevel[1] == 0)
            {
                //決定ボタン各種
                for (i = 0; i < 11; i++)
                {
                    // The mini menu's eleven action buttons are MenuMini[3] to MenuMini[13].
                    // MenuMiniBuyFlg blocks a second purchase while one is in progress.
                    if (SpriteKit_Touch_Check(MenuMini[3 + i]) == 1 && Effct_Flg[0] == 1)
                    {
                        if (MenuMiniBuyFlg == 0)
                        {
                            MenuMiniBuy(GameMain.menuD.MenuFlg[1], GameMain.menuD.MenuFlg[2], i, 0);
                            // Setting MenuLevel[1] stops touchesEnded from also treating this
                            // touch as a menu tap. touchesEnded clears it again.
                            GameMain.menuD.MenuLevel[1] = 1;
                            Sound_SE_Play_Start(1);
                        }
                        return;
                    }
                }
                //戻るボタン
                if (SpriteKit_Touch_Check(MenuMini[1]) == 1 && Effct_Flg[0] == 1)
                {
                    if (MenuMiniBuyFlg == 0)
                    {
                        MenuMiniOFF();
                        GameMain.menuD.MenuLevel[1] = 1;
                        Sound_SE_Play_Start(2);
                    }
                    return;
                }
            }

            //戦闘画面（メニューウィンドウより上）
            if (SpriteKit_Touch_Check(Bg[0]) == 1 && SpriteKit_Touch_Check(WindowP[0]) == 0 && Effct_Flg[0] == 1)
            {
                Char_Attack(0);
            }
		}

		//スワイプ処理
		public void touchesMoved()
		{
            //ゲームプレイ以外は処理を飛ばす
            if (battleD.AttackOffFlg != 0) { return; }

            //メニュー開いている最中
            if (GameMain.MainMenuFlg[1] != 0) { return; }

            // Drags the menu by the inverted vertical move. When Menu_Scroll reports 1,
            // MenuLevel[2] marks the touch as a drag so touchesEnded will not treat it as a tap.
            if (SpriteKit_Touch_Check(WindowP[0]) == 1 && Effct_Flg[0] == 1 && GameMain.menuD.MenuLevel[0] == 0)
            {
                if (Menu_Scroll(Cmn.move_wh[1] * -1) == 1) { GameMain.menuD.MenuLevel[2] = 1; }
            }

            //連打防止
            GameMain.menuD.MenuLevelCnt[0] = 0;
		}

		public void touchesEnded()
		{
            //メニュー開いている最中
            if (GameMain.MainMenuFlg[1] != 0) { return; }

            // A touch counts as a menu tap only if it ended inside the menu window with no mini
            // menu open, was not already handled in touchesBegan, and was not a scroll or drag.
            if (battleD.AttackOffFlg == 0 &&
                SpriteKit_Touch_Check(WindowP[0]) == 1 && Effct_Flg[0] == 1 &&
                GameMain.menuD.MenuLevel[0] == 0 && GameMain.menuD.MenuLevel[1] == 0 &&
                Menu_ScrollDecSet() == 0 && GameMain.menuD.MenuLevel[2] == 0 && Cmn.mouse_flg[(int)g_mouseH.MOUSE1DRAG] == 0
            )
            {
                Menu_Tap();
            }

            //連打防止
            GameMain.menuD.MenuLevelCnt[0] = 0;
            GameMain.menuD.MenuLevel[1] = 0;
            GameMain.menuD.MenuLevel[2] = 0;

            //アイコンゆれ終了用
            int num = MenuIcnGet();
            // MenuIcnGet returns -1 when no icon is shaking.
            if (num != -1)
            {
                MenuIcn[num].zRotation = 0.0f;
            }
		}

		//裏動作開始
		public void Action_Start01()
		{
            // Freezes all monster, character and weapon sprites until Action_Start02 runs after
            // the fade-in.
            Monster[0].ActionStop = 1;
            Monster[1].ActionStop = 1;
            Char[0].ActionStop = 1;
            Char[1].ActionStop = 1;
            Char[2].ActionStop = 1;
            Char[3].ActionStop = 1;
            Weapon[0].ActionStop = 1;
            Weapon[1].ActionStop = 1;
            Weapon[2].ActionStop = 1;
            Weapon[3].ActionStop = 1;
			return;
		}
		//動作開始
		public void Action_Start02()
		{
			// Both timers repeat every 0.01 s until Action_End01 invalidates them. Setup finishes
			// before they start.
			Set_Timer10 = NSTimer.scheduledTimerWithTimeInterval(0.01f,this,new Action(Timer_Check10),null,true);
			Set_TimerMenu = NSTimer.scheduledTimerWithTimeInterval(0.01f,this,new Action(Menu_Timer),null,true);

            Monster[0].ActionStop = 0;
			Monster[1].ActionStop = 0;
			Char[0].ActionStop = 0;
            Char[1].ActionStop = 0;
            Char[2].ActionStop = 0;
            Char[3].ActionStop = 0;
            Weapon[0].ActionStop = 0;
            Weapon[1].ActionStop = 0;
            Weapon[2].ActionStop = 0;
            Weapon[3].ActionStop = 0;
			Char_NpcTurnFlg = 0;
			FadeEffect[0].hidden = true;
            // The start text begins rotated −90° at 50× scale and spins upright to 1× in 0.25 s.
            Text[0].zRotation = (-0.5f * M_PI);

            SKAction action1 = SKAction.group(new SKAction[] { SKAction.scaleTo(1f, 0.25f), SKAction.rotateToAngle(0f, 0.25f, false) });
            Text[0].runAction(SKAction.sequence(new SKAction[] { SKAction.scaleTo(50f, 0f), SKAction.hiddenOnForDuration(0f), action1, SKAction.rotateToAngle(0f, 0f, false) }));
            return;
		}

        /// <summary>
        /// Per-tick battle step. Summon_Btn_Check runs after Char_NpcTurn, so a flag set during the
        /// NPC turn is seen on the same tick.
        /// </summary>
        public void Timer_Check10()
        {
            Char_NpcTurn();
            MapClearTime_Dec();
            Summon_Btn_Check();
            Char_AutoAttack_Check();
            return;
        }

		public void ReturnLose_End()
		{
			// addNum −1 means this sprite is not yet in the scene, so it is added. Otherwise it
			// replaces the node added earlier.
			Mes[0] = Sprite_Data_Make("returnfont",1280,ObjPos[0][1],1,1,0);
			if (Mes[0].addNum == -1)
			{
				objadd.Mes[0] = addChild(Mes[0]);
			}
			else
			{
				chgChild(Mes[0],objadd.Mes[0]);
			}

			SKAction action1 = SKAction.group(new SKAction[] { SKAction.fadeAlphaTo(1f, 0.5f), SKAction.moveTo(new CGPoint(GameMain.cx, ObjPos[0][1]), 0.5f) });
			SKAction action2 = SKAction.group(new SKAction[] { SKAction.moveTo(new CGPoint(-320f, ObjPos[0][1]), 0.5f), SKAction.fadeAlphaTo(0f, 0.5f) });
			// The banner slides in from the right over 0.5 s, holds for 1.5 s, then slides out
			// left while fading. Next_End runs after about 2.5 s.
			SKAction action3 = SKAction.sequence(new SKAction[] { action1, SKAction.waitForDuration(1.5f), action2 });
			Mes[0].runAction(action3,new Action(Next_End));

			Char_ReturnLoseMove();
			Sound_SE_Play_Start(20);
			return;
		}
		/// <summary>
		/// Commits the in-battle jewel counts to the player data, then picks the exit. Retreat or
		/// time-over returns to God_Room after 1 s. StageClear[0] 0 moves to the next stage by
		/// reloading this scene. StageClear[0] 1 records the map clear and returns to God_Room
		/// after 8 s.
		/// </summary>
		public void Next_End()
		{
			//宝石の保留分を書き込む
			MenuIAPoff();
			GameMain.PlayerGameData.Jewel1 = GameMain.gameD.GameItemCnt[0];
			GameMain.PlayerGameData.Jewel2 = GameMain.gameD.GameItemCnt[1];
			GameMain.PlayerGameData.Jewel3 = GameMain.gameD.GameItemCnt[2];
			GameMain.PlayerGameData.Jewel4 = GameMain.gameD.GameItemCnt[3];


            if (GameMain.iventD.ReturnLose != 0 || GameMain.iventD.ReturnTimeOver != 0)
            {//戦闘逃げるもしくは２０分戦闘
                Action_End01();
                Bg[0].runAction(SKAction.waitForDuration(1f), new Action(Action_End03a));
            }
            else if (battleD.StageClear[0] == 0)
            {//戦闘負け
                // Reloading with a nonzero StageCnt[0] skips the fresh-run reset in didMoveToView.
                GameMain.gameD.StageCnt[0]++;//次のステージへ
                Action_End01();
                FadeOut_Set(0.5f, new Action(Action_End02));
                Sound_SE_Play_Start(5);
            }
            else if (battleD.StageClear[0] == 1)
            {//戦闘勝ち
                SKAction action1 = SKAction.repeatActionForever(SKAction.sequence(new SKAction[] { SKAction.scaleTo(1.1f, 3f), SKAction.scaleTo(0.9f, 3f) }));
                Mes[0].runAction(action1);
                // The map's reward item is granted only the first time. Flag 1 marks it owned, and
                // MenuMiniStageItem[0] holds it for display.
                if (GameMain.ItemMasterData[GameMain.gameD.MapGetItem[0]].Flag == 0)
                {
                    GameMain.menuD.MenuMiniStageItem[0] = GameMain.gameD.MapGetItem[0];
                    GameMain.ItemMasterData[GameMain.gameD.MapGetItem[0]].Flag = 1;
                }
                GameMain.iventD.ReturnClearOld = GameMain.gameD.MapNum;
                // First clear of the newest open map. The next map is unlocked only if it exists
                // (index ≤ MAP_MAX_NUM), and ReturnClearOld is cleared so only ReturnClear reports
                // this clear.
                if (GameMain.PlayerGameData.NewOpenMap == GameMain.gameD.MapNum)
                {//初めてのマップクリア
                    if (GameMain.gameD.MapNum + 1 <= GameMain.MAP_MAX_NUM)
                    {
                        GameMain.MapMasterData[GameMain.gameD.MapNum + 1].Flag = 1;
                    }

                    GameMain.PlayerGameData.NewOpenMap = GameMain.gameD.MapNum + 1;

                    GameMain.iventD.ReturnClear = GameMain.gameD.MapNum;
                    GameMain.iventD.ReturnClearOld = 0;
                }
                else if (GameMain.gameD.MapNum == GameMain.MAP_MAX_NUM)
                {
                    // Replaying the last map only increases this counter.
                    GameMain.PlayerGameData.Stage20Cnt++;
                }

                Action_End01();
                Bg[0].runAction(SKAction.waitForDuration(8f), new Action(Action_End03b));
            }

            return;
		}
		/// <summary>
		/// Stops both timers and turns off the mesh effect. Clearing Effct_Flg[0] makes the touch
		/// handlers ignore the buttons, tabs and attacks.
		/// </summary>
		public void Action_End01()
		{
            if (Set_Timer10 != null)
            {
                Set_Timer10.invalidate();
            }
            if (Set_TimerMenu != null)
            {
                Set_TimerMenu.invalidate();
            }
            Cmn.mesh_effect_01_off(6);
            Cmn.renderTexture_camera_reset(Cmn.camera4);
            Effct_Flg[0] = 0;
            return;
		}
		/// <summary>
		/// Polls every 0.1 s, using a wait action on the background, until the god button and a
		/// mini-menu purchase have finished, then reloads this scene.
		/// </summary>
		public void Action_End02()
		{
            if (GodBtnFlg == 0 && MenuMiniBuyFlg == 0)
            {
                Scene_Change("Tap_Game", 0);
            }
            else
            {
                Bg[0].runAction(SKAction.waitForDuration(0.1f), new Action(Action_End02));
            }
			return;
		}

        public void Action_End03a()
        {
            FadeOut_Set(0.75f,new Action(Action_End04));
            Sound_SE_Play_Start(5);
            return;
        }
		public void Action_End03b()
		{
            // StageClear[1] makes the fade and scene change happen once even if this runs again.
            if (battleD.StageClear[1] == 0)
            {
                battleD.StageClear[1] = 1;
                FadeOut_Set(0.75f,new Action(Action_End04));
                Sound_SE_Play_Start(5);
            }
            return;
		}
        public void Action_End04()
        {
            Scene_Change("God_Room", 0);
            return;
        }
	}
}
