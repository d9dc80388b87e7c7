/*
 * Defines plain data records for stages, monsters, weapons, NPCs and skills as nested types of
 * GameMain, along with the title scene. On entry, the title scene builds a base image and prompt
 * sprites, starts music and fades in. It then chains actions: Bg[1] flashes, BgPT[0] fades in,
 * BgPT[1] blinks, and finally Effct_Flg[0] is set to 1. A touch on BgPT[1] while that flag is 1
 * runs the exit chain: overlay flashes, a 0.2 second wait, a music stop and fade-out, then a
 * change to the "God_Room" scene. Effct_Flg[0] is the only state shared between the entry chain,
 * the touch handler and the exit chain.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

#pragma warning disable 0219		// 代入された値は使用されていません
#pragma warning disable 0168		// 変数 'e' が宣言されていますが、使用されていません。

//****************************************************************
public partial class GameMain : SKSpriteKit
{

    //---------------------------------------
    //ゲームデータ

    public class StageData
    {
        public int					ID;
		public int					MonsterNum;				// モンスター数
		public float				MonsterRatio;			// モンスター増倍率
                                                    
		public int					MonsterBoss;			// ボスＩＤ

		public int[]				MonsterTbl;				// モンスターＩＤテーブル

		public StageData()
		{
		}

        /// <summary>
        /// The array argument is stored by reference, so later changes to the caller's array are
        /// seen through MonsterTbl.
        /// </summary>
        public StageData(int id, int num, float ratio, int boss ,int[] tbl)
        {
			ID				= id;				
			MonsterNum		= num;					
			MonsterRatio	= ratio;	

			MonsterBoss		= boss;

			MonsterTbl		= tbl;					
		}
    }

    public partial class MonsterData
    {
        /// <summary>
        /// Drop is written at indices 0 to 3, so it must already be an array of at least four
        /// elements when this runs, or these assignments throw.
        /// </summary>
        public MonsterData(int id, string name, int hp, int atr, int wkatr, int drop1, int drop2, int drop3, int drop4)
        {
            ID = id;
            Name = name;
            Hp = hp;
            Atr = atr;
            WkAtr = wkatr;
            Drop[0] = drop1;
            Drop[1] = drop2;
            Drop[2] = drop3;
            Drop[3] = drop4;
        }
    }

    public class WeaponData
    {
        public int ID;
        public string Name;
        /// <summary>
        /// These defaults of 1 only survive through the parameterless constructor; the full
        /// constructor overwrites every one of them.
        /// </summary>
        public int Type = 1;
        public long STR = 1;
        public float DEX = 1;
        public float LUK = 1;
        public int MND = 1;
        public int AddP;
        public int[] TypeData = new int[8];
        public int Atr;
        UIColor Color;
        public long Price;
        public string Description;
        public int EffectID;
        public int Flag;
        public int Hidden;

        public WeaponData()
        {
        }

        /// <summary>
        /// The int str argument is widened into the long STR field.
        /// </summary>
        public WeaponData(int id, string name, int type, int str, float dex, float luk, int mnd, int addp,int[] typedata, int atr, UIColor color, long price, string des, int effectID,int flag, int hidden)
        {
            ID = id;
            Name = name;
            Type = type;
            STR = str;
            DEX = dex;
            LUK = luk;
            MND = mnd;
            AddP = addp;
            // The default eight-element array is replaced by the caller's array as is, with no
            // length check.
            TypeData = typedata;
            Atr = atr;
            Color = color;
            Price = price;
            Description = des;
            EffectID = effectID;
            Flag = flag;
            Hidden = hidden;
        }
    }

    public class NpcData
    {
        public int ID;
        public string Name;
        public long LV = 1;
        public long STR = 1;
        public float DEX = 1;
        public int Type;
        public int[] TypeData = new int[8];
        /// <summary>
        /// A default wait of 60 applies only when the parameterless constructor is used.
        /// </summary>
        public int AttackWait = 60;
        public int Weapon;
        public long Price;
        public string Description;
        public int Flag;

        public NpcData()
        {
        }

        public NpcData(int id,string name,int lv, int str,float dex, int type, int[] typedata, int wait, int weapon, long price, string des, int flag)
        {
            ID = id;
            Name = name;
            LV = lv;
            STR = str;
            DEX = dex;
            Type = type;
            TypeData = typedata;
            AttackWait = wait;
            Weapon = weapon;
            Price = price;
            Description = des;
            Flag = flag;
        }
    }

    public class SkillData
    {
        public int ID;
        public string Name;
        public int Type;
        public int Duration;
        public int Interval;
        public long Price;
        public string Description;
        public int Flag;
        public SkillData()
        {
        }

        /// <summary>
        /// time1 becomes Duration and time2 becomes Interval.
        /// </summary>
        public SkillData(int id, string name, int type, int time1,int time2,long price, string des, int flag)
        {
            ID = id;
            Name = name;
            Type = type;
            Duration = time1;
            Interval = time2;
            Price = price;
            Description = des;
            Flag = flag;
        }
    }

    //オープニング画面
    public class God_Title : GameMain
    {
        /// <summary>
        /// Bg[0] is the base image and Bg[1] a "light"-blended copy used for flashes; BgPT[0] and
        /// BgPT[1] are prompt images, and BgPT[2] and BgPT[3] are their "light" copies.
        /// </summary>
        List<SKSpriteNode> Bg = new List<SKSpriteNode>();
        List<SKSpriteNode> BgPT = new List<SKSpriteNode>();

        /// <summary>
        /// Only index 0 is used here: 1 means the prompt is shown and a touch may start the exit
        /// chain.
        /// </summary>
        int[] Effct_Flg = new int[8];


        public void didMoveToView(SKView view)
        {
            // Counts every entry into this scene.
            iventD.RoomCnt++;

            Bg.Add(Sprite_Data_Make("title_0001",	COMMON_WIDTH/2f, COMMON_HEIGHT/2f, 1f, 1.0f, 1));
            addChild(Bg[0]);
            Bg.Add(Sprite_Data_Make("title_0001",	COMMON_WIDTH/2f, COMMON_HEIGHT/2f, 1f, 1.0f, 0));
            Bg[1].globalCompositeOperation = "light";
            addChild(Bg[1]);
            BgPT.Add(Sprite_Data_Make("title_p_0001", 160, 732, 1f, 1f, 0));
            addChild(BgPT[0]);
            BgPT.Add(Sprite_Data_Make("title_p_0002", 407, 732, 1f, 1f, 0));
            addChild(BgPT[1]);

            BgPT.Add(Sprite_Data_Make("title_p_0001", 160, 732, 1f, 1f, 0));
            BgPT[2].globalCompositeOperation = "light";
            addChild(BgPT[2]);
            BgPT.Add(Sprite_Data_Make("title_p_0002", 407, 732, 1f, 1f, 0));
            BgPT[3].globalCompositeOperation = "light";
            addChild(BgPT[3]);



            Cmn.mesh_effect_01_off(6);


            Cmn.mesh_effect_01_alpha = 0.5f;
            Cmn.mesh_effect_01_scale = 1.05f;
            Cmn.mesh_effect_01_sortingOrder = 5000;

            Cmn.renderTexture_camera_reset(Cmn.camera4);


            Sound_Play_Start(2);
            //Fadein実行
            FadeIn_Set(0.75f, Action_Start01);
            Sound_SE_Play_Start(5);

        }
        public void Action_Start01()
        {
            SKAction xxActionA = SKAction.group(SKAction.fadeAlphaTo(1.0f, 0.2f));

            SKAction xxActionB = SKAction.group(SKAction.fadeAlphaTo(0.0f, 0.8f), SKAction.scaleTo(1.2f, 1.0f));
            // Bg[1] is snapped to alpha 0 and scale 1, fades in over 0.2 s, then fades out over
            // 0.8 s while scaling to 1.2 over 1.0 s, so Action_Start02 runs about 1.2 s later.
            Bg[1].runAction(SKAction.sequence(SKAction.fadeAlphaTo(0.0f, 0.0f), SKAction.scaleTo(1.0f, 0.0f), xxActionA, xxActionB), Action_Start02);

            FadeEffect[0].hidden = true;
        }

        public void Action_Start02()
        {
            SKAction xxActionA = SKAction.group(SKAction.fadeAlphaTo(1.0f, 0.2f));
            // The prompt fades in over 0.2 s before input is enabled.
            BgPT[0].runAction(xxActionA, Action_Start03);

            // Each blink cycle lasts 1.7 s (0.1 in, 1.0 hold, 0.1 out, 0.5 wait) and repeats until
            // the scene changes.
            BgPT[1].runAction(SKAction.repeatActionForever(SKAction.sequence(SKAction.fadeAlphaTo(1.0f, 0.1f), SKAction.waitForDuration(1.0f), SKAction.fadeAlphaTo(0.0f, 0.1f), SKAction.waitForDuration(0.5f))));
        }

        public void Action_Start03()
        {
            // Setting this last means touches are ignored until the prompt is fully visible.
            Effct_Flg[0] = 1;
        }

        public void Action_End01()
        {
            Cmn.mesh_effect_01_off(6);

            Cmn.renderTexture_camera_reset(Cmn.camera4);

            SKAction xxActionA = SKAction.group(SKAction.fadeAlphaTo(1.0f, 0.05f));

            SKAction xxActionB = SKAction.group(SKAction.fadeAlphaTo(0.0f, 0.8f), SKAction.scaleTo(1.5f, 1.0f));
            // The same two actions run on all three overlays, so Bg[1], BgPT[2] and BgPT[3] flash
            // in step, scaling to 1.5 this time.
            Bg[1].runAction(SKAction.sequence(SKAction.fadeAlphaTo(0.0f, 0.0f), SKAction.scaleTo(1.0f, 0.0f), xxActionA, xxActionB));
            BgPT[2].runAction(SKAction.sequence(SKAction.fadeAlphaTo(0.0f, 0.0f), SKAction.scaleTo(1.0f, 0.0f), xxActionA, xxActionB));
            BgPT[3].runAction(SKAction.sequence(SKAction.fadeAlphaTo(0.0f, 0.0f), SKAction.scaleTo(1.0f, 0.0f), xxActionA, xxActionB));

            // The wait on BgPT[0] serves only as a 0.2 s timer, so Action_End02 starts while the
            // flashes are still running.
            BgPT[0].runAction(SKAction.waitForDuration(0.2f),Action_End02);

            // Clearing the flag stops further touches from restarting the exit chain.
            Effct_Flg[0] = 0;
        }

        public void Action_End02()
        {
            Sound_Play_Stop_Soon();

            // The scene changes only after this 0.75 s fade-out completes.
            FadeOut_Set(0.75f, Action_End03);

            Sound_SE_Play_Start(5);


        }

        public void Action_End03()
        {
            Scene_Change("God_Room", 0);
        }

        public void touchesBegan()
        {
            // Touches are walked from last to first; break leaves the loop after the first
            // accepted hit, so Action_End01 runs at most once per call.
            for (int i = 0; i < AnyTouches.Count; i++)
            {
                SKNode _node = AnyTouches[AnyTouches.Count - 1 - i];
                CGPoint _pos = touch.locationInNode();

                SKNode _node_2 = _node.nodeAtPoint(_pos);

                // The hit test checks BgPT[1] directly rather than the node found above.
                if (SpriteKit_Touch_Check(BgPT[1]) == 1 && Effct_Flg[0] == 1)
                {
                    Sound_SE_Play_Start(1);

                    Action_End01();

                    break;

                }


            }
        }

        /// <summary>
        /// Moves and releases are ignored; only touchesBegan reacts.
        /// </summary>
        public void touchesMoved()
        {
        }

        public void touchesEnded()
        {
        }

    }

}
