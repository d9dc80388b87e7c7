/*
 * Drives the game one Update at a time as the scene's MonoBehaviour. Start sets up shared modules,
 * loads player data and flags the title scene. Each Update stores the pointer in Cmn and runs
 * transitions. When Scene_flg[0] is 1 it replaces the GameMain component on CanvasObj, then sends
 * touch messages to that scene, runs timers and actions, and syncs nodes to GameObjects. The swap
 * comes before touch dispatch, so the scene flagged in Start exists before any touch message.
 */
using UnityEngine;

// 起動クラス(Unityのシーンが持つMonoBehaviour)
// 毎フレーム SpriteKit層(SKSpriteKit)を動かし、入力をシーンへ渡す
public class Main : MonoBehaviour
{
	public static float set_time_num = 60;			// 1秒のフレーム数(60fps前提)
	public static GameObject CanvasObj;				// シーンのcomponentを持つObject
	public static GameMain GameMainObj;				// 現在のシーン
	public static GameMain.Tap_Game Tap_GameObj;	// 戦闘シーン(戦闘中以外はnull)

	bool mouse_on;									// 前フレームのボタン状態

	void Start()
	{
		CanvasObj = new GameObject("Canvas");
		Cmn.Init();
		SKSpriteKit.SKMaterialSet();
		GameMain.Master_Init();
		GameMain.PlayerDataLoad();

		//オープニング画面
		SKSpriteKit.Scene_str = "God_Title";
		SKSpriteKit.Scene_flg[0] = 1;
	}

	void Update()
	{
		// 入力(スクリーン座標 y上向き -> デザイン座標 y下向き)
		bool down = Input.GetMouseButton(0);
		Cmn.mouse_x2 = Cmn.mouse_x;
		Cmn.mouse_y2 = Cmn.mouse_y;
		Cmn.mouse_x = Input.mousePosition.x / Cmn.screen_ratio_w2;
		Cmn.mouse_y = Cmn.screen_h - Input.mousePosition.y / Cmn.screen_ratio_h2;
		// While the button was up last frame, the previous position is reset to the current one,
		// so a fresh press moves 0 instead of jumping.
		if (!mouse_on) { Cmn.mouse_x2 = Cmn.mouse_x; Cmn.mouse_y2 = Cmn.mouse_y; }
		Cmn.move_wh[0] = Cmn.mouse_x - Cmn.mouse_x2;
		// With y growing downward, moving up counts positive: y from 500 to 480 gives 20.
		Cmn.move_wh[1] = Cmn.mouse_y2 - Cmn.mouse_y;

		SKSpriteKit.SKTransitionTree();

		// シーン切り替え
		if (SKSpriteKit.Scene_flg[0] == 1)
		{
			SKSpriteKit.Scene_flg[0] = 0;
			if (GameMainObj != null) Object.DestroyImmediate(GameMainObj);
			switch (SKSpriteKit.Scene_str)
			{
				case "God_Title": GameMainObj = CanvasObj.AddComponent<GameMain.God_Title>(); break;
				case "God_Room": GameMainObj = CanvasObj.AddComponent<GameMain.God_Room>(); break;
				case "Tap_Game": GameMainObj = CanvasObj.AddComponent<GameMain.Tap_Game>(); break;
			}
			Tap_GameObj = GameMainObj as GameMain.Tap_Game;
			GameMainObj.SendMessage("didMoveToView", SKSpriteKit.view);
		}

		// タッチ
		if (down && !mouse_on)
		{
			Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] = 1;
			Cmn.mouse_flg[(int)g_mouseH.MOUSE1DRAG] = 0;
			SKSpriteKit.AnyTouchesSet();
			GameMainObj.SendMessage("touchesBegan");
		}
		else if (down && (Cmn.move_wh[0] != 0 || Cmn.move_wh[1] != 0))
		{
			Cmn.mouse_flg[(int)g_mouseH.MOUSE1DRAG] = 1;
			GameMainObj.SendMessage("touchesMoved");
		}
		else if (!down && mouse_on)
		{
			GameMainObj.SendMessage("touchesEnded");
			Cmn.mouse_flg[(int)g_mouseH.MOUSE1DOWN] = 0;
			Cmn.mouse_flg[(int)g_mouseH.MOUSE1DRAG] = 0;
		}
		mouse_on = down;

		SKSpriteKit.SKTimerTree();
		SKSpriteKit.SKActionTree();
		GameMain.COMMON_FLM_CNT++;
		GameMainObj.MenuIAPswitch();
		SKSpriteKit.SK2GameObjectSet(SKSpriteKit.AnyObject, SKSpriteKit.GmObject);
	}
}
