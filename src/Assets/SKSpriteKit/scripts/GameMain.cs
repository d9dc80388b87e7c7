/*
 * Drives the battle screen of a tap game: attack lunges with matching weapon and attack-text
 * motion, beams from the attacker to a hit point on the monster, hit sprites, group moves and
 * jumps, a reward button that pays gold through 20 flying coins, jewel pickups that fly to their
 * counters, and a map progress gauge. Hit, beam and item sprites come from fixed pools, each
 * driven by a counter pair. Index [0] wraps modulo the pool size and picks the slot. Index [1]
 * counts every use, so the first pass adds nodes to the scene and later passes swap them in with
 * chgChild. Completion callbacks passed to runAction chain the steps, such as clearing the attack
 * flag or crediting gold.
 */
using System;

using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;


public partial class GameMain : SKSpriteKit
{
public partial class Tap_Game : GameMain
{
    /// <summary>
    /// Plays one attack for slot num, where slot 0 takes the player branches and the other slots
    /// take the NPC branches. Returns before anything is counted, drawn or damaged while
    /// battleD.AttackOffFlg is nonzero.
    /// </summary>
    public void Char_Attack(int num)
    {
        var x = CharPos[num][0];
        var y = CharPos[num][1];

        // Timings: [0] is the per-frame time of the attack animation, [1] the lunge time, [2] the
        // pause before returning and [3] the return time.
        var sec = new float[] { 0.025f, 0.10f, 0.05f , 0.05f };

        if (battleD.AttackOffFlg != 0) return;

        // A repeat player attack that starts before Char_AttackEnd has cleared the flag uses a
        // faster frame rate and no pause or return time. If the sprite is still 25 or more units
        // forward of home, it and the weapon snap back so the new lunge starts from home.
        if (num == 0 && Char_Attack_Flg[num] == 1) 
        {
            sec = new float[] { 0.0166f , 0.10f , 0.0f , 0.0f };

            if (CharPos[num][0] + 25 <= Char[num].position.x)
            {
                Char[num].position.x = CharPos[num][0];
                Weapon[num].position.x = CharPos[num][0];
            }
        }

        var ac1 = SKAction.animateWithTextures(char_tex[num][1], sec[0]);
        var ac2 = SKAction.group(new SKAction[] { ac1 , SKAction.moveToAdd(new CGPoint(x+50,y),sec[1]) } );
        var ac3 = SKAction.sequence(new SKAction[] { ac2 , SKAction.setTexture(char_tex[num][0][0]), SKAction.waitForDuration(sec[2]), SKAction.moveTo(new CGPoint(x,y),sec[3]) } );
        // Char_AttackEnd runs only when this whole sequence finishes, so the flag set below stays
        // 1 for the full lunge and return.
        Char[num].runAction(ac3, Char_AttackEnd, num );

        ac1 = SKAction.animateWithTextures(weapon_tex[num][1], sec[0]);
        ac2 = SKAction.group(new SKAction[] { ac1, SKAction.moveToAdd(new CGPoint(x + 50, y), sec[1]) });
        ac3 = SKAction.sequence(new SKAction[] { ac2, SKAction.setTexture(weapon_tex[num][0][0]), SKAction.waitForDuration(sec[2]), SKAction.moveTo(new CGPoint(x, y), sec[3]) });
        Weapon[num].runAction(ac3);
        // Set after the actions start; the next call reads it to choose the fast path above.
        Char_Attack_Flg[num] = 1;

        gameD.CharAttackCnt[num]++;

        Char_AttackNumSet(num , 1);

        var y1 = TextAttack[num].position.y;

        // The attack text pops to 5x scale at once and shrinks to 1 over 0.1 s, while following
        // the lunge; its sequence waits sec[2] twice, so its pause is twice the character's.
        var ac4 = SKAction.sequence(new SKAction[] { SKAction.scaleTo(5.0f, 0f), SKAction.scaleTo(1.0f, 0.1f) });
        var ac5 = SKAction.sequence(new SKAction[] { SKAction.moveToAdd(new CGPoint(x + 50, y1), sec[1]) , SKAction.waitForDuration(sec[2]) , SKAction.waitForDuration(sec[2]), SKAction.moveTo(new CGPoint(x, y1), sec[3]) });
        var ac6 = SKAction.group(new SKAction[] { ac4, ac5 });
        TextAttack[num].runAction(ac6);

        // When the monster flag [0] is 2, Effect_Draw refreshes battleD.MonsterDP, and that hit
        // point is the end point of every beam drawn below.
        Effect_Draw(battleD.CharEffect[num]);


        float x2 , y2;
        int i;

        // The player's beam pattern comes from the equipped weapon's AddP and an NPC's from its
        // Type. Value 2 draws one straight beam from offset TypeData[0..1]; value 3 draws five
        // beams, so TypeData must hold at least 10 numbers.
        if (num == 0)
        {
            if (WeaponMasterData[PlayerGameData.CharWeapon[num]].AddP == 2)
            {
                x2 = WeaponMasterData[PlayerGameData.CharWeapon[num]].TypeData[0];
                y2 = WeaponMasterData[PlayerGameData.CharWeapon[num]].TypeData[1];

                EffectLZ_Draw(1, x + x2, y + y2, battleD.MonsterDP[0], battleD.MonsterDP[1]);
            }
            else if (WeaponMasterData[PlayerGameData.CharWeapon[num]].AddP == 3)
            {                
                for (i=0;i < 5; i++)
                {
                    x2 = WeaponMasterData[PlayerGameData.CharWeapon[num]].TypeData[(i * 2)];
                    y2 = WeaponMasterData[PlayerGameData.CharWeapon[num]].TypeData[(i * 2) + 1];

                    // Beam i starts at offset (TypeData[2i], TypeData[2i+1]). Its extra point lies
                    // halfway in x between start and hit point, with y shifted from the start by
                    // random(400) - 200, so each of the five beams bends differently.
                    EffectLZ_BJ2_Draw(0, x + x2, y + y2, battleD.MonsterDP[0], battleD.MonsterDP[1], (x + x2 + battleD.MonsterDP[0]) / 2, y + y2 + (random(400) - 200), 20 , 0.25f, 0.125f, null);
                }
            }                      
        }
        else if (num != 0)
        {
            if (NpcMasterData[PlayerGameData.CharNum[num]].Type == 2)
            {
                x2 = NpcMasterData[PlayerGameData.CharNum[num]].TypeData[0];
                y2 = NpcMasterData[PlayerGameData.CharNum[num]].TypeData[1];

                EffectLZ_Draw(1, x + x2, y + y2, battleD.MonsterDP[0], battleD.MonsterDP[1]);
            }
            else if (NpcMasterData[PlayerGameData.CharNum[num]].Type == 3)
            {
                for (i = 0;i < 5; i++)
                {
                    x2 = NpcMasterData[PlayerGameData.CharNum[num]].TypeData[(i * 2)];
                    y2 = NpcMasterData[PlayerGameData.CharNum[num]].TypeData[(i * 2) + 1];

                    EffectLZ_BJ2_Draw(0, x + x2, y + y2, battleD.MonsterDP[0], battleD.MonsterDP[1], (x + x2 + battleD.MonsterDP[0]) / 2, y + y2 + (random(400) - 200), 20 , 0.25f, 0.125f, null);
                }
            }
        }        

        // Damage is applied after all visuals for this attack are queued.
        Monster_Damage(num);

        // The sound id is 50 plus the EffectID of battleD.CharWeapon[num]; it is taken for NPC
        // slots as well, e.g. EffectID 3 plays sound 53.
        var eft = WeaponMasterData[battleD.CharWeapon[num]].EffectID;
        Sound_SE_Play_Start(50 + eft);
    }

    public void Char_AttackEnd(int num)
    {
        Char_Attack_Flg[num] = 0;
    }

    public void Char_NextMove()
    {
        for(int i=0; i<4; i++) 
        {
            // After 1.5 s, all four characters and weapons slide to x = 840 over 0.5 s; attack
            // texts are hidden at once.
            Char[i].runAction(SKAction.sequence(new SKAction[] { SKAction.waitForDuration(1.5f), SKAction.moveToX(840 , 0.5f) }));
            Weapon[i].runAction(SKAction.sequence(new SKAction[] { SKAction.waitForDuration(1.5f), SKAction.moveToX(840 , 0.5f) }));
            TextAttack[i].hidden = true;
        }
    }

    public void Char_ReturnLoseMove()
    {
        for (int i = 0; i < 4; i++)
        {
            // A rotation of pi about the Y axis with zero duration flips the sprite, then it walks
            // off to x = -200. The same ac1 instance goes into both sequences.
            var ac1 = SKAction.rotateToXYZ(0.0f * M_PI, 1.0f * M_PI, 0.0f * M_PI, 0.0f);
            Char[i].runAction(SKAction.sequence(new SKAction[] { SKAction.waitForDuration(1.5f), ac1 , SKAction.moveToX(-200, 0.5f) }));
            Weapon[i].runAction(SKAction.sequence(new SKAction[] { SKAction.waitForDuration(1.5f), ac1, SKAction.moveToX(-200, 0.5f) }));
            TextAttack[i].hidden = true;
        }
    }

    public void Char_RndMove(float time, int len)
    {
        for (int i = 0; i < 4; i++)
        {
            var x = Char[i].position.x;
            var y = Char[i].position.y;

            // The move is built from the character's current position, and the same action object
            // is run on the weapon too.
            var ac1 = SKAction.moveToRND(new CGPoint(x,y), len, time);
            Char[i].runAction(ac1);
            Weapon[i].runAction(ac1);
            TextAttack[i].hidden = true;
        }
    }

    public void Char_Jump_Rep(int cnt)
    {
        // Each character gets its own random delay up to 0.2 s. The delay is inside the repeated
        // sequence, so the jumps stay staggered on every cycle.
        var wait = random(0.2f);
        Char_Jump(0, cnt, wait , Char_JumpEnd);
        wait = random(0.2f);
        Char_Jump(1, cnt, wait, Char_JumpEnd);
        wait = random(0.2f);
        Char_Jump(2, cnt, wait, Char_JumpEnd);
        wait = random(0.2f);
        Char_Jump(3, cnt, wait, Char_JumpEnd);
    }

    public void Char_Jump(int num,int rep , float wait , System.Action<int> CallBack)
    {
        var x = CharPos[num][0];
        var y = CharPos[num][1];

        var ac1 = SKAction.waitForDuration(wait);
        // Each cycle dips 25 below the home position from CharPos over 0.15 s, then returns in 0.1
        // s. The home point is used rather than the current position, so a displaced sprite ends
        // at home.
        var ac2 = SKAction.moveToAdd(new CGPoint(x, y - 25), 0.15f);
        var ac3 = SKAction.sequence(new SKAction[] { ac1, ac2, SKAction.moveTo(new CGPoint(x,y), 0.1f) });

        // Only the character action carries the callback; the weapon repeats the same sequence
        // without one.
        Char[num].runAction(SKAction.repeatAction(ac3, rep), CallBack, num);
        Weapon[num].runAction(SKAction.repeatAction(ac3, rep));
        TextAttack[num].hidden = true;
    }

    public void Char_JumpEnd(int num)
    {
    }

    //-----------------------------------else-------------------------------------------

    public void Effect_Set(int num, int ID)
    {
        // Sheet names pad the ID to four digits, e.g. ID 7 reads "eft_0007". Each of the five
        // frames is cut using index i together with the 5 and 1 passed to Texture_Make_TexSize.
        effect_tex[num] = new SKTexture[5];

        for (var i = 0; i < 5; i++)
        {
            effect_tex[num][i] = Texture_Make_TexSize(i, 0, "eft_" + ToString(string.Format("{0:D4}", ID)), 5 , 1 );
        }
    }

    /// <summary>
    /// Draws nothing unless battleD.MonsterFlg[0] is 2. For the first EFFECT_NUM draws the node is
    /// added to the scene; after that it replaces the node stored in the same slot.
    /// </summary>
    public void Effect_Draw(int effect_tex_num)
    {
        var cnt = battleD.EffectCnt[0];
        if (battleD.MonsterFlg[0] == 2)
        {
            Effect[cnt] = SKSpriteNode.init(effect_tex[effect_tex_num][0]);

            if (battleD.EffectCnt[1] < EFFECT_NUM)
            {
                objadd.Effect[cnt] = addChild(Effect[cnt]);
            }
            else
            {
                chgChild(Effect[cnt], objadd.Effect[cnt]);
            }

            float x, y, sx, sy;
            var mx = MonsterPos[0][0];
            var my = MonsterPos[0][1];

            sx = battleD.MonsterSize[0];
            sy = battleD.MonsterSize[1];

            // The random offset scatters hits around the monster centre. For a monster 200 wide, x
            // is random(100) - 50.
            x = random(sx / 2) - sx / 4;
            y = random(sy / 2) - sy / 4;

            battleD.MonsterDP[0] = mx + x;
            battleD.MonsterDP[1] = my + y;

            Effect[cnt].position = new CGPoint(mx + x, my + y);
            Effect[cnt].xScale = 1.0f;
            Effect[cnt].yScale = 1.0f;
            Effect[cnt].alpha = 1.0f;
            Effect[cnt].hidden = true;

            var ac1 = SKAction.animateWithTextures(effect_tex[effect_tex_num], 0.05f);
            var ac2 = SKAction.fadeAlphaTo(0, 0.1f);
            SKAction ac3;
            // With DamageFlg[0] at 0, the animation starts after a 0.1 s wait. In the damage case
            // the sprite is unhidden now and animates at once. Both cases fade over 0.1 s and end
            // with a hidden action.
            if (battleD.DamageFlg[0] == 0)
            {
                ac3 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(0.1f) , SKAction.hiddenOnForDuration(0), ac1, ac2, SKAction.hiddenOffForDuration(0) });
            }
            else
            {
                Effect[cnt].hidden = false;
                ac3 = SKAction.sequence(new SKAction[] { ac1, ac2, SKAction.hiddenOffForDuration(0) });
            }

            Effect[cnt].runAction(ac3);

            // Slot index wraps, e.g. with EFFECT_NUM 10 the slot after 9 is 0. Index [1] keeps
            // growing, so reaching EFFECT_NUM marks the pool as filled once.
            battleD.EffectCnt[0]++;
            battleD.EffectCnt[0] %= EFFECT_NUM;
            battleD.EffectCnt[1]++;
        }
    }

    /// <summary>
    /// Straight beam: the texture index is taken modulo 4, and the node sits at the end point. It
    /// is drawn from (Sx, Sy) to there by lineToLZ. The fade starts at 0.2 s and lasts 0.1 s,
    /// running in parallel with the draw.
    /// </summary>
    public void EffectLZ_Draw(int effect_tex_num , float Sx , float Sy , float Ex , float Ey)
    {
        var cnt = battleD.EffectLZCnt[0];
        EffectLZ[cnt] = new SKLineNode(effectlz_tex[effect_tex_num % 4]);

        EffectLZ[cnt].globalCompositeOperation = "light";
        EffectLZ[cnt].lineWidth = 20;

        if (battleD.EffectLZCnt[1] < EFFECT_LZ_NUM)
        {
            objadd.EffectLZ[cnt] = addChild(EffectLZ[cnt]);
        }
        else
        {
            chgChild(EffectLZ[cnt], objadd.EffectLZ[cnt]);
        }

        EffectLZ[cnt].position = new CGPoint(Ex, Ey);
        EffectLZ[cnt].xScale = 1.0f;
        EffectLZ[cnt].yScale = 1.0f;
        EffectLZ[cnt].alpha = 1.0f;
        EffectLZ[cnt].hidden = false;

        var ac1 = SKAction.lineToLZ(new CGPoint(Sx,Sy) , EffectLZ[cnt].position, 0.25f , 0.125f);
        var ac2 = SKAction.fadeAlphaTo(0, 0.1f);
        var ac3 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(0.2f), ac2, SKAction.hiddenOffForDuration(0) });
        var ac4 = SKAction.group(new SKAction[] { ac1 , ac3});

        EffectLZ[cnt].runAction(ac4);

        battleD.EffectLZCnt[0]++;
        battleD.EffectLZCnt[0] %= EFFECT_LZ_NUM;
        battleD.EffectLZCnt[1]++;
    }


    /// <summary>
    /// Same pooling as EffectLZ_Draw, but width and timings are parameters, and one extra point
    /// (Px1, Py1) goes to lineToBJ2LZ. The fade starts after sec1 and lasts sec2.
    /// </summary>
    public void EffectLZ_BJ2_Draw(int effect_tex_num, float Sx, float Sy, float Ex, float Ey , float Px1 , float Py1 , float w , float sec1, float sec2 , Action func)
    {
        var cnt = battleD.EffectLZCnt[0];
        EffectLZ[cnt] = new SKLineNode(effectlz_tex[effect_tex_num % 4]);

        EffectLZ[cnt].globalCompositeOperation = "light";
        EffectLZ[cnt].lineWidth = w;

        if (battleD.EffectLZCnt[1] < EFFECT_LZ_NUM)
        {
            objadd.EffectLZ[cnt] = addChild(EffectLZ[cnt]);
        }
        else
        {
            chgChild(EffectLZ[cnt], objadd.EffectLZ[cnt]);
        }

        EffectLZ[cnt].position = new CGPoint(Ex, Ey);
        EffectLZ[cnt].xScale = 1.0f;
        EffectLZ[cnt].yScale = 1.0f;
        EffectLZ[cnt].alpha = 1.0f;
        EffectLZ[cnt].hidden = false;

        var ac1 = SKAction.lineToBJ2LZ(new CGPoint(Sx, Sy), EffectLZ[cnt].position , new CGPoint(Px1 , Py1) , sec1, sec2);
        var ac2 = SKAction.fadeAlphaTo(0, sec2);
        var ac3 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(sec1), ac2, SKAction.hiddenOffForDuration(0) });
        var ac4 = SKAction.group(new SKAction[] { ac1, ac3 });

        // func runs once the grouped action ends; Char_Attack passes null.
        EffectLZ[cnt].runAction(ac4, func);

        battleD.EffectLZCnt[0]++;
        battleD.EffectLZCnt[0] %= EFFECT_LZ_NUM;
        battleD.EffectLZCnt[1]++;
    }


    /// <summary>
    /// Same as EffectLZ_BJ2_Draw, but with two extra points passed to lineToBJ3LZ.
    /// </summary>
    public void EffectLZ_BJ3_Draw(int effect_tex_num, float Sx, float Sy, float Ex, float Ey , float Px1 , float Py1 , float Px2 , float Py2  , float w, float sec1, float sec2, Action func)
    {
        var cnt = battleD.EffectLZCnt[0];
        EffectLZ[cnt] = new SKLineNode(effectlz_tex[effect_tex_num % 4]);

        EffectLZ[cnt].globalCompositeOperation = "light";
        EffectLZ[cnt].lineWidth = w;

        if (battleD.EffectLZCnt[1] < EFFECT_LZ_NUM)
        {
            objadd.EffectLZ[cnt] = addChild(EffectLZ[cnt]);
        }
        else
        {
            chgChild(EffectLZ[cnt], objadd.EffectLZ[cnt]);
        }

        EffectLZ[cnt].position = new CGPoint(Ex, Ey);
        EffectLZ[cnt].xScale = 1.0f;
        EffectLZ[cnt].yScale = 1.0f;
        EffectLZ[cnt].alpha = 1.0f;
        EffectLZ[cnt].hidden = false;

        var ac1 = SKAction.lineToBJ3LZ(new CGPoint(Sx, Sy), EffectLZ[cnt].position, new CGPoint(Px1, Py1), new CGPoint(Px2 , Py2), sec1, sec2);
        var ac2 = SKAction.fadeAlphaTo(0, sec2);
        var ac3 = SKAction.sequence(new SKAction[] { SKAction.waitForDuration(sec1), ac2, SKAction.hiddenOffForDuration(0) });
        var ac4 = SKAction.group(new SKAction[] { ac1, ac3 });

        EffectLZ[cnt].runAction(ac4, func);

        battleD.EffectLZCnt[0]++;
        battleD.EffectLZCnt[0] %= EFFECT_LZ_NUM;
        battleD.EffectLZCnt[1]++;
    }


    public void BattleEffect_Set()
    {
        // Two overlay sprites, from sheets "btl_0001" and "btl_0002", are placed on the monster
        // and stay hidden until shown.
        BattleEffect[0] = Sprite_Data_Make("btl_" + ToString(string.Format("{0:D4}", 1)), MonsterPos[0][0], MonsterPos[0][1], 0, 0, 1);
        BattleEffect[0].globalCompositeOperation = "light";
        BattleEffect[0].hidden = true;
        addChild(BattleEffect[0]);

        BattleEffect[1] = Sprite_Data_Make("btl_" + ToString(string.Format("{0:D4}", 2)), MonsterPos[0][0], MonsterPos[0][1], 1, 1, 1);
        BattleEffect[1].globalCompositeOperation = "light";
        BattleEffect[1].hidden = true;
        addChild(BattleEffect[1]);
    }

    public void GodBtnCheck()
    {
        // GodBtnFlg blocks re-entry while a press is being handled; GodBtnOnCheck then does not
        // run either.
        if (GodBtnFlg != 0) return;

        // Below five uses in a day, the button squashes and the ad flow starts from
        // GodBtnCheckEnd. GodBtnOnCheck(1) is called whatever the count.
        if (PlayerGameData.PlayDayGodBtnNum < 5)
        {
            var ac1 = SKAction.group(new SKAction[] { SKAction.scaleXTo(1.25f, 0.1f) , SKAction.scaleYTo(0.6f, 0.1f) } );
            var ac2 = SKAction.group(new SKAction[] { SKAction.scaleXTo(1.00f, 0.1f) , SKAction.scaleYTo(1.0f, 0.1f) });

            BgPT[0].runAction(SKAction.sequence(new SKAction[] { ac1, ac2 }), GodBtnCheckEnd);
            GodBtnFlg = 1;
        }

        GodBtnOnCheck(1);
    }

    public void GodBtnCheckEnd()
    {
        // SKActionLevel and MainMenuFlg[1] are raised and the BGM drops to gain 0.1 before the
        // rewarded ad is shown. GodBtnUnityAdsEnd undoes these flags for nonzero results.
        SKActionLevel = 1;
        GameMain.MainMenuFlg[1] = 1;

        UnityAdsExample.ShowRewardedAd();

        BgPT[0].color = ColorsLight[1];
        //-----------------サウンド--------------------

        Cmn.gainBgm(Sound_Player.soundNum, 0.1f);
        //---------------------------------------------
    }

    public void GodBtnUnityAdsEnd(int flg)
    {
        // A result of 0 opens the gacha with GodBtnFlg still 1. Any other value resets the flags
        // so the button can be pressed again.
        if (flg == 0)
        {
            GameMain_Gacha_On();
        }
        else
        {
            GodBtnFlg = 0;
            SKActionLevel = 0;

            GameMain.MainMenuFlg[1] = 0;
        }
    }

    public void GodBtn(int flg)
    {
        if (GodBtnFlg != 0) return;

        int i;

        // Only flg 0 plays the button squash; the coin shower runs in either case.
        if (flg == 0)
        {
            var ac1 = SKAction.group(new SKAction[] { SKAction.scaleXTo(1.25f, 0.1f), SKAction.scaleYTo(0.6f, 0.1f) });
            var ac2 = SKAction.group(new SKAction[] { SKAction.scaleXTo(1.00f, 0.1f), SKAction.scaleYTo(1.0f, 0.1f) });

            BgPT[0].runAction(SKAction.sequence(new SKAction[] { ac1, ac2 }));
        }

        var ac4 = SKAction.group(new SKAction[] { SKAction.scaleTo(1.0f , 0.4f) , SKAction.moveTo(new CGPoint(CoinEftPos[0] , CoinEftPos[1]) , 0.4f) });
        var ac5 = SKAction.sequence(new SKAction[] { SKAction.scaleTo(1.75f, 0.1f), SKAction.scaleTo(1.0f, 0.1f)});
        var ac6 = SKAction.hiddenOffForDuration(0);

        // Twenty coins start at scale 3 at a random point at x COMMON_WIDTH + random(cx), above
        // CoinEftPos. Coin i waits i * 0.1 s, then all shrink to 1 while flying to CoinEftPos in
        // 0.4 s and pulse.
        for (i = 0; i < 20; i++)
        {            
            var ac1 = SKAction.hiddenOnForDuration(i * 0.1f);
            float x = COMMON_WIDTH + random(cx);
            float y = CoinEftPos[1] + random(640);
            var ac2 = SKAction.group(new SKAction[] { SKAction.scaleTo(3.0f, 0), SKAction.moveTo(new CGPoint(x, y) , 0.0f) });

            // Coins 0 to 18 call GodBtnEnd1; the last coin calls GodBtnEnd2, which also pays the
            // remainder and saves.
            if (i < 19) 
                GodCoin[i].runAction(SKAction.sequence(new SKAction[] { ac1, ac2, ac4, ac5, ac6}), GodBtnEnd1);
            else
                GodCoin[i].runAction(SKAction.sequence(new SKAction[] { ac1, ac2, ac4, ac5, ac6}), GodBtnEnd2);
        }

        // The payout in GameMain_Gacha_flg[2] is split into 20 shares. For 1005, each coin adds 50
        // and the last adds 5 more. Callbacks fire only after the actions finish, so these values
        // are set before any coin reads them.
        GameMain_Gacha_flg[6] = GameMain_Gacha_flg[2] / 20;
        GameMain_Gacha_flg[7] = GameMain_Gacha_flg[2] % 20;

        GodBtnFlg = 1;
    }

    public void GodBtnEnd1()
    {
        // Adds one coin's share and shows gold with thousands separators, e.g. 12345 as "12,345G".
        // It then mirrors the total into gameD.GOLD.
        PlayerGameData.GOLD += GameMain_Gacha_flg[6];
        Text[1].text = string.Format("{0:#,0}", PlayerGameData.GOLD) + "G";

        gameD.GOLD = PlayerGameData.GOLD;

        Sound_SE_Play_Start(7);
    }

    public void GodBtnEnd2()
    {
        // The remainder is added before GodBtnEnd1 adds this coin's own share, so the 20 coins
        // together pay exactly GameMain_Gacha_flg[2]. The data is saved and the button unlocked
        // afterward.
        PlayerGameData.GOLD += GameMain_Gacha_flg[7];
        GodBtnEnd1();

        PlayerDataSave();

        GodBtnFlg = 0;
        if (PlayerGameData.PlayDayGodBtnNum < 5)
        {
            BgPT[0].runAction(SKAction.animateWithColors(this.ColorsLight[0] , 0.5f));
        }
    }

    public void Item_Set_1()
    {
        int i, j;

        // Loads 8 frames, each 40 by 40, for each of the jewel sheets "jwl_0001" to "jwl_0004".
        // Each jewel's looping counter icon is appended to BgPT. The index 2 + i requires BgPT to
        // hold exactly two nodes before the first Add.
        for (i = 0; i < 4; i++)
        {
            for (j = 0; j < 8; j++)
            {
                item_tex[i][j] = Texture_Make(j, 0, "jwl_" + ToString(string.Format("{0:D4}", i + 1)) , 40, 40);
            }

            BgPT.Add(SKSpriteNode.init(item_tex[i][0]));
            addChild(BgPT[2 + i]);

            float x , y;

            x = ItemXtbl[i];
            y = 119;

            BgPT[2 + i].position = new CGPoint(x, y);
            BgPT[2 + i].xScale = 1.0f;
            BgPT[2 + i].yScale = 1.0f;
            BgPT[2 + i].alpha = 1.0f;
            BgPT[2 + i].hidden = false;

            BgPT[2 + i].runAction(SKAction.repeatActionForever(SKAction.animateWithTextures(item_tex[i], 0.05f)));
        }

        // Two pools of 20 hidden coins. BgCoin sits at z 1000, and GodCoin, used by GodBtn, sits
        // above it at z 3000.
        for(i=0;i<20;i++)
        {
            BgCoin[i] = Sprite_Data_Make("coin_0001", CoinEftPos[0] , CoinEftPos[1], 1, 1, 1);
            BgCoin[i].zPosition = 1000;
            BgCoin[i].hidden = true;
            addChild(BgCoin[i]);
        }

        for (i = 0; i < 20; i++)
        {
            GodCoin[i] = Sprite_Data_Make("coin_0001", CoinEftPos[0], CoinEftPos[1], 1, 1, 1);
            GodCoin[i].zPosition = 3000;
            GodCoin[i].hidden = true;
            addChild(GodCoin[i]);
        }
    }

    /// <summary>
    /// jwl runs from 1 to 4 and is used as jwl - 1 into item_tex, ItemXtbl and the counter arrays.
    /// Pool slots follow the same scheme as Effect_Draw, with ITEM_OBJ_NUM slots.
    /// </summary>
    public void Item_Set_2(int jwl)
    {
        var cnt = battleD.ItemCnt[0];

        Item[cnt] = SKSpriteNode.init(item_tex[jwl - 1][0]);

        if (battleD.ItemCnt[1] < ITEM_OBJ_NUM)
        {
            objadd.Item[cnt] = addChild(Item[cnt]);
        }
        else
        {
            chgChild(Item[cnt], objadd.Item[cnt]);
        }

        float x, y;
        float x1, x2, y1, y2;

        var mx = MonsterPos[0][0];
        var my = MonsterPos[0][1];

        Item[cnt].position = new CGPoint(mx , my );
        Item[cnt].xScale = 0.0f;
        Item[cnt].yScale = 0.0f;
        Item[cnt].alpha = 1.0f;
        Item[cnt].hidden = false;
        
        // First hop: the jewel grows from scale 0 while moving to a point up to 100 sideways and
        // 100 to 160 above the monster, through a lower extra point.
        x = random(200) - 100;
        y = random(60);

        x1 = mx + x;
        y1 = my + 160 - y;

        x2 = mx + (x1 - mx) / 2;
        y2 = my - 50 - random(50);

        var ac1 = SKAction.moveToBJ2(new CGPoint(x1, y1), new CGPoint(x2, y2), 0.4f);

        // Second hop: the jewel drifts a further 1/20 of the first displacement. For an offset of
        // (40, 140), it moves to mx + 42, my + 147.
        x = x1 + (x1 - mx) / 20;
        y = y1 + (y1 - my) / 20;

        x2 = x1 + (x - x1) / 2;
        y2 = y1 - 20;

        var ac2 = SKAction.moveToBJ2(new CGPoint(x , y), new CGPoint(x2, y2), 0.2f);

        x = ItemXtbl[jwl - 1];
        y = 119;

        // After a random pause of 0.4 to 0.8 s, the jewel flies to its counter at (ItemXtbl[jwl -
        // 1], 119) through (100, my). It is then parked off screen at (-320, -320).
        var ac3 = SKAction.moveToBJ2(new CGPoint(x, y), new CGPoint(100, my), 0.5f);

        var ac4 = SKAction.scaleTo(1.0f , 0.4f);

        y = random(0.4f);

        var ac5 = SKAction.waitForDuration(0.4f + y);
        var ac6 = SKAction.repeatActionForever(SKAction.animateWithTextures(item_tex[jwl - 1], 0.05f));

        var ac7 = SKAction.group(new SKAction[] { ac1, ac4});
        var ac8 = SKAction.sequence(new SKAction[] { ac7, ac2, ac5, ac3 , SKAction.moveTo(new CGPoint(-320 , -320) , 0), SKAction.hiddenOffForDuration(0) , SKAction.ActionAllEnd()});
        var ac9 = SKAction.group(new SKAction[] { ac6, ac8 });

        Item[cnt].runAction(ac9, Item_Set_2End1, jwl);

        battleD.ItemCnt[0]++;
        battleD.ItemCnt[0] %= ITEM_OBJ_NUM;
        battleD.ItemCnt[1]++;
    }

    public void Item_Set_2End1(int jwl)
    {
        // Text indices 6 to 9 show jewel counts 1 to 4. The icon resets to frame 0 and pulses, and
        // Item_Set_2End2 restarts its frame loop afterward.
        gameD.GameItemCnt[jwl - 1]++;
        Text[6 + jwl - 1].text = gameD.GameItemCnt[jwl - 1].ToString();

        BgPT[2 + jwl - 1].runAction(SKAction.sequence(new SKAction[] { SKAction.setTexture(item_tex[jwl - 1][0]) ,  SKAction.scaleTo(1.75f , 0.1f) , SKAction.scaleTo(1.0f , 0.1f)}), Item_Set_2End2, jwl);

        Sound_SE_Play_Start(7);
    }

    public void Item_Set_2End2(int jwl)
    {
        BgPT[2 + jwl - 1].runAction(SKAction.repeatActionForever(SKAction.animateWithTextures(item_tex[jwl - 1], 0.05f)));
    }

    public void Map_Init()
    {
        // The bar is centred 107 units right of MapGaugeX, and the icon starts at MapGaugeX before
        // MapGauge_Set moves it.
        MapP[0] = Sprite_Data_Make("mapgauge" , MapGaugeX + 134 - 27 , MapGaugeY , 1 , 1 , 1);
        addChild(MapP[0]);

        MapP[1] = Sprite_Data_Make("mapgauge_icon", MapGaugeX , MapGaugeY, 1, 1, 1);
        MapP[1].hidden = false;
        addChild(MapP[1]);

        MapGauge_Set();


        int tm;
        
        // MapClearTime holds 60 per unit of the map's Time and is truncated back, e.g. 1830 shows
        // "30". Values of 10 or less are coloured with Colors1[0].
        tm = (int)(gameD.MapClearTime / 60f);

        MapText.Add(Message_Set(tm.ToString(), 335, MapGaugeY, new UIColor.whiteColor(), 25, "nicomoji", "Center"));
        addChild(MapText[0]);


        if (tm <= 10)
        {
            MapText[0].color = Colors1[0];
        }
    }

    public void MapGauge_Set()
    {
        float w;

        // Each cleared step moves the icon MapGaugeLen / (MonsterNum - 1). With length 300 and 4
        // monsters, that is 100 per step, so after 2 steps the icon is at MapGaugeX + 200.
        // MonsterNum must exceed 1.
        w = gameD.StageCnt[2] * (MapGaugeLen / (StageMasterData[gameD.StageNum].MonsterNum - 1));

        MapP[1].position.x = MapGaugeX + w;
    }

    public void MapGauge_SetAct()
    {
        float w;

        w = gameD.StageCnt[2] * (MapGaugeLen / (StageMasterData[gameD.StageNum].MonsterNum - 1));

        // Same position as MapGauge_Set, reached over 0.2 s.
        MapP[1].runAction(SKAction.moveToX(MapGaugeX + w , 0.2f));
    }

    public void MapClearTime_Set()
    {
        // Stores the map's Time times 60, matching the division by 60 in Map_Init.
        gameD.MapClearTime = MapMasterData[gameD.MapNum].Time * 60;
    }
}



}
