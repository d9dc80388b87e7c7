/*
 * Fills two static lookup tables on GameMain with fixed rows. PlayerLvMasterData gets one
 * PlayerLvData per level from 0 to 100, and MapMasterData gets one MapData per map from 0 to 20.
 * In both tables, the first constructor argument of each filled row equals its array index, and
 * slot 0 holds a default-constructed entry. Neither method reads any state, so they can run in
 * either order. Each must run after its array has been allocated and before any code reads the
 * rows.
 */
using System.Security.Cryptography;

using UnityEngine;

using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public partial class GameMain : SKSpriteKit
{

    /// <summary>
    /// Writes indices 0 through 100 one statement at a time, so PlayerLvMasterData must already
    /// have a length of at least 101. With a shorter array, the first out-of-bounds store throws
    /// IndexOutOfRangeException and leaves the later rows unset. Calling the method again replaces
    /// every row with new objects.
    /// </summary>
    public static void PlayerLvMaster_Init()
    {

		// Index 0 is filled with the parameterless constructor rather than left null, so a lookup
		// at index 0 yields an object instead of a null reference.
		PlayerLvMasterData[0] = new PlayerLvData();
		// From here, the second argument matches the index up to level 42, the third stays 0
		// through level 9, and the fourth grows from 2 into the billions by level 100.
		PlayerLvMasterData[1] = new PlayerLvData(1,1,0f,2);
		PlayerLvMasterData[2] = new PlayerLvData(2,2,0f,2);
		PlayerLvMasterData[3] = new PlayerLvData(3,3,0f,3);
		PlayerLvMasterData[4] = new PlayerLvData(4,4,0f,4);
		PlayerLvMasterData[5] = new PlayerLvData(5,5,0f,5);
		PlayerLvMasterData[6] = new PlayerLvData(6,6,0f,5);
		PlayerLvMasterData[7] = new PlayerLvData(7,7,0f,5);
		PlayerLvMasterData[8] = new PlayerLvData(8,8,0f,7);
		PlayerLvMasterData[9] = new PlayerLvData(9,9,0f,9);
		// The third argument rises by 0.01 at each multiple of ten: 0.01 for levels 10 to 19, 0.02
		// for 20 to 29, and so on, up to 0.09 for 90 to 99 and 0.10 at level 100.
		PlayerLvMasterData[10] = new PlayerLvData(10,10,0.01f,11);
		PlayerLvMasterData[11] = new PlayerLvData(11,11,0.01f,11);
		PlayerLvMasterData[12] = new PlayerLvData(12,12,0.01f,17);
		PlayerLvMasterData[13] = new PlayerLvData(13,13,0.01f,22);
		PlayerLvMasterData[14] = new PlayerLvData(14,14,0.01f,28);
		PlayerLvMasterData[15] = new PlayerLvData(15,15,0.01f,34);
		PlayerLvMasterData[16] = new PlayerLvData(16,16,0.01f,34);
		PlayerLvMasterData[17] = new PlayerLvData(17,17,0.01f,47);
		PlayerLvMasterData[18] = new PlayerLvData(18,18,0.01f,62);
		PlayerLvMasterData[19] = new PlayerLvData(19,19,0.01f,78);
		PlayerLvMasterData[20] = new PlayerLvData(20,20,0.02f,94);
		PlayerLvMasterData[21] = new PlayerLvData(21,21,0.02f,94);
		PlayerLvMasterData[22] = new PlayerLvData(22,22,0.02f,139);
		PlayerLvMasterData[23] = new PlayerLvData(23,23,0.02f,186);
		PlayerLvMasterData[24] = new PlayerLvData(24,24,0.02f,232);
		PlayerLvMasterData[25] = new PlayerLvData(25,25,0.02f,280);
		PlayerLvMasterData[26] = new PlayerLvData(26,26,0.02f,420);
		PlayerLvMasterData[27] = new PlayerLvData(27,27,0.02f,560);
		PlayerLvMasterData[28] = new PlayerLvData(28,28,0.02f,700);
		PlayerLvMasterData[29] = new PlayerLvData(29,29,0.02f,840);
		PlayerLvMasterData[30] = new PlayerLvData(30,30,0.03f,960);
		PlayerLvMasterData[31] = new PlayerLvData(31,31,0.03f,1440);
		PlayerLvMasterData[32] = new PlayerLvData(32,32,0.03f,1920);
		PlayerLvMasterData[33] = new PlayerLvData(33,33,0.03f,2400);
		PlayerLvMasterData[34] = new PlayerLvData(34,34,0.03f,2500);
		PlayerLvMasterData[35] = new PlayerLvData(35,35,0.03f,2500);
		PlayerLvMasterData[36] = new PlayerLvData(36,36,0.03f,2390);
		PlayerLvMasterData[37] = new PlayerLvData(37,37,0.03f,3700);
		PlayerLvMasterData[38] = new PlayerLvData(38,38,0.03f,5000);
		PlayerLvMasterData[39] = new PlayerLvData(39,39,0.03f,6300);
		PlayerLvMasterData[40] = new PlayerLvData(40,40,0.04f,6600);
		PlayerLvMasterData[41] = new PlayerLvData(41,41,0.04f,6600);
		PlayerLvMasterData[42] = new PlayerLvData(42,42,0.04f,9900);
		// From level 43 the second argument stops matching the index and climbs faster. For
		// example, it is 44 at level 43, then 64 at 50, 128 at 60, 256 at 70, 512 at 80 and 1024
		// at 90, doubling every ten levels from 50 to 90.
		PlayerLvMasterData[43] = new PlayerLvData(43,44,0.04f,13000);
		PlayerLvMasterData[44] = new PlayerLvData(44,46,0.04f,16600);
		PlayerLvMasterData[45] = new PlayerLvData(45,48,0.04f,19000);
		PlayerLvMasterData[46] = new PlayerLvData(46,50,0.04f,19400);
		PlayerLvMasterData[47] = new PlayerLvData(47,53,0.04f,29000);
		PlayerLvMasterData[48] = new PlayerLvData(48,59,0.04f,39000);
		PlayerLvMasterData[49] = new PlayerLvData(49,61,0.04f,48000);
		PlayerLvMasterData[50] = new PlayerLvData(50,64,0.05f,48000);
		PlayerLvMasterData[51] = new PlayerLvData(51,70,0.05f,48000);
		PlayerLvMasterData[52] = new PlayerLvData(52,76,0.05f,72000);
		PlayerLvMasterData[53] = new PlayerLvData(53,82,0.05f,96000);
		PlayerLvMasterData[54] = new PlayerLvData(54,89,0.05f,120000);
		PlayerLvMasterData[55] = new PlayerLvData(55,96,0.05f,140000);
		PlayerLvMasterData[56] = new PlayerLvData(56,102,0.05f,299600);
		PlayerLvMasterData[57] = new PlayerLvData(57,108,0.05f,449400);
		PlayerLvMasterData[58] = new PlayerLvData(58,115,0.05f,599200);
		PlayerLvMasterData[59] = new PlayerLvData(59,121,0.05f,749000);
		PlayerLvMasterData[60] = new PlayerLvData(60,128,0.06f,898800);
		PlayerLvMasterData[61] = new PlayerLvData(61,140,0.06f,1000000);
		PlayerLvMasterData[62] = new PlayerLvData(62,153,0.06f,1525600);
		PlayerLvMasterData[63] = new PlayerLvData(63,166,0.06f,2000800);
		PlayerLvMasterData[64] = new PlayerLvData(64,179,0.06f,2576000);
		PlayerLvMasterData[65] = new PlayerLvData(65,192,0.06f,3051200);
		PlayerLvMasterData[66] = new PlayerLvData(66,204,0.06f,3128000);
		PlayerLvMasterData[67] = new PlayerLvData(67,217,0.06f,4700000);
		PlayerLvMasterData[68] = new PlayerLvData(68,230,0.06f,6356000);
		PlayerLvMasterData[69] = new PlayerLvData(69,243,0.06f,7920000);
		PlayerLvMasterData[70] = new PlayerLvData(70,256,0.07f,9584000);
		PlayerLvMasterData[71] = new PlayerLvData(71,281,0.07f,8984000);
		PlayerLvMasterData[72] = new PlayerLvData(72,307,0.07f,13320000);
		PlayerLvMasterData[73] = new PlayerLvData(73,332,0.07f,17760000);
		PlayerLvMasterData[74] = new PlayerLvData(74,358,0.07f,22210000);
		PlayerLvMasterData[75] = new PlayerLvData(75,384,0.07f,26650000);
		PlayerLvMasterData[76] = new PlayerLvData(76,409,0.07f,51370000);
		PlayerLvMasterData[77] = new PlayerLvData(77,435,0.07f,76560000);
		PlayerLvMasterData[78] = new PlayerLvData(78,460,0.07f,102000000);
		PlayerLvMasterData[79] = new PlayerLvData(79,486,0.07f,127530000);
		PlayerLvMasterData[80] = new PlayerLvData(80,512,0.08f,153120000);
		PlayerLvMasterData[81] = new PlayerLvData(81,583,0.08f,125500000);
		PlayerLvMasterData[82] = new PlayerLvData(82,614,0.08f,188710000);
		PlayerLvMasterData[83] = new PlayerLvData(83,665,0.08f,250610000);
		PlayerLvMasterData[84] = new PlayerLvData(84,716,0.08f,313520000);
		PlayerLvMasterData[85] = new PlayerLvData(85,768,0.08f,376420000);
		PlayerLvMasterData[86] = new PlayerLvData(86,819,0.08f,420000000);
		PlayerLvMasterData[87] = new PlayerLvData(87,870,0.08f,630000000);
		PlayerLvMasterData[88] = new PlayerLvData(88,921,0.08f,864000000);
		PlayerLvMasterData[89] = new PlayerLvData(89,972,0.08f,1040000000);
		PlayerLvMasterData[90] = new PlayerLvData(90,1024,0.09f,1260000000);
		PlayerLvMasterData[91] = new PlayerLvData(91,1126,0.09f,1600000000);
		// 2400000000 is above int.MaxValue (2147483647). From level 95 the literals also exceed
		// the uint range and are typed long, so the fourth constructor parameter must accept a
		// long; narrowing it to int would stop these rows from compiling.
		PlayerLvMasterData[92] = new PlayerLvData(92,1228,0.09f,2400000000);
		PlayerLvMasterData[93] = new PlayerLvData(93,1331,0.09f,3200000000);
		PlayerLvMasterData[94] = new PlayerLvData(94,1433,0.09f,4000000000);
		PlayerLvMasterData[95] = new PlayerLvData(95,1536,0.09f,4800000000);
		PlayerLvMasterData[96] = new PlayerLvData(96,1600,0.09f,5200000000);
		PlayerLvMasterData[97] = new PlayerLvData(97,1650,0.09f,6200000000);
		PlayerLvMasterData[98] = new PlayerLvData(98,1700,0.09f,7200000000);
		PlayerLvMasterData[99] = new PlayerLvData(99,1750,0.09f,8200000000);
		// Level 100 is the highest index written, so code that indexes this table by level must
		// keep the level within 0 to 100.
		PlayerLvMasterData[100] = new PlayerLvData(100,1800,0.10f,9200000000);

    }

    /// <summary>
    /// Writes indices 0 through 20, so MapMasterData must hold at least 21 elements. Each row
    /// passes an id equal to its index, a display name, five integers and a description string; the
    /// third argument also equals the index in every row.
    /// </summary>
    public static void MapMaster_Init()
    {

		MapMasterData[0] = new MapData();
		// Map 1 is the only row whose fourth argument is 1 and whose seventh argument is 0. Every
		// later row passes 0 for the fourth argument and repeats its index in the sixth and
		// seventh.
		MapMasterData[1] = new MapData(1,"近場の洞窟",1,1,90,1,0,"女神様の屋敷がある街からそう遠くない場所にあるダンジョン。モンスターも弱いので新米冒険者向き。");	// 1 - 近場の洞窟
		MapMasterData[2] = new MapData(2,"近場の洞窟(夜)",2,0,90,2,2,"街に近いダンジョンの深い階層。以前の階層では出現しないモンスターが確認されている。");	// 2 - 近場の洞窟(夜)
		MapMasterData[3] = new MapData(3,"廃鉱山",3,0,90,3,3,"輝かしい栄華は遠い昔、今は使われなくなった鉱山。滅多に人が入らないためモンスターの巣窟になっている。");	// 3 - 廃鉱山
		// The fifth argument is 90 for maps 1 to 3, then grows by 30 per map from 120 at map 4 to
		// 600 at map 20, since 120 + 30 × (20 − 4) = 600.
		MapMasterData[4] = new MapData(4,"廃鉱山(深層)",4,0,120,4,4,"廃鉱山の最深部。長い時間放置されており、深い闇の中にモンスターが生息している。");	// 4 - 廃鉱山(深層)
		MapMasterData[5] = new MapData(5,"死者の洞穴",5,0,150,5,5,"起源不明の死者の洞穴。内部には何かを守るためか侵入者を排除する死者の魂らが徘徊している。");	// 5 - 死者の洞穴
		MapMasterData[6] = new MapData(6,"死者の洞穴(深層)",6,0,180,6,6,"死者の洞穴深部。深い階層は死者だけではなく、主を失った古代の強力な怪物が侵入者を襲う。");	// 6 - 死者の洞穴(深層)
		MapMasterData[7] = new MapData(7,"亜人集落",7,0,210,7,7,"人ならざる者たちが集まり暮らす集落。好戦的な亜人は意志を疎通することなく侵入者に襲いかかる。");	// 7 - 亜人集落
		MapMasterData[8] = new MapData(8,"亜人集落(夜)",8,0,240,8,8,"日が落ちた事で更に凶暴になった亜人達がうごめく。侵入者は例外なく襲われ、無残な亡骸を残す事になる。");	// 8 - 亜人集落(夜)
		MapMasterData[9] = new MapData(9,"熱岩窟",9,0,270,9,9,"灼熱の高温が支配する洞窟。そこに生息するモンスターは火をまとい侵入者の行く手を阻む。");	// 9 - 熱岩窟
		MapMasterData[10] = new MapData(10,"熱岩窟(深層)",10,0,300,10,10,"熱岩窟最深部。想像を絶する高温の洞窟最深部には未確認ではあるが竜の姿を見たという報告が…。");	// 10 - 熱岩窟(深層)
		MapMasterData[11] = new MapData(11,"死氷城",11,0,330,11,11,"北端にある氷の城。静まり返った過酷な低温の城は侵入者を容赦なく排除する。");	// 11 - 死氷城
		MapMasterData[12] = new MapData(12,"死氷城(深層)",12,0,360,12,12,"死氷城深部。女性型モンスターも出没するが、その美しい見た目とは裏腹に冷酷に侵入者を襲う。");	// 12 - 死氷城(深層)
		MapMasterData[13] = new MapData(13,"邪教徒の神殿",13,0,390,13,13,"邪悪な教祖により建てられた神殿。呪いの力で発生した闇の意志がモンスターと化し徘徊している。");	// 13 - 邪教徒の神殿
		MapMasterData[14] = new MapData(14,"邪教徒の神殿(深層)",14,0,420,14,14,"邪教徒の神殿深部。人が踏み込んではならない禁足地には邪神が崇められている。");	// 14 - 邪教徒の神殿(深層)
		MapMasterData[15] = new MapData(15,"愚神遺跡",15,0,450,15,15,"はるか古代に崇められた神達を祭った遺跡。神域であった当時の姿は今では見る影もない。");	// 15 - 愚神遺跡
		MapMasterData[16] = new MapData(16,"愚神遺跡(深層)",16,0,480,16,16,"愚神遺跡深部。古代に祭られた神々は遥かな時を経ても、強大な力で神域を護っている。");	// 16 - 愚神遺跡(深層)
		MapMasterData[17] = new MapData(17,"竜ヶ遺跡",17,0,510,17,17,"竜が居るとされる遺跡。伝記によると古来より竜の住処となり、人が訪ねる事は出来ないらしい。");	// 17 - 竜ヶ遺跡
		MapMasterData[18] = new MapData(18,"竜ヶ遺跡(夕)",18,0,540,18,18,"竜ヶ遺跡深部。竜の王が佇む遺跡の最深部にたどり着くには強大な竜と幾度も対峙する必要があるといわれる。");	// 18 - 竜ヶ遺跡(夕)
		MapMasterData[19] = new MapData(19,"魔神城",19,0,570,19,19,"各地の伝説・神話に出てくる魔神が徘徊する城。生半可な装備では深部に進む事すら出来ない。");	// 19 - 魔神城
		// Map 20 is the last index written, so a map id above 20 has no row in this table.
		MapMasterData[20] = new MapData(20,"魔神城(深層)",20,0,600,20,20,"神話で語り継がれる強じんな魔神が人の訪れを拒む。その最深部を見たものはまだ誰もいない…。");	// 20 - 魔神城(深層)

    }

}
