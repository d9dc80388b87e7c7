/*
 * Sets up master data and keeps two small pieces of player state for the partial GameMain class.
 * GodBtnOnCheck keeps a per-day press counter in PlayerPrefs and resets it when the saved day
 * string is older than today. Stage20Clear scales the jewel-exchange values and the last map's
 * gacha gold prices by a factor taken from PlayerGameData.Stage20Cnt. The three _Init methods fill
 * fixed slots of the static arrays IAPMasterData, ItemMasterData and IventMasterData, with slot 0
 * holding a default-constructed entry. Those arrays must already exist and be long enough for the
 * highest slot written, and each Init call overwrites whatever those slots held before.
 */
using System;
using UnityEngine;

using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class GameMain : SKSpriteKit {

	// ゴッドボタンの　連続押し
	public static void GodBtnOnCheck(int mode) {
		// Today's local date is formatted with four-digit year and zero-padded month and day, so
		// the string has a fixed width and comparing two such strings orders them by date.
		DateTime date = DateTime.Today;

		PlayerGameData.PlayDay = date.ToString("yyyy/MM/dd");
		// The saved count is loaded before the date check so that it stays in PlayDayGodBtnNum
		// when the day has not changed; PlayerPrefs.GetInt returns 0 when the key has never been
		// written.
		PlayerGameData.PlayDayGodBtnNum	= PlayerPrefs.GetInt("PlayerDataPlayDayGodBtnNum");
		string tmpPlayDay = PlayerPrefs.GetString("PlayerDataPlayDay");
		// Handles a first run, when no day is stored yet. tmpPlayDay stays empty, so the
		// comparison below finds today greater than the empty string and takes the reset branch.
		// That branch also persists the zero count, and a mode 1 press made on this call is not
		// counted.
		if (tmpPlayDay == string.Empty) {
			PlayerPrefs.SetString("PlayerDataPlayDay", PlayerGameData.PlayDay);
			PlayerGameData.PlayDayGodBtnNum    = 0;
		}
		
		// A result of 0 means the saved day is today, and a positive result means today is later.
		// A negative result means the saved day is later than today, for example after the device
		// clock was set back; no branch handles it, so nothing is written and the loaded count
		// stays.
		int num = String.Compare(PlayerGameData.PlayDay, tmpPlayDay);
		if (num == 0) {
			// Only mode 1 counts a press; any other mode just refreshes PlayDay and the loaded
			// count. Example: saved day is today with count 4, mode 1 raises it to 5 and saves 5.
			if (mode == 1) {
				PlayerGameData.PlayDayGodBtnNum++;
				PlayerPrefs.SetInt("PlayerDataPlayDayGodBtnNum" ,PlayerGameData.PlayDayGodBtnNum);
			}

		} else if (0 < num) {
			// On a new day the stored date moves to today and the counter is saved as 0. The press
			// in this call is not added, so the first counted press of a day comes on the next
			// mode 1 call.
			PlayerPrefs.SetString("PlayerDataPlayDay", PlayerGameData.PlayDay);
			PlayerGameData.PlayDayGodBtnNum = 0;
			PlayerPrefs.SetInt("PlayerDataPlayDayGodBtnNum" ,PlayerGameData.PlayDayGodBtnNum);
		}

	}

	// ２０ステージクリア
	public static void Stage20Clear() {
		// Both copies of Stage20Cnt feed the same multiplier, 1 + Stage20Cnt/10: the float one for
		// the int jewel values and the double one for the long gold values.
		float F = (float)PlayerGameData.Stage20Cnt;
		float F1;
		float F2;
		double F1d;
		double F2d;

		double F3 =(double)PlayerGameData.Stage20Cnt;

		// Each value is multiplied in place and truncated toward zero by the int cast, so repeated
		// calls compound. Example: with Stage20Cnt 5 the factor is 1.5, so Jewel1 goes 200 → 300,
		// and a second call gives 450.
		F1 = (float)(JewlXchgMasterData.Jewel1);
		F2 = F1 * (1.0f + F/10.0f);
		JewlXchgMasterData.Jewel1 = (int)F2;
		
		F1 = (float)(JewlXchgMasterData.Jewel2);
		F2 = F1 * (1.0f + F/10.0f);
		JewlXchgMasterData.Jewel2 = (int)F2;
		
		F1 = (float)(JewlXchgMasterData.Jewel3);
		F2 = F1 * (1.0f + F/10.0f);
		JewlXchgMasterData.Jewel3 = (int)F2;
		
		F1 = (float)(JewlXchgMasterData.Jewel4);
		F2 = F1 * (1.0f + F/10.0f);
		JewlXchgMasterData.Jewel4 = (int)F2;
		
		// Only the row of the last map (MAP_MAX_NUM - 1) is scaled, and only its first three
		// columns. Doubles and a long cast keep large gold prices from losing the precision a
		// float would.
		F1d = GachaMasterData.GachaGold[MAP_MAX_NUM - 1][0];
		F2d = F1d * (1.0 + F3/10.0);
		GachaMasterData.GachaGold[MAP_MAX_NUM - 1][0]  = (long)F2d;
		
		F1d = GachaMasterData.GachaGold[MAP_MAX_NUM - 1][1];
		F2d = F1d * (1.0 + F3/10.0);
		GachaMasterData.GachaGold[MAP_MAX_NUM - 1][1]  = (long)F2d;
		
		F1d = GachaMasterData.GachaGold[MAP_MAX_NUM - 1][2];
		F2d = F1d * (1.0 + F3/10.0);
		GachaMasterData.GachaGold[MAP_MAX_NUM - 1][2]  = (long)F2d;
	}

	/// <summary>
	/// Slot 0 gets a default IAPData, and slots 1 to 4 each pass their own slot number as the first
	/// argument. Each entry also carries a name, an eight-int array, a price label and a product
	/// identifier string, which IAPData's constructor stores.
	/// </summary>
	public static void IAPMaster_Init() {
		IAPMasterData[0] = new GameMain.IAPData();
		IAPMasterData[1] = new GameMain.IAPData( 1, "自動タップ６０秒", 1, new int[] {10,0,0,0,0,0,0,0}, "￥120", "solridex_megadan_item01", 1);
		IAPMasterData[2] = new GameMain.IAPData( 2, "自動タップ１８０秒", 1, new int[] {180,0,0,0,0,0,0,0}, "￥240",  "solridex_megadan_item02", 1);
		IAPMasterData[3] = new GameMain.IAPData( 3, "自動タップ５４０秒", 1, new int[] {540,0,0,0,0,0, 0, 0}, "￥600",  "solridex_megadan_item03", 1);
		IAPMasterData[4] = new GameMain.IAPData( 4, "自動タップ１２００秒",1, new int[] {1200,0,0,0,0,0,0,0}, "￥1200", "solridex_megadan_item04", 1);
	}

	/// <summary>
	/// Fills slots 1 to 20 after a default entry in slot 0. The last three floats in each entry
	/// match the percentages named in its text in the order ATK, CRI, LUK: 0.02f is +2% and 0.03f
	/// is +3%. The two ints just before them are passed through to ItemData as given.
	/// </summary>
	public static void ItemMaster_Init() {
		ItemMasterData[0] = new GameMain.ItemData();
		// The first int argument equals the slot number for every entry except slots 16 and 17,
		// which hold ids 17 and 16. Code that looks items up by id rather than by slot must allow
		// for that swap.
		ItemMasterData[1] = new GameMain.ItemData( 1, "ミスティックオーブ", 1, 0, "近場のダンジョンの中層で発見したお宝。常に不思議な輝きを放っている。【効果】ATK＋2％"		,155, 264,   0.02f, 0f,    0.0f);
		ItemMasterData[2] = new GameMain.ItemData( 2, "ブラッドストーン",   1, 0, "近場のダンジョンのボスが大事にしまっていたお宝。大量の血液が呪いによって結晶化された曰く付きの逸品。【効果】LUK＋2％", 272, 220,   0f,    0f,         0.02f);
		ItemMasterData[3] = new GameMain.ItemData( 3, "不死の砂時計",       1, 0, "廃鉱山の中層にて見つけたお宝。この砂時計を持つものは不死になるという噂。【効果】CRI＋2％"			,402, 126,   0f,    0.02f,      0.0f);
		ItemMasterData[4] = new GameMain.ItemData( 4, "くまぐるみ",         1, 0, "廃鉱残のボスが奉っていたお宝。不思議な雰囲気を醸し出す、可愛らしい工芸品。【効果】ATK＋3％、CRI＋3％、LUK＋3％",
		                                                                                                                                                                                 404, 192,   0.03f, 0.03f,      0.03f);
		ItemMasterData[5] = new GameMain.ItemData( 5, "レアクリスタル",     1, 0, "死者の洞穴中層部で見つけたお宝。希少な鉱石が結晶化し、特殊なエネルギーが放出されている。【効果】ATK＋2％",
		                                                                                                                                                                                 321, 430,   0.02f, 0f,          0.0f);
		ItemMasterData[6] = new GameMain.ItemData( 6, "アイシクルハート",   1, 0, "死者の洞穴のボスが隠してたお宝。特殊な鉱石の巨大な結晶。呪われた死者の魂をも浄化する。【効果】CRI＋2％",
		                                                                                                                                                                                 368, 120,    0f, 0.02f,         0.0f);
		ItemMasterData[7] = new GameMain.ItemData( 7, "エヴィルアイドル",   1, 0, "亜人集落に祀られていたお宝。亜人らが崇拝する不思議なオーラを発する偶像。【効果】LUK＋2％",
		                                                                                                                                                                                 362, 427,   0f,    0.0f, 0.02f);
		ItemMasterData[8] = new GameMain.ItemData( 8, "ホーリーフラワー",   1, 0, "亜人集落最深部のボスが守っていたお宝。夜になると神聖な輝きを放つ美しい花。【効果】ATK＋3％、CRI＋3％、LUK＋3％",
		                                                                                                                                                                                 416, 425,   0.03f, 0.03f,      0.03f);
		ItemMasterData[9] = new GameMain.ItemData( 9, "燭台（左）",         1, 0, "熱岩窟中層にて発見した燭台。熱岩により消えることの無い火の灯る燭台。対になっているようだ。【効果】ATK+2％",
		                                                                                                                                                                                 262, 149,   0.02f, 0f,          0.0f);
		ItemMasterData[10] = new GameMain.ItemData( 10,"燭台（右）",        1, 0, "熱岩窟最深部で発見したもうひとつの燭台。「二つの燭台を揃えた者に幸運を授ける。」と書かれている。【効果】LUK＋2％",
		                                                                                                                                                                                 543, 176,   0f,    0.0f,  0.02f);
		// The subtractions are constant expressions, so this entry is built with 375 and 319.
		ItemMasterData[11] = new GameMain.ItemData( 11,"秘剣ミツルギ",      1, 0, "死氷城の中層にて発見したお宝。武器としては使えない古い刀。古代の高名な剣士の物だろうか。【効果】CRI＋2％",
		                                                                                                                                                                                525-150, 409-90,   0f,   0.02f,  0.0f);
		ItemMasterData[12] = new GameMain.ItemData( 12,"メッセージボード",  1, 0, "死氷城深層にて発見したメッセージボード。解読不明の象形文字が描かれている。【効果】ATK＋3％、CRI＋3％、LUK＋3％",
		                                                                                                                                                                                 539, 264,  0.03f, 0.03f, 0.03f);
		ItemMasterData[13] = new GameMain.ItemData( 13,"神々白書",          1, 0, "邪教徒の神殿中層にて発見したお宝。古代の強力な神々とその歴史が記されている書物。【効果】ATK＋2％",
		                                                                                                                                                                                 393, 252,   0.02f, 0f,         0.0f);
		ItemMasterData[14] = new GameMain.ItemData( 14,"邪火のランタン",    1, 0, "邪教徒の神殿深部でボスが隠していたランタン。未来永劫いかなる状況でもその火が消えることは無い。【効果】CRI＋2％",
		                                                                                                                                                                                 367, 179,   0f,     0.02f,         0.0f);
		ItemMasterData[15] = new GameMain.ItemData( 15,"アンティークチェア", 1, 0, "愚神遺跡中層で発見した古い椅子。座る物に死の呪いか永遠の祝福のどちらかを与えるという危険な椅子。【効果】LUK＋2％",
		                                                                                                                                                                                 476, 365,   0f,     0.0f,    0.02f);
		// Here the slot is 16 but the id is 17, and the sums evaluate to 563 and 405.
		ItemMasterData[16] = new GameMain.ItemData( 17,"オリエンタルボックス",   1, 0, "愚神遺跡最深部で発見した煌びやかな箱。古代の失われた技術で封じられた箱。隙間から光が溢れている。【効果】ATK＋3％、CRI＋3％、LUK＋3％",
		                                                                                                                                                                                 533+30, 434-29,    0.03f, 0.03f,         0.03f);
		// Slot 17 carries id 16, the reverse of the entry above.
		ItemMasterData[17] = new GameMain.ItemData( 16,"フラワーボックス",   1, 0, "竜ケ遺跡中層で発見した花の入った籠。竜が好む香りを放つ花が盛られている。【効果】ATK＋2％",
		                                                                                                                                                                                 563, 374,   0.02f, 0f,          0.0f);
		ItemMasterData[18] = new GameMain.ItemData( 18,"マジカルボトル",    1, 0, "竜ケ遺跡を守るボスの落としたお宝。竜族に伝わる神秘の液体が入ったボトル。【効果】CRI＋2％",
		                                                                                                                                                                                 240, 245,         0f,   0.02f,    0.0f);
		ItemMasterData[19] = new GameMain.ItemData( 19,"エヴィルズバッグ",  1, 0, "魔神城を探索中に発見した古い鞄。不思議な魔力に守られて開けることができない。【効果】LUK＋2％",
		                                                                                                                                                                                 117, 288,          0f,    0.0f,    0.02f);
		ItemMasterData[20] = new GameMain.ItemData( 20,"オールオブワールド",1,0, "魔神城最深部にて発見したもうひとつの燭台。古い地球儀のようだが、世界の全てが描かれている。【効果】ATK＋3％、CRI＋3％、LUK＋3％",
		                                                                                                                                                                                 119, 389,    0.03f, 0.03f,    0.03f);
	}

	// 女神部屋
	public static void IventMaster_Init() {

		// Every entry passes its slot number as the id, then an eight-int condition array, a list
		// of values, a count, a label and a last int. In each condition array exactly one column
		// is nonzero, and the column groups the entries. Column 0 holds play counts for entries 1
		// to 23, column 2 holds dungeon numbers for entries 24 to 43, 70 and 71, and column 4
		// holds costume numbers for entries 45 to 63 and 69. The value 999 marks entries 44 and 64
		// to 68.
		IventMasterData[0] = new GameMain.IventData();
		// In entries 1 to 10 the last argument equals the id of the following entry. This forms
		// the sequence 1 → 2 → … → 11, and entry 11 ends it with 0.
		IventMasterData[1] = new GameMain.IventData(1,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 1,0,0,0,0,0,0,0}, 1, "女神部屋初回", 2);
		IventMasterData[2] = new GameMain.IventData(2,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 2,0,0,0,0,0,0,0}, 1, "女神部屋初回", 3);
		IventMasterData[3] = new GameMain.IventData(3,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 3,0,0,0,0,0,0,0}, 1, "女神部屋初回", 4);
		IventMasterData[4] = new GameMain.IventData(4,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 4,0,0,0,0,0,0,0}, 1, "女神部屋初回", 5);
		IventMasterData[5] = new GameMain.IventData(5,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 5,0,0,0,0,0,0,0}, 1, "女神部屋初回", 6);
		IventMasterData[6] = new GameMain.IventData(6,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 6,0,0,0,0,0,0,0}, 1, "女神部屋初回", 7);
		IventMasterData[7] = new GameMain.IventData(7,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 7,0,0,0,0,0,0,0}, 1, "女神部屋初回", 8);
		IventMasterData[8] = new GameMain.IventData(8,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 8,0,0,0,0,0,0,0}, 1, "女神部屋初回", 9);
		IventMasterData[9] = new GameMain.IventData(9,  new int[]{1,0,0,0,0,0,0,0}, new int[]{ 9,0,0,0,0,0,0,0}, 1, "女神部屋初回", 10);
		IventMasterData[10] = new GameMain.IventData(10, new int[]{1,0,0,0,0,0,0,0}, new int[]{10,0,0,0,0,0,0,0}, 1, "女神部屋初回", 11);
		IventMasterData[11] = new GameMain.IventData(11, new int[]{1,0,0,0,0,0,0,0}, new int[]{11,0,0,0,0,0,0,0}, 1, "女神部屋初回", 0);
		// From here the column 0 thresholds climb from 2 up to 10000, and none of these entries
		// has a following entry.
		IventMasterData[12] = new GameMain.IventData(12, new int[]{2,0,0,0,0,0,0,0}, new int[]{12,0,0,0,0,0,0,0}, 1, "女神部屋2回目", 0);
		IventMasterData[13] = new GameMain.IventData(13, new int[]{10,0,0,0,0,0,0,0}, new int[]{13,0,0,0,0,0,0,0}, 1, "女神部屋10回", 0);
		IventMasterData[14] = new GameMain.IventData(14, new int[]{30,0,0,0,0,0,0,0}, new int[]{14,0,0,0,0,0,0,0}, 1, "女神部屋30回", 0);
		IventMasterData[15] = new GameMain.IventData(15, new int[]{50,0,0,0,0,0,0,0}, new int[]{15,0,0,0,0,0,0,0}, 1, "女神部屋50回", 0);
		IventMasterData[16] = new GameMain.IventData(16, new int[]{100,0,0,0,0,0,0,0}, new int[]{16,0,0,0,0,0,0,0}, 1, "女神部屋100回", 0);
		IventMasterData[17] = new GameMain.IventData(17, new int[]{ 200,0,0,0,0,0,0,0}, new int[]{17,0,0,0,0,0,0,0}, 1, "女神部屋200回", 0);
		IventMasterData[18] = new GameMain.IventData(18, new int[]{300,0,0,0,0,0,0,0}, new int[]{18,0,0,0,0,0,0,0}, 1, "女神部屋300回", 0);
		IventMasterData[19] = new GameMain.IventData(19, new int[]{ 500,0,0,0,0,0,0,0}, new int[]{19,0,0,0,0,0,0,0}, 1, "女神部屋500回", 0);
		IventMasterData[20] = new GameMain.IventData(20, new int[]{1000,0,0,0,0,0,0,0}, new int[]{20,0,0,0,0,0,0,0}, 1, "女神部屋1000回", 0);
		IventMasterData[21] = new GameMain.IventData(21, new int[]{3000,0,0,0,0,0,0,0}, new int[]{21,0,0,0,0,0,0,0}, 1, "女神部屋3000回", 0);
		IventMasterData[22] = new GameMain.IventData(22, new int[]{5000,0,0,0,0,0,0,0}, new int[]{22,0,0,0,0,0,0,0}, 1, "女神部屋5000回", 0);
		IventMasterData[23] = new GameMain.IventData(23, new int[]{10000,0,0,0,0,0,0,0}, new int[]{ 23,0,0,0,0,0,0,0}, 1, "女神部屋10000回", 0);
		// For the dungeon entries the first value is one more than the id, running from 25 to 44.
		// Value 24 is used by entry 67 instead.
		IventMasterData[24] = new GameMain.IventData(24, new int[]{0,0,1,0,0,0,0,0}, new int[]{  25,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン1", 0);
		IventMasterData[25] = new GameMain.IventData(25, new int[]{0,0,2,0,0,0,0,0}, new int[]{  26,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン2", 0);
		IventMasterData[26] = new GameMain.IventData(26, new int[]{0,0,3,0,0,0,0,0}, new int[]{  27,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン3", 0);
		IventMasterData[27] = new GameMain.IventData(27, new int[]{0,0,4,0,0,0,0,0}, new int[]{  28,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン4", 0);
		IventMasterData[28] = new GameMain.IventData(28, new int[]{0,0,5,0,0,0,0,0}, new int[]{  29,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン5", 0);
		IventMasterData[29] = new GameMain.IventData(29, new int[]{0,0,6,0,0,0,0,0}, new int[]{  30,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン6", 0);
		IventMasterData[30] = new GameMain.IventData(30, new int[]{0,0,7,0,0,0,0,0}, new int[]{  31,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン7", 0);
		IventMasterData[31] = new GameMain.IventData(31, new int[]{0,0,8,0,0,0,0,0}, new int[]{  32,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン8", 0);
		IventMasterData[32] = new GameMain.IventData(32, new int[]{0,0,9,0,0,0,0,0}, new int[]{  33,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン9", 0);
		IventMasterData[33] = new GameMain.IventData(33, new int[]{0,0,10,0,0,0,0,0}, new int[]{  34,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン10", 0);
		IventMasterData[34] = new GameMain.IventData(34, new int[]{0,0,11,0,0,0,0,0}, new int[]{  35,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン11", 0);
		IventMasterData[35] = new GameMain.IventData(35, new int[]{0,0,12,0,0,0,0,0}, new int[]{  36,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン12", 0);
		IventMasterData[36] = new GameMain.IventData(36, new int[]{0,0,13,0,0,0,0,0}, new int[]{  37,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン13", 0);
		IventMasterData[37] = new GameMain.IventData(37, new int[]{0,0,14,0,0,0,0,0}, new int[]{ 38,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン14", 0);
		IventMasterData[38] = new GameMain.IventData(38, new int[]{0,0,15,0,0,0,0,0}, new int[]{ 39,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン15", 0);
		IventMasterData[39] = new GameMain.IventData(39, new int[]{0,0,16,0,0,0,0,0}, new int[]{  40,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン16", 0);
		IventMasterData[40] = new GameMain.IventData(40, new int[]{0,0,17,0,0,0,0,0}, new int[]{ 41,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン17", 0);
		IventMasterData[41] = new GameMain.IventData(41, new int[]{0,0,18,0,0,0,0,0}, new int[]{ 42,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン18", 0);
		IventMasterData[42] = new GameMain.IventData(42, new int[]{0,0,19,0,0,0,0,0}, new int[]{ 43,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン19", 0);
		// Dungeon 20 starts a second sequence: the last argument 70 leads to entry 70, which leads
		// to 71. All three entries share the same column 2 condition of 20.
		IventMasterData[43] = new GameMain.IventData(43, new int[]{0,0,20,0,0,0,0,0}, new int[]{ 44,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン20", 70);
		// For the 999 entries the count equals the length of the value list: here 64 to 93 is 30
		// values with count 30. Where the list is the eight-slot array, the count is 1, matching
		// its single nonzero value.
		IventMasterData[44] = new GameMain.IventData(44, new int[]{0,0,0,999,0,0,0,0}, new int[]{64,65,66,67,68,69,70,71,72,73,74,75,76,77,78,79,80,81,82,83,84,85,86,87,88,89,90,91,92,93}, 30, "女神部屋：ドット女神をタップ時 =>ランダム30", 0);
		// Entries 45 to 63 use column 4 values 2 to 20 in order, and each entry's first value
		// equals its own id.
		IventMasterData[45] = new GameMain.IventData(45, new int[]{0,0,0,0,2,0,0,0}, new int[]{ 45,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後チャイナ1", 0);
		IventMasterData[46] = new GameMain.IventData(46, new int[]{0,0,0,0,3,0,0,0}, new int[]{ 46,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後チャイナ2", 0);
		IventMasterData[47] = new GameMain.IventData(47, new int[]{0,0,0,0,4,0,0,0}, new int[]{ 47,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後チャイナ3", 0);
		IventMasterData[48] = new GameMain.IventData(48, new int[]{0,0,0,0,5,0,0,0}, new int[]{ 48,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後バニー1", 0);
		IventMasterData[49] = new GameMain.IventData(49, new int[]{0,0,0,0,6,0,0,0}, new int[]{49,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後バニー2", 0);
		IventMasterData[50] = new GameMain.IventData(50, new int[]{0,0,0,0,7,0,0,0}, new int[]{ 50,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後セーターエプロン1", 0);
		IventMasterData[51] = new GameMain.IventData(51, new int[]{0,0,0,0,8,0,0,0}, new int[]{ 51,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後セーターニット2", 0);
		IventMasterData[52] = new GameMain.IventData(52, new int[]{0,0,0,0,9,0,0,0}, new int[]{ 52,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後セーターニット前空き3", 0);
		IventMasterData[53] = new GameMain.IventData(53, new int[]{0,0,0,0,10,0,0,0}, new int[]{ 53,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後ライダースーツ1", 0);
		IventMasterData[54] = new GameMain.IventData(54, new int[]{0,0,0,0,11,0,0,0}, new int[]{ 54,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後ライダースーツ2", 0);
		IventMasterData[55] = new GameMain.IventData(55, new int[]{0,0,0,0,12,0,0,0}, new int[]{ 55,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後ナース1", 0);
		IventMasterData[56] = new GameMain.IventData(56, new int[]{0,0,0,0,13,0,0,0}, new int[]{ 56,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後ナース2", 0);
		IventMasterData[57] = new GameMain.IventData(57, new int[]{0,0,0,0,14,0,0,0}, new int[]{ 57,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後水着1", 0);
		IventMasterData[58] = new GameMain.IventData(58, new int[]{0,0,0,0,15,0,0,0}, new int[]{ 58,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後水着2", 0);
		IventMasterData[59] = new GameMain.IventData(59, new int[]{0,0,0,0,16,0,0,0}, new int[]{ 59,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後水着3", 0);
		IventMasterData[60] = new GameMain.IventData(60, new int[]{0,0,0,0,17,0,0,0}, new int[]{ 60,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後メイド1", 0);
		IventMasterData[61] = new GameMain.IventData(61, new int[]{0,0,0,0,18,0,0,0}, new int[]{ 61,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後メイド2", 0);
		IventMasterData[62] = new GameMain.IventData(62, new int[]{0,0,0,0,19,0,0,0}, new int[]{ 62,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後女騎士1", 0);
		IventMasterData[63] = new GameMain.IventData(63, new int[]{0,0,0,0,20,0,0,0}, new int[]{ 63,0,0,0,0,0,0,0}, 1, "女神部屋：着替え後女騎士2", 0);
		// The list 94 to 116 holds 23 values, matching the count 23.
		IventMasterData[64] = new GameMain.IventData(64, new int[]{0,999,0,0,0,0,0,0}, new int[]{94,95,96,97,98,99,100,101,102,103,104,105,106,107,108,109,110,111,112,113,114,115,116}, 23, "女神部屋：途中　帰還23", 0);
		// The list 154 to 168 holds 15 values and matches the count 15. It uses column 6, which no
		// other entry sets.
		IventMasterData[65] = new GameMain.IventData(65, new int[]{0,0,0,0,0,0,999,0}, new int[]{  154,155,156,157,158,159,160,161,162,163,164,165,166,167,168}, 15, "クリアした事のあるダンジョン", 0);
		// The list 124 to 140 holds 17 values, matching the count 17. The entry uses column 7.
		IventMasterData[66] = new GameMain.IventData(66, new int[]{0,0,0,0,0,0,0,999}, new int[]{ 124,125,126,127,128,129,130,131,132,133,134,135,136,137,138,139,140}, 17, "タイムアップ", 0);
		// The 999 marker sits in column 2, the same column the dungeon entries use for dungeon
		// numbers 1 to 20. The entry lists a single value, 24, with count 1.
		IventMasterData[67] = new GameMain.IventData(67, new int[]{0,0,999,0,0,0,0,0}, new int[]{  24,0,0,0,0,0,0,0}, 1, "女神部屋クリアで帰還換金時=>ランダム15", 0);
		// The list skips 186 to 188, which entries 69 to 71 use, so it holds 184, 185 and 189 to
		// 206, twenty values matching the count 20.
		IventMasterData[68] = new GameMain.IventData(68, new int[]{0,0,0,0,0,999,0,0}, new int[]{184,185,189,190,191,192,193,194,195,196,197,198,199,200,201,202,203,204,205,206}, 20, "女神部屋：出撃時=>ランダム20", 0);
		// Column 4 value 1 comes before the costume values 2 to 20 used by entries 45 to 63.
		IventMasterData[69] = new GameMain.IventData(69, new int[]{0,0,0,0,1,0,0,0}, new int[]{186,0,0,0,0,0,0,0}, 1, "女神部屋：通常服1", 0);
		// Entries 70 and 71 continue the sequence started at entry 43 with single values 187 and
		// 188, and entry 71 ends it with 0.
		IventMasterData[70] = new GameMain.IventData(70, new int[]{0,0,20,0,0,0,0,0}, new int[]{187,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン20_2", 71);
		IventMasterData[71] = new GameMain.IventData(71, new int[]{0,0,20,0,0,0,0,0}, new int[]{188,0,0,0,0,0,0,0}, 1, "女神部屋：クリア帰還換金時ダンジョン20_3", 0);


	}
}
