/*
 * Drives the small detail popup of the shop menu and the scrolling of its item list. MenuMiniON
 * fills the popup for a skill, NPC, weapon or return-confirmation tab from 1-based master tables
 * and shows the matching action buttons. MenuMiniBuy then buys, levels up, equips or starts the
 * return, deducting gold from PlayerGameData and copying results into GameMain.gameD. MenuMiniBuy
 * sets MenuMiniBuyFlg and ignores further calls until MenuMiniBuyEnd, reached through an animation
 * callback, refreshes the status texts, closes the popup with MenuMiniOFF, clears the flag and
 * then saves or resets the level and calls ReturnLose_End. The scroll methods keep
 * menuD.MenuScrollY between -MenuScrollYMax and 0, reposition the first 100 list rows from it and
 * hold a scroll speed in menuD.MenuSh for inertia.
 */
using System;

public partial class GameMain : SKSpriteKit
{
    public partial class Tap_Game : GameMain
    {
        // メニュミニイベン
        // タブ番号
        // アイコン番号
        public void MenuMiniONsetEnd()
        {
            // Reopens the popup with the tab and icon stored in MenuMiniONsetEndP, then clears all
            // three rotations of MenuMini[16]; MenuMiniON itself hides that sprite.
            MenuMiniON(MenuMiniONsetEndP[0], MenuMiniONsetEndP[1]);
            MenuMini[16].xRotation = 0;
            MenuMini[16].yRotation = 0;
            MenuMini[16].zRotation = 0;
        }
 
        // MENUミニON
        // タブ番号
        // アイコン番号
        public int MenuMiniON(int tab, int icn)
        {
            // Master tables are indexed from 1, so icon index i reads entry i + 1 throughout. A
            // null entry or a tab outside 0 to 4 returns 0 without showing anything, and success
            // returns 1. MenuText_tex holds header lines in slots 0 to 6 and the description in
            // slot 10, which is wrapped into text lines further down.
            int i = icn;

            int nowLv;
            int no;
            int j;
            int k;
            string[] MenuText_tex = new string[15];

            if(tab==0){    // スキル
                if(SkillMasterData[i + 1] == null) return 0;

                menuD.MenuFlg[2] = i;

                MenuText_tex[0] = "スキル名：" + SkillMasterData[i + 1].Name;
                MenuText_tex[1] = "効果時間：" + ToString(SkillMasterData[i + 1].Duration);
                MenuText_tex[2] = "待ち時間：" + ToString(SkillMasterData[i + 1].Interval);
                MenuText_tex[4] = "説明：";
                MenuText_tex[10] = SkillMasterData[i + 1].Description;

                // Icon names are the prefix plus the 1-based number padded to four digits, e.g. i
                // = 4 gives skl_icn_0005; the NPC and weapon tabs use the same pattern with
                // chr_icn_ and wpn_icn_.
                MenuMini[2] = Sprite_Data_Make("skl_icn_" + ToString(string.Format("{0:D4}",i + 1)), MenuMiniIcnPos[0], MenuMiniIcnPos[1], 1, 1, 1);


                // 金額
                if(i==0){       // レベルアイテ
                    // Skill index 0 is the level-up entry: its cost comes from the player's
                    // current level row in PlayerLvMasterData rather than the skill price, and
                    // MenuMini[3] is its button.
                    nowLv = PlayerGameData.LV;
                    MenuText_tex[3] = "習得金額：" + string.Format("{0:#,0}", PlayerLvMasterData[nowLv].GOLD ) + "G";

                    MenuMini[3].hidden = false;
                }else{
                    MenuText_tex[3] = "習得金額：" + string.Format("{0:#,0}", SkillMasterData[i + 1].Price ) + "G";

                    // MenuMini[4] appears for an unowned skill (Flag 0); an owned skill shows
                    // MenuMini[8] only when skillonD.SkillCtlData[0] and this skill's interval
                    // counter are both 0, otherwise no action button is shown.
                    if(SkillMasterData[i + 1].Flag == 0){
                        MenuMini[4].hidden = false;
                    }else if(SkillMasterData[i + 1].Flag != 0 && skillonD.SkillCtlData[0] == 0 && skillonD.SkillIntervalData[i] == 0){
                        MenuMini[8].hidden = false;
                    }
                }

                // NEW
                if(SkillMasterData[i + 1].Flag == 0){
                    // MenuMini[15] is the NEW badge, shown exactly while the item is still
                    // unowned.
                    MenuMini[15].hidden = false;
                }else{
                    MenuMini[15].hidden = true;
                }

            }else if(tab == 1){    // NPC
                if(NpcMasterData[i + 1] == null) return 0;
                
                menuD.MenuFlg[2] = i;
 
                MenuText_tex[0] = "名前：" + NpcMasterData[i + 1].Name;
                MenuText_tex[1] = "ＬＶ：" + string.Format("{0}", NpcMasterData[i + 1].LV);
                MenuText_tex[2] = "ＡＴＫ：" + string.Format("{0}", NpcMasterData[i + 1].STR);
                MenuText_tex[3] = "ＣＲＩ：" + string.Format("{0}", NpcMasterData[i + 1].DEX * 100) + "%";
                MenuText_tex[4] = "攻撃速度：" + ToString(NpcMasterData[i + 1].AttackWait) + "/60sec";
                MenuText_tex[5] = "雇用金額：" + string.Format("{0:#,0}", NpcMasterData[i + 1].Price) + "G";
                MenuText_tex[6] = "説明：";
                MenuText_tex[10] = NpcMasterData[i + 1].Description;
 
                MenuMini[2] = Sprite_Data_Make("chr_icn_" + ToString(string.Format("{0:D4}",i + 1)), MenuMiniIcnPos[0], MenuMiniIcnPos[1], 1, 1, 1);

               
                // Hire button MenuMini[5] for an unowned NPC; an owned NPC gets MenuMini[10] only
                // if it is not already in party slots 1 to 3 of menuD.MenuSelectIcn[1].
                if(NpcMasterData[i + 1].Flag == 0){
                    MenuMini[5].hidden = false;
                }else if(NpcMasterData[i + 1].Flag != 0 && 
                        menuD.MenuSelectIcn[1][1] != i && menuD.MenuSelectIcn[1][2] != i && menuD.MenuSelectIcn[1][3] != i){
                    MenuMini[10].hidden = false;
                }

                // NEW
                if(NpcMasterData[i + 1].Flag == 0){
                    MenuMini[15].hidden = false;
                }else{
                    MenuMini[15].hidden = true;
                }

            }else if(tab == 2){ // Weapon
                if(WeaponMasterData[i + 1] == null) return 0;

                menuD.MenuFlg[2] = i;


                MenuText_tex[0] = "武器名：" + WeaponMasterData[i + 1].Name;
                MenuText_tex[1] = "ＡＴＫ：" + string.Format("{0}", WeaponMasterData[i + 1].STR) + " UP";
                MenuText_tex[2] = "ＣＲＩ：" + string.Format("{0}", WeaponMasterData[i + 1].DEX * 100) + "% UP";
                MenuText_tex[3] = "ＬＵＫ：" + string.Format("{0}", WeaponMasterData[i + 1].LUK * 100) + "% UP";
                // The weapon's Atr value indexes both the attribute name table MenuMiniAtr and the
                // texture MonsterPT_tex used for MenuMini[14].
                MenuText_tex[4] = "属性：" + MenuMiniAtr[WeaponMasterData[i+1].Atr];
                MenuText_tex[5] = "購入金額：" + string.Format("{0:#,0}", WeaponMasterData[i + 1].Price) + "G";
                MenuText_tex[6] = "説明：";
                MenuText_tex[10] = WeaponMasterData[i + 1].Description;


                MenuMini[2] = Sprite_Data_Make("wpn_icn_" + ToString(string.Format("{0:D4}",i + 1)), MenuMiniIcnPos[0], MenuMiniIcnPos[1], 1, 1, 1);

                 
                // Buy button MenuMini[6] for an unowned weapon; an owned weapon gets MenuMini[9]
                // only when it is not the one recorded in menuD.MenuSelectIcn[2][0].
                if(WeaponMasterData[i + 1].Flag == 0){
                    MenuMini[6].hidden = false;
                }else if(WeaponMasterData[i + 1].Flag != 0 && menuD.MenuSelectIcn[2][0] != i){
                    MenuMini[9].hidden = false;
                }

                // MenuMini[14] is rebuilt on each open and placed 40 points left of and below the
                // item icon.
                MenuMini[14] = SKSpriteNode.init(MonsterPT_tex[WeaponMasterData[i + 1].Atr]);
                Sprite_PSet(MenuMini[14], MenuMiniIcnPos[0]-40, MenuMiniIcnPos[1]-40, 1, 1, 1, false, 0);
                chgChild(MenuMini[14], objadd.MenuMini[14]);

                // NEW
                if(WeaponMasterData[i + 1].Flag == 0){
                    MenuMini[15].hidden = false;
                }else{
                    MenuMini[15].hidden = true;
                }

            }else if(tab == 3){
                // Tab 3 only sets an empty description, so no new icon is made and the chgChild
                // call below reuses whatever sprite MenuMini[2] already holds.
                MenuText_tex[10] = string.Empty;
            }else if(tab == 4){    // 帰還
                MenuText_tex[0] = "帰還確認：";
                MenuText_tex[10] = "帰還すると、手に入れた宝石を女神様に換金してもらえますが、LVは１に戻ります。OKなら帰還ボタンを押してください。";

                MenuMini[2] = Sprite_Data_Make("return_icn", MenuMiniIcnPos[0], MenuMiniIcnPos[1], 1, 1, 1);
                MenuMini[7].hidden = false;

                // MenuMiniReturnFlg makes MenuMiniBuy treat the next button press as the return
                // action whatever tab it is given; MenuMiniOFF clears it.
                menuD.MenuMiniReturnFlg = 1;

            }else{
                return 0;
            }


            chgChild(MenuMini[2], objadd.MenuMini[2]);

            MenuMini[0].hidden = false;
            MenuMini[16].hidden = true;
            MenuMini[1].hidden = false;
            MenuMini[2].hidden = false;

            // Every text line is shown and emptied before filling, so lines from a previously
            // opened item do not remain.
            for(no = 0;no < MenuMiniTextNum;no++){
                MenuMiniText[no].hidden = false;
                MenuMiniText[no].text = string.Empty;
            }
 
            // k is the first free text line after the tab's header lines: 5 for skills, 7 for NPCs
            // and weapons, 1 for return and 0 for tab 3; the description starts there.
            k = 0;
            if(tab == 0){
                MenuMiniText[0].text = MenuText_tex[0];
                MenuMiniText[1].text = MenuText_tex[1];
                MenuMiniText[2].text = MenuText_tex[2];
                MenuMiniText[3].text = MenuText_tex[3];
                MenuMiniText[4].text = MenuText_tex[4];

                k = 5;
            }else if(tab == 1){
                MenuMiniText[0].text = MenuText_tex[0];
                MenuMiniText[1].text = MenuText_tex[1];
                MenuMiniText[2].text = MenuText_tex[2];
                MenuMiniText[3].text = MenuText_tex[3];
                MenuMiniText[4].text = MenuText_tex[4];
                MenuMiniText[5].text = MenuText_tex[5];
                MenuMiniText[6].text = MenuText_tex[6];

                k = 7;
            }else if(tab == 2){    // 武器
                MenuMiniText[0].text = MenuText_tex[0];
                MenuMiniText[1].text = MenuText_tex[1];
                MenuMiniText[2].text = MenuText_tex[2];
                MenuMiniText[3].text = MenuText_tex[3];
                MenuMiniText[4].text = MenuText_tex[4];
                MenuMiniText[5].text = MenuText_tex[5];
                MenuMiniText[6].text = MenuText_tex[6];

                k = 7;
            }else if(tab == 3){


            }else if(tab == 4){    // 帰還
                MenuMiniText[0].text = MenuText_tex[0];

                k = 1;
            }


            // Wraps the description one character at a time: each character goes through
            // Cmn.Ascii2Zen and is appended to line k, and j starts a new line after 15 characters
            // or right after a 。. A 20-character text with no 。 puts 15 characters on line k and 5
            // on line k + 1. Wrapping stops once k reaches MenuMiniTextNum, dropping the rest of
            // the text.
            no=0;
            j=0;
            while(no < MenuText_tex[10].Length)
            {
                
                String sWk2 = MenuText_tex[10].Substring( no, 1 );
                // 全角に変
                 
                MenuMiniText[k].text += Cmn.Ascii2Zen(sWk2);


                 
                j++;
                if(j >= 15 || sWk2 == "。"){
                    j = 0;
                    k++;

                    if(MenuMiniTextNum <= k) break;

                }
                no++;

            }

            // Restores the base color Colors2[0] and full alpha on the icon and NEW badge, both of
            // which the purchase animation in MenuMiniBuy changes, before MenuMiniIcnLight applies
            // the affordability tint.
            MenuMini[2].color = Colors2[0];
            MenuMini[2].alpha = 1;
            MenuMini[2].runAction(SKAction.ActionAllEnd());

            MenuMini[15].color = Colors2[0];
            MenuMini[15].alpha = 1;
            MenuMini[15].runAction(SKAction.ActionAllEnd());

            MenuMiniIcnLight(tab,icn);

            // MenuLevel[0] = 1 marks the popup as open; MenuMiniOFF sets it back to 0.
            menuD.MenuLevel[0] = 1;		// 階層
            return 1;
        }


        // MENUミニキトの光
        // タブ番号
        // アイコン番号
        public void MenuMiniIcnLight(int tab, int icn)
        {
            // Tints the popup icon ColorsLight[1] only when the item is unowned and the player
            // cannot afford it, otherwise ColorsLight[0]; e.g. Price 500 with 300 gold and Flag 0
            // gives ColorsLight[1], while an owned item is never dimmed. Weapons also tint the
            // attribute icon MenuMini[14]. A null entry or tab 3 or 4 leaves the color unchanged.
            int i = icn;

            if(tab == 0){    // スキル
                if(SkillMasterData[i + 1] != null){
                    if(SkillMasterData[i + 1].Flag == 0 && PlayerGameData.GOLD < SkillMasterData[i + 1].Price){      // 未取得
                        MenuMini[2].color = ColorsLight[1];
                    }else{
                        MenuMini[2].color = ColorsLight[0];
                    }
                }

            }else if(tab == 1){
                if(NpcMasterData[i + 1] != null){
                    if(NpcMasterData[i + 1].Flag == 0 && PlayerGameData.GOLD < NpcMasterData[i + 1].Price){      // 未
                        MenuMini[2].color = ColorsLight[1];
                    }else{
                        MenuMini[2].color = ColorsLight[0];
                    }
                }

            }else if(tab == 2){    // 武器
                if(WeaponMasterData[i + 1] != null){
                    if(WeaponMasterData[i + 1].Flag == 0 && PlayerGameData.GOLD < WeaponMasterData[i + 1].Price){      // 未
                        MenuMini[2].color = ColorsLight[1];
                        MenuMini[14].color = ColorsLight[1];
                    }else{
                        MenuMini[2].color = ColorsLight[0];
                        MenuMini[14].color = ColorsLight[0];
                    }
                }
            }else if(tab == 3){


            }else if(tab == 4){    // 帰還


            }
        }
 
        // 購入
        // タブ番号
        // アイコン番号
        // アイコンNo
        // 確認なし
        public void MenuMiniBuy(int tab, int icn, int num, int flag)
        {
            // MenuMiniBuyFlg blocks re-entry: it is set to 1 once an action has started its
            // animation and only MenuMiniBuyEnd clears it, so presses during the animation are
            // ignored. num picks the pressed button as MenuMini[3 + num]; flag 0 plays the popup
            // animations, any other value ends with a short wait instead.
            if(MenuMiniBuyFlg != 0) return;

            // While the return confirmation is showing, any button is handled as the return
            // action.
            if(menuD.MenuMiniReturnFlg != 0) tab = 4;

            int i = icn;
            int no;
            int id;
            int nowLv;

            // eft stays 0 for a purchase or level-up and becomes 1 for selecting or equipping an
            // owned item; it chooses between the coin effect and the plain button animation
            // further down.
            int eft = 0;

            if(tab == 0){    // スキル
                if(SkillMasterData[i + 1] == null) return;

                if(i==0){      // LVUP
                    // Level-up stops one below LV_MAX, so the highest reachable level is LV_MAX -
                    // 1, and it needs the gold listed on the current level's row.
                    if( LV_MAX - 1 <= PlayerGameData.LV ) return;

                    nowLv = PlayerGameData.LV;
                    // G確
                    if(PlayerGameData.GOLD < PlayerLvMasterData[nowLv].GOLD ) return;
                   
                    PlayerGameData.GOLD -= PlayerLvMasterData[nowLv].GOLD;   // G減
                    PlayerGameData.LV++;   // LV増
                    PlayerLvSet();

                    // With flag 1 a five-coin effect plays here instead, each coin appearing 0.1 s
                    // after the previous and moving from CoinEftPos to the first list row at its
                    // scrolled height, each calling BgCoinEnd.
                    if(flag==1){
                        //エフ 
                        float py = menuD.MenuSy[0] + menuD.MenuScrollY;
                        SKAction action1 = SKAction.moveTo(new CGPoint(CoinEftPos[0],CoinEftPos[1]), 0 ); 
                        SKAction action2;
                        SKAction action3 = SKAction.moveTo(new CGPoint(MenuXtbl[0],py), 0.5f); 
                        SKAction action4 = SKAction.sequence(
                            SKAction.scaleTo(1.75f,0.1f),      // 拡
                            SKAction.scaleTo(1f,0.1f)       // 縮
                        ); 

                        SKAction action9 = SKAction.hiddenOffForDuration(0);
                        for(no=0;no<5;no++){
                            action2 = SKAction.hiddenOnForDuration(no*0.1f);
                            BgCoin[no].runAction(
                                SKAction.sequence(
                                    action1, 
                                    action2,
                                    action3,
                                    action4,
                                    action9),
                                BgCoinEnd);
                        }

                    }

                }else if(SkillMasterData[i + 1].Flag == 0){   // 未
                    // G確
                    if(SkillMasterData[i + 1].Flag != 0) return;
                    // Buying deducts the price and sets Flag to 1, which is what marks the item as
                    // owned in every check in this file.
                    if(PlayerGameData.GOLD < SkillMasterData[i + 1].Price ) return;

                    PlayerGameData.GOLD -= SkillMasterData[i + 1].Price;   // G減

                    SkillMasterData[i + 1].Flag = 1;
                    

                }else if(SkillMasterData[i + 1].Flag != 0){     // 入手
                    // Selecting an owned skill records it in menuD.MenuSelectIcn[0][0] and passes
                    // it to Skill_Set.
                    menuD.MenuSelectIcn[0][0] = i;



                    Skill_Set(i);
                    eft = 1;
                }

            }else if(tab == 1){
                if(NpcMasterData[i + 1] == null) return;
                if(NpcMasterData[i + 1].Flag == 0){   // 未
                    // G確
                    if(NpcMasterData[i + 1].Flag != 0) return;
                    if(PlayerGameData.GOLD < NpcMasterData[i + 1].Price ) return;

                    PlayerGameData.GOLD -= NpcMasterData[i + 1].Price;   // G減

                    NpcMasterData[i + 1].Flag = 1;
                    

                }else if(NpcMasterData[i + 1].Flag != 0){     // 入手

                    // Owned NPCs fill party slots 1 to 3 in rotation: id is MenuNpcChangeCnt + 1
                    // and the counter then wraps modulo 3, so with the counter at 2 the NPC goes
                    // to slot 3 and the next one goes to slot 1.
                    id = menuD.MenuNpcChangeCnt + 1;

                    menuD.MenuSelectIcn[1][id] = i;

                    // CharNum stores the 1-based NPC number, which then indexes NpcMasterData
                    // directly to take the NPC's own weapon; PlayerGameData and battleD receive
                    // the same values.
                    PlayerGameData.CharNum[id] = i + 1;
                    battleD.CharNum[id] = PlayerGameData.CharNum[id];

                    Char_NpcSet(id,1,1);

                    PlayerGameData.CharWeapon[id] = NpcMasterData[PlayerGameData.CharNum[id]].Weapon;
                    battleD.CharWeapon[id] = PlayerGameData.CharWeapon[id];

                    Weapon_NpcSet(id,1,1); 

                    menuD.MenuNpcChangeCnt++;
                    menuD.MenuNpcChangeCnt %= 3;


                    eft = 1;
                }

            }else if(tab == 2){   // 武器
                if(WeaponMasterData[i + 1] == null) return;
                if(WeaponMasterData[i + 1].Flag == 0){   // 未
                    // G確
                    if(WeaponMasterData[i + 1].Flag != 0) return;
                    if(PlayerGameData.GOLD < WeaponMasterData[i + 1].Price ) return;

                    PlayerGameData.GOLD -= WeaponMasterData[i + 1].Price;   // G減

                    WeaponMasterData[i + 1].Flag = 1;

                    // Buying a weapon may reveal the next weapon or the completion reward in the
                    // list.
                    MenuMiniIcnHiddenOn(tab,icn);

                    


                }else if(WeaponMasterData[i + 1].Flag != 0){     // 入手
                    // Equipping writes the 1-based weapon number into slot 0 of PlayerGameData and
                    // battleD and then recomputes stats with PlayerLvSet.
                    menuD.MenuSelectIcn[2][0] = i;

                    PlayerGameData.CharWeapon[0] = i + 1;
                    battleD.CharWeapon[0] = PlayerGameData.CharWeapon[0];
                    
                    Weapon_PcSet(0,1,1); 
                    PlayerLvSet();


                    eft = 1;
                }

            }else if(tab == 3){


            }else if(tab == 4){    // 戻
                //戻る

                //非表示
                SKAction action1 = SKAction.group(
                    SKAction.scaleXTo(1.25f,0.1f),      // 拡
                    SKAction.scaleYTo(0.6f,0.1f)       // 縮
                );

                SKAction action2 = SKAction.group(
                    SKAction.scaleXTo(1f,0.1f),      // 拡
                    SKAction.scaleYTo(1f,0.1f)       // 縮
                );

                // The return action only squashes the pressed button; the callback argument -1
                // makes MenuMiniBuyEnd reset the level and call ReturnLose_End.
                // battleD.AttackOffFlg is set and the method returns before the gameD copy below.
                MenuMini[3 + num].runAction(
                    SKAction.sequence(
                        action1, 
                        action2), 
                    MenuMiniBuyEnd, -1);

                MenuMiniBuyFlg = 1;
                battleD.AttackOffFlg = 1; 

                return;
            }else{
                return;
            }

            // ゲ情報反映
            GameMain.gameD.GOLD = PlayerGameData.GOLD;      // G反映
            // Reached only after a successful purchase, level-up or selection, since every failing
            // check above returns; gold, level, STR and DEX are copied into GameMain.gameD.
            GameMain.gameD.LV = PlayerGameData.LV;      // L反映
            GameMain.gameD.STR = PlayerGameData.STR;      // S反映
            GameMain.gameD.DEX = PlayerGameData.DEX;      // D反映


            // With flag 0 and eft 0 the purchase effect plays: the button squashes, 20 coins
            // appear 0.1 s apart (the last at 1.9 s) and arc away from the popup icon, the icon
            // shakes while cycling Colors, and the NEW badge fades out over 2 s.
            if(flag==0){
                if(eft == 0){
                    //非表示
                    SKAction action1 = SKAction.group(
                        SKAction.scaleXTo(1.25f,0.1f),      // 拡
                        SKAction.scaleYTo(0.6f,0.1f)       // 縮
                    );

                    SKAction action2 = SKAction.group(
                        SKAction.scaleXTo(1f,0.1f),      // 拡
                        SKAction.scaleYTo(1f,0.1f)       // 縮
                    );

                    MenuMini[3 + num].runAction(
                        SKAction.sequence(
                            action1, 
                            action2 
                    ));


                    //非表示
                    SKAction action3 = SKAction.moveTo(new CGPoint(CoinEftPos[0],CoinEftPos[1]), 0 ); 
                    SKAction action4 = SKAction.moveToBJ2(
                        new CGPoint(MenuMiniIcnPos[0], MenuMiniIcnPos[1]), 
                        new CGPoint(CoinEftPos[0]-400, MenuMiniIcnPos[1]-200), 
                        0.5f 
                        ); 

                    SKAction action5 = SKAction.sequence(
                        SKAction.scaleTo(1.75f,0.1f),      // 拡
                        SKAction.scaleTo(1f,0.1f)       // 縮
                    ); 

                    SKAction action9 = SKAction.hiddenOffForDuration(0);
                    for(no=0;no<19;no++){
                        action2 = SKAction.hiddenOnForDuration(no*0.1f);
                        BgCoin[no].runAction(
                            SKAction.sequence(
                                action3, 
                                action2,
                                action4,
                                action5,
                                action9),
                            BgCoinEnd);
                    }
                    // BgCoin[19] is run separately so that MenuMiniBuyEnd(i), which closes the
                    // popup, is attached to the coin that starts last; the other coins call
                    // BgCoinEnd.
                    no = 19;
                    action2 = SKAction.hiddenOnForDuration(no*0.1f);
                    BgCoin[no].runAction(
                        SKAction.sequence(
                            action3, 
                            action2,
                            action4,
                            action5,
                            action9),
                        MenuMiniBuyEnd, i);

                    MenuMini[2].runAction(SKAction.sequence(
                        SKAction.waitForDuration(0.5f), 
                        SKAction.group(
                            SKAction.moveToRND(new CGPoint(MenuMiniIcnPos[0],MenuMiniIcnPos[1]), 10 , 2  ),
                            SKAction.animateWithColors(Colors , 0.1f)
                        ),
                        SKAction.animateWithColors(Colors2 , 0.1f),
                        SKAction.fadeAlphaTo(1,0f))
                    );  

                    // The NEW badge jitters around the icon position and fades to alpha 0 over 2 s
                    // while its color cycles through Colors.
                    MenuMini[15].runAction(
                        SKAction.sequence(
                            SKAction.waitForDuration(0.5f), 
                            SKAction.group(
                                SKAction.moveToRND(new CGPoint(MenuMiniIcnPos[0],MenuMiniIcnPos[1]), 10 , 2  ),
                                SKAction.fadeAlphaTo(0,2),
                                SKAction.repeatActionForever(SKAction.animateWithColors(Colors , 0.1f))
                            ),
                            SKAction.hiddenOffForDuration(0),

                            SKAction.fadeAlphaTo(1,0f)
                        )
                    );  

                }else{
                    //非表示
                    SKAction action1 = SKAction.group(
                        SKAction.scaleXTo(1.25f,0.1f),      // 拡
                        SKAction.scaleYTo(0.6f,0.1f)       // 縮
                    );

                    SKAction action2 = SKAction.group(
                        SKAction.scaleXTo(1f,0.1f),      // 拡
                        SKAction.scaleYTo(1f,0.1f)       // 縮
                    );

                    // Selecting or equipping (eft 1) only squashes the button before
                    // MenuMiniBuyEnd(i).
                    MenuMini[3 + num].runAction(
                        SKAction.sequence(
                            action1, 
                            action2), 
                        MenuMiniBuyEnd, i);

                }
                 
            }else{

                //非表示
                SKAction action1 = SKAction.waitForDuration(0.01f);
                // Any flag other than 0 ends after 0.01 s with MenuMiniBuyEnd(-2), which saves but
                // does not pulse a list icon.
                MenuMini[3 + num].runAction(
                    action1, 
                    MenuMiniBuyEnd, -2);

            }


            // The list for the tab is refreshed at once, while the animation is still running, so
            // ownership and affordability changes show in the list immediately.
            MenuIcnLight(tab);
            MenuKeySet(tab); 
            MenuSelectIcnSet(tab); 

            MenuIcnHidden(tab);

            MenuSkillTextSet(tab);   // スキルテキスト

            // Set only after the actions are started; MenuMiniBuyEnd clears it.
            MenuMiniBuyFlg = 1;
        }
        
        /// <summary>
        /// Callback for each coin effect except the one that ends the popup; plays sound effect 7.
        /// </summary>
        public void BgCoinEnd()
        {
            Sound_SE_Play_Start(7); 
        }

        // ショ購入エフバファ
        // ショップ購入エフババン
        // アイコンNo
        public void MenuMiniBuyEnd(int icn)
        {
            // icn is the item index to pulse in the list before saving, -2 to save only, or -1 for
            // the return path. Gold is shown with group separators, e.g. 12345 as 12,345G.
            string sWk;
            int i,nowLv;
            // G表示
            sWk = string.Format("{0:#,0}", PlayerGameData.GOLD ) + "G";
            Text[1].text = sWk;


            // L表示
            sWk = GameMain.gameD.LV.ToString();  // L反映
            // The level text only animates when the shown text differs from gameD.LV: it jumps to
            // scale 50, shrinks to 1 over 0.25 s while rotating to 0.083333336π (15 degrees),
            // snaps back to angle 0, and sound 8 plays; MenuText[0] then shows the next level-up
            // cost.
            if(Text[2].text != sWk){
                Text[2].text = sWk;

                SKAction action2 = SKAction.group(
                    SKAction.scaleTo(1f,0.25f),
                    SKAction.rotateToXYZ(0.0f * SKSpriteKit.M_PI,0.0f * SKSpriteKit.M_PI,0.083333336f * SKSpriteKit.M_PI,0.25f));

                Text[2].runAction(SKAction.sequence(
                    SKAction.scaleTo(50f,0),
                    action2,
                    SKAction.rotateToAngle(0,0,false) ));
                Sound_SE_Play_Start(8);

                nowLv = PlayerGameData.LV;

                MenuText[0].text = string.Format("{0}", PlayerLvMasterData[nowLv].GOLD) + "G";
            }

            // S反映
            GameMain.gameD.STR = PlayerGameData.STR;  
            sWk = GameMain.gameD.STR.ToString();
            Text[3].text = sWk;

            // DEX反映
            GameMain.gameD.DEX = PlayerGameData.DEX;  
            // DEX and LUK are cast to int without scaling, so any fraction is dropped, e.g. a
            // value of 12.7 shows as 12%.
            i = (int)(GameMain.gameD.DEX*1);
            sWk = i.ToString()+"%";
            Text[4].text = sWk;
            // LUK反映
            GameMain.gameD.LUK = PlayerGameData.LUK;  
            i = (int)(GameMain.gameD.LUK*1);
            sWk = i.ToString()+"%";
            Text[5].text = sWk;


            // Closes the popup and clears MenuMiniBuyFlg so MenuMiniBuy accepts input again.
            MenuMiniOFF();
            MenuMiniBuyFlg=0;

            // For an item index, the list icon is straightened and pulses to 1.75 scale and back
            // after 0.1 s, then the data is saved.
            if( icn != -1 && icn != -2){

                MenuIcn[icn].zRotation = 0;
                SKAction mvLoop = SKAction.sequence(
                        SKAction.waitForDuration(0.1f), 
                        SKAction.scaleTo(1.75f,0.1f),      // 拡
                        SKAction.scaleTo(1f,0.1f)       // 縮
                );
                MenuIcn[icn].runAction(mvLoop);

                PlayerDataSave();   // セ保存

            }else if(icn == -2){
                PlayerDataSave();   // セ保存
            }else{
                //レベル１に戻る
                PlayerGameData.LV = 1;

                // The return path sets the level back to 1 and records the current map in
                // iventD.ReturnLose before stopping sound and calling ReturnLose_End;
                // PlayerDataSave is not called on this path.
                iventD.ReturnLose = PlayerGameData.SelectMap;

                //音止メ
                Sound_Play_Stop_Soon();

                ReturnLose_End();

            }

        }
         
        /// <summary>
        /// Hides popup sprites 0 to 15 and every text line, and clears the return flag and
        /// MenuLevel[0]; MenuMini[16] is left as it is.
        /// </summary>
        public void MenuMiniOFF()
        {
            //メニュミニ
            MenuMini[0].hidden = true;
            MenuMini[1].hidden = true;
            MenuMini[2].hidden = true;
            MenuMini[3].hidden = true;
            MenuMini[4].hidden = true;
            MenuMini[5].hidden = true;
            MenuMini[6].hidden = true;
            MenuMini[7].hidden = true;
            MenuMini[8].hidden = true;
            MenuMini[9].hidden = true;
            MenuMini[10].hidden = true;
            MenuMini[11].hidden = true;
            MenuMini[12].hidden = true;
            MenuMini[13].hidden = true;
            MenuMini[14].hidden = true;
            MenuMini[15].hidden = true;
            for(int no = 0;no < MenuMiniTextNum;no++) MenuMiniText[no].hidden = true;

            menuD.MenuMiniReturnFlg = 0;

            menuD.MenuLevel[0] = 0;		// 階層
        }
         
        // メニューの次のアイコンへ表出させる
        public void MenuMiniIcnHiddenOn(int tab, int icn)
        {
            // Only the weapon tab acts. After buying weapon i, entry i + 2 gets Hidden = 1 when it
            // exists, its Flag is not -1, and it shares the bought weapon's Type or the bought
            // number is at or past WEAPON_COMPLETE[3]. The early return keeps i + 2 below
            // WEAPON_MAX and also skips the completion check.
            int i = icn; 

            if(tab == 0){    // スキル
               

            }else if(tab == 1){

            }else if(tab == 2){    // 武器
                if(WEAPON_MAX <= i + 1 + 1) return;

                if(WeaponMasterData[i + 1] != null 
                        && WeaponMasterData[i + 1 + 1] != null 
                        && WeaponMasterData[i + 1 + 1].Flag != -1){

                    if(WeaponMasterData[i + 1].Type == WeaponMasterData[i + 1 + 1].Type){
                        WeaponMasterData[i + 1 + 1].Hidden = 1;
                    }else if(WEAPON_COMPLETE[3] <= i + 1){        // コンブリーー後は表出
                        WeaponMasterData[i + 1 + 1].Hidden = 1;
                    }
                }

                MenuMiniIcnCompleteHiddenOn(tab);

            }else if(tab == 3){


            }else if(tab == 4){    // 帰還


            }
        }

        // メニューのコンプリーの次のアイコンへ表出させる
        public void MenuMiniIcnCompleteHiddenOn(int tab)
        {
            // Counts weapons with Flag exactly 1 in the inclusive range WEAPON_COMPLETE[0] to
            // WEAPON_COMPLETE[1] and, once the count reaches WEAPON_COMPLETE[2], reveals weapon
            // WEAPON_COMPLETE[3]; for a range of 1 to 10 with threshold 10, all ten must be owned.
            // Other tabs do nothing.
            int i,cnt;

            if(tab == 0){    // スキル
               

            }else if(tab == 1){
                

            }else if(tab == 2){    // 武器
                cnt = 0;
                for(i = WEAPON_COMPLETE[0];i <= WEAPON_COMPLETE[1];i++){
                    if(WeaponMasterData[i].Flag == 1) cnt++;
                }
 
                if( WEAPON_COMPLETE[2] <= cnt){
                    WeaponMasterData[WEAPON_COMPLETE[3]].Hidden = 1;
                }


            }else if(tab == 3){


            }else if(tab == 4){    // 帰還


            }
        }


        // リストスクロ
        // スクロ値
        public int Menu_Scroll(float SY)
        {
            // Returns 0 without moving anything while mouse button 1 is down but not dragging. A
            // step past either end clamps MenuScrollY to 0 or -MenuScrollYMax, zeroes the speed
            // MenuSh[0] and clears MenuFlg[4], e.g. -20 plus 50 clamps to 0. A step inside the
            // range is added and kept in MenuSh[0] as inertia. The return is MenuFlg[4], 1 only
            // for an unclamped move.
            int i;
            float ScrollMove = SY;

            // マウスボタン押し時はスルー
            if(Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] == 1
                && Cmn.mouse_flg[(int)g_mouseH.MOUSE1DRAG] == 0) return 0;

            // スクロール値がプラスになる場合は
            // Ｙ座標に加算しない
            if(menuD.MenuScrollY + ScrollMove > 0f){
             
                menuD.MenuScrollY = 0;
                menuD.MenuSh[0] = 0;
                menuD.MenuFlg[4] = 0;

            // スクロール値がリストのスクロール最大値を
            // 超える場合
            }else if(menuD.MenuScrollY + ScrollMove < -menuD.MenuScrollYMax ){
              
                menuD.MenuScrollY = -menuD.MenuScrollYMax;
                menuD.MenuSh[0] = 0;
                menuD.MenuFlg[4] = 0;

            }else{

                MyDebug.Log("Y = " + SY);
                menuD.MenuScrollY += ScrollMove;

                // 慣性を保持
                menuD.MenuSh[0] = ScrollMove;

                menuD.MenuFlg[4] = 1;
            }

            // １ブロック分のＹ座標の移動
            // リストの数の数値を入れる
            for(i = 0;i < 100;i++){
                // Each of the 100 rows goes to its base y in MenuSy plus the scroll offset, with
                // the text raised by MenuTextY, and the icon's rotation is reset.
                MenuP[i].position.y = menuD.MenuSy[i] + menuD.MenuScrollY;
                MenuIcn[i].position.y = menuD.MenuSy[i] + menuD.MenuScrollY;
                MenuIcn[i].zRotation = 0;

                MenuText[i].position.y = menuD.MenuSy[i] + menuD.MenuScrollY + MenuTextY;

                MenuKey[i].position.y = menuD.MenuSy[i] + menuD.MenuScrollY;
                MenuSelect[i].position.y = menuD.MenuSy[i] + menuD.MenuScrollY;

                MenuSkillText[i].position.y = menuD.MenuSy[i] + menuD.MenuScrollY;


              
            }

            // スクロールバー移動
            Menu_ScrollBarSet();

            Menu_ScrollDrawSet(menuD.MenuFlg[1]);

            return menuD.MenuFlg[4];
        }


        // スクロールバー移動
        public void Menu_ScrollBarSet()
        {
		    // The bar is hidden when nothing can scroll, which also avoids dividing by a zero
		    // MenuScrollYMax. Otherwise -MenuScrollY / MenuScrollYMax runs from 0 to 1 and offsets
		    // the bar by up to 328 from MenuEtcSy[0]; e.g. max 1000 at scroll -500 gives 164.
		    if(menuD.MenuScrollYMax == 0){
				MenuEtc[0].hidden = true;
			}else{
				MenuEtc[0].hidden = false;

				MenuEtc[0].position.y = menuD.MenuEtcSy[0] + -menuD.MenuScrollY / menuD.MenuScrollYMax * 328;
			}
        }
         
        // スクロール減衰
        public int Menu_ScrollDecSet()
        {
            // While scrolling is active the speed in MenuSh[0] is copied to MenuSh[1] only when
            // its magnitude exceeds 10, so -15 is copied while 6 leaves the previous MenuSh[1];
            // returns 1 while active and 0 otherwise.
            float fWk;

            //スクロール減衰値
            fWk = 10f;

            if(menuD.MenuFlg[4] == 1){           //スクロールバー移動が有る場合
                if(menuD.MenuSh[0] < -fWk || fWk < menuD.MenuSh[0]){    // 速度
                    menuD.MenuSh[1] = menuD.MenuSh[0];
                    MyDebug.Log("YmenuD.MenuSh[1] = " + menuD.MenuSh[1]);
                }

                return 1;
            }

            return 0;
        }


        // スクロール速変更
        public void Menu_ScrollStop()
        {
            // Clears the active flag and both speed values, ending any inertia.
            menuD.MenuFlg[4] = 0;
            menuD.MenuSh[0] = 0f;
            menuD.MenuSh[1] = 0f;
        }

         

    }
}
