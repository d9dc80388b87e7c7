public partial class GameMain : SKSpriteKit {

	//ゲームデータ
	public class GameData {
		public long GOLD;							//所持ゴールド
		public int LV;								//レベル
		public long STR;							//攻撃力
		public float DEX;							//クリティカル率
		public float LUK;							//運
		/// <summary>
		/// Four counters, valid indexes 0 to 3, all 0 on a new GameData.
		/// </summary>
		public int[] GameItemCnt = new int[4];		//宝石数
		public int[] StageCnt = new int[3];			//[0]階層 [1]階層数 [2]倒したモンスター数
		public int StageNum;						//ステージ番号
		public int MapNum;							//マップ番号
		public string MapName;						//マップ名
		public int[] MapGetItem = new int[1];		//マップのお宝
		public float MapClearTime;					//残り時間
		public int[] CharAttackCnt = new int[4];	//キャラ攻撃回数
	}

	//メニューデータ
	public class MenuData {
		public int[] MenuFlg = new int[5];			//[1]タブ [2]アイコン [4]スクロール中
		public int[] MenuLevel = new int[3];
		public int[] MenuLevelCnt = new int[1];
		public float MenuScrollY;
		public float MenuScrollYMax;
		/// <summary>
		/// Fixed room for 100 values: an index of 100 or more throws IndexOutOfRangeException.
		/// </summary>
		public float[] MenuSy = new float[100];
		public float[] MenuSh = new float[2];
		public float[] MenuEtcSy = new float[1];
		/// <summary>
		/// A jagged array whose rows hold 1, 4, 2, 1 and 1 entries, so the valid second index
		/// depends on the row.
		/// </summary>
		public int[][] MenuSelectIcn = new int[][]{	//選択中アイコン(NPCは-1で未選択)
			new int[]{0},
			new int[]{0, -1, -1, -1},
			new int[]{0, 0},
			new int[]{0},
			new int[]{0}
		};
		public int MenuNpcChangeCnt;
		public int MenuMiniReturnFlg;
		public int[] MenuMiniStageItem = new int[1];
		/// <summary>
		/// Stored as long like GOLD, so amounts past the int range fit.
		/// </summary>
		public long[] MenuMiniXchgGOLD = new long[3];
	}

	//スキル発動データ
	public class SkillOnData {
		public int[] SkillCtlData = new int[3];		//[0]発動中 [1]残りフレーム [2]スキルアイコン
		public float[] SkillCtlDataF = new float[2];
		/// <summary>
		/// One slot more than MASTER_DATA_MAX, so indexes 0 through MASTER_DATA_MAX are all valid;
		/// a value of 10 would give 11 slots.
		/// </summary>
		public float[] SkillIntervalData = new float[MASTER_DATA_MAX + 1];	//待ち時間(SKILL_MAX)
		/// <summary>
		/// All sixteen multipliers start at 1.0, which leaves a value unchanged when it is
		/// multiplied.
		/// </summary>
		public float[][] SkillAddData = new float[][]{	//キャラ毎の倍率 [0]攻撃 [1]クリティカル [2]運 [3]攻撃
			new float[]{1.0f, 1.0f, 1.0f, 1.0f},
			new float[]{1.0f, 1.0f, 1.0f, 1.0f},
			new float[]{1.0f, 1.0f, 1.0f, 1.0f},
			new float[]{1.0f, 1.0f, 1.0f, 1.0f}
		};
	}

	//イベントデータ
	public class IventOnData {
		public int IventOnFlag;
		public int IventOnID;
		public int[] IventOnTap = new int[2];
		public int ReturnLose;
		public int ReturnClear;
		public int DotTap;
		public int ClothesIcn;
		public int BattleOn;
		public int ReturnClearOld;
		public int ReturnTimeOver;
		public int IventOnSTS;
		public int RoomCnt;
		public int GodZpos;
	}
}
