/*
 * Fills the static weapon table WeaponMasterData with 101 entries. Slot 0 gets an object built
 * with no arguments, and slots 1 to 100 each get a fixed constructor call with sixteen arguments.
 * Slots 1 to 80 form eight blocks of ten. Within a block the third, tenth and most of the
 * fourteenth arguments stay the same, while the numeric columns climb the same ladder in every
 * block. Slots 81 to 90 and 91 to 100 are two mixed blocks with their own progressions. The method
 * keeps no state besides the table. Each assignment replaces whatever object the slot held before,
 * so calling it again rebuilds every entry.
 */
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class GameMain : SKSpriteKit
{
    /* ======================================================= */
    /* マスターデータ */
    /* WeaponMaster */
    public static void  WeaponMaster_Init()
    {
        // Slot 0 is the only entry built with the parameterless constructor. The numbered rows
        // start at 1 and each row's first argument equals its index, so an id taken from a row can
        // be used directly as the index.
        WeaponMasterData[0] = new GameMain.WeaponData();
        // This is the first block, with third argument 8, tenth 0 and fourteenth 1. Every row in
        // the file passes UIColor(1f, 1f, 1f, 1f). The first row of each block from 1 to 80 passes
        // 0 as its twelfth argument and 1, 1 as its last two.
        WeaponMasterData[1] = new GameMain.WeaponData(1, "木の棒", 8, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 0, "何の変哲もないただの棒", 1, 1, 1);
        // The second row of each block from 1 to 80 passes 58 as its twelfth argument and 0, 1 as
        // its last two. Every later row in those blocks passes 0, 0, so only the first two rows
        // carry a nonzero last argument.
        WeaponMasterData[2] = new GameMain.WeaponData(2, "鋼の棒", 8, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 58, "鋼で出来た棒。殴ると痛い", 1, 0, 1);
        WeaponMasterData[3] = new GameMain.WeaponData(3, "ミスリル棒", 8, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 448, "ミスリルで出来た貴重な棒", 1, 0, 0);
        WeaponMasterData[4] = new GameMain.WeaponData(4, "アダマン棒", 8, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 3650, "硬すぎる金属でできた殺傷能力抜群の棒", 1, 0, 0);
        // The fourth argument goes 5, 10, 20, 36. From 36 on, each row is twice the previous one
        // minus 4: 36×2−4=68, 68×2−4=132, then 260, 516, 1028 and 2052. The same ladder appears in
        // blocks one to six.
        WeaponMasterData[5] = new GameMain.WeaponData(5, "豪速バット", 8, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 38400, "風を切る音がすさまじい金属バット", 1, 0, 0);
        // The sixth argument is 0f through row 5 of each block. From row 6 it steps up by 0.01 per
        // row, reaching 0.05f at row 10.
        WeaponMasterData[6] = new GameMain.WeaponData(6, "天下一棒", 8, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 266200, "自称天下一硬い棒", 1, 0, 0);
        WeaponMasterData[7] = new GameMain.WeaponData(7, "精神統一棒", 8, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 1920000, "振り回すことで精神の統一をはかる棒", 1, 0, 0);
        WeaponMasterData[8] = new GameMain.WeaponData(8, "世界樹の枝", 8, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 40320000, "世界を支えると云われる大木の枝", 1, 0, 0);
        WeaponMasterData[9] = new GameMain.WeaponData(9, "如意棒", 8, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 358400000, "自由自在に伸びるといわれる超強力な神棒", 1, 0, 0);
        // 5022720000 is above both int.MaxValue (2147483647) and uint.MaxValue (4294967295), so C#
        // types the literal as long. The twelfth constructor parameter must therefore accept a
        // long value.
        WeaponMasterData[10] = new GameMain.WeaponData(10, "バスガルズオルズ", 8, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 5022720000, "殴られたもの皆、気絶する恐ろしい棒", 1, 0, 0);

        // Knife block, with third argument 9, tenth 2 and fourteenth 2. The fourth, fifth, sixth
        // and twelfth columns repeat the first block row for row.
        WeaponMasterData[11] = new GameMain.WeaponData(11, "ウッドナイフ", 9, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 0, "木で出来ていてあまり切れないナイフ", 2, 1, 1);
        WeaponMasterData[12] = new GameMain.WeaponData(12, "スチールナイフ", 9, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 58, "鋼で作られた鈍く光るナイフ", 2, 0, 1);
        WeaponMasterData[13] = new GameMain.WeaponData(13, "ミスリルナイフ", 9, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 448, "貴重なミスリルで出来たナイフ", 2, 0, 0);
        WeaponMasterData[14] = new GameMain.WeaponData(14, "アダマンナイフ", 9, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 3650, "硬い金属で作られた鋭い切れ味のナイフ", 2, 0, 0);
        WeaponMasterData[15] = new GameMain.WeaponData(15, "ダマスカスナイフ", 9, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 38400, "美しい波紋のような模様が特徴のナイフ", 2, 0, 0);
        WeaponMasterData[16] = new GameMain.WeaponData(16, "オリハルコンナイフ", 9, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 266200, "神の金属といわれたオリハルコンのナイフ", 2, 0, 0);
        WeaponMasterData[17] = new GameMain.WeaponData(17, "デスナイフ", 9, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 1920000, "死を招くといわれる死神のナイフ", 2, 0, 0);
        // The name アゾット appears again at index 92 with different numbers. Names do not pick out a
        // unique row, so lookups have to go by index.
        WeaponMasterData[18] = new GameMain.WeaponData(18, "アゾット", 9, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 40320000, "かつて錬金術師が所有したといわれる短剣", 2, 0, 0);
        WeaponMasterData[19] = new GameMain.WeaponData(19, "クラウ・ソラス", 9, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 358400000, "光輝く魔法剣。その輝きは全てを照らす", 2, 0, 0);
        WeaponMasterData[20] = new GameMain.WeaponData(20, "グランリッジ", 9, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 5022720000, "王族を護り続けた至宝剣。神器の一つ", 2, 0, 0);

        // Sword block, with third argument 1, tenth 1 and fourteenth 3. Its numeric columns match
        // the first block.
        WeaponMasterData[21] = new GameMain.WeaponData(21, "ウッドソード", 1, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 0, "木で出来た剣。あまり切れ味は良くない", 3, 1, 1);
        WeaponMasterData[22] = new GameMain.WeaponData(22, "スチールソード", 1, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 58, "鋼の剣。よくある一般的な性能の剣", 3, 0, 1);
        WeaponMasterData[23] = new GameMain.WeaponData(23, "ミスリルソード", 1, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 448, "貴重な鉱石ミスリルで作られた剣", 3, 0, 0);
        WeaponMasterData[24] = new GameMain.WeaponData(24, "アダマンソード", 1, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 3650, "アダマン鉱石で作られた非常に硬い剣", 3, 0, 0);
        WeaponMasterData[25] = new GameMain.WeaponData(25, "ダマスカスソード", 1, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 38400, "ダマスカス鋼で作られた剣。高い切れ味", 3, 0, 0);
        WeaponMasterData[26] = new GameMain.WeaponData(26, "オリハルコンソード", 1, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 266200, "伝説の金属オリハルコンで作られた剣", 3, 0, 0);
        WeaponMasterData[27] = new GameMain.WeaponData(27, "バスターソード", 1, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 1920000, "モンスターを駆逐する目的で作られた重厚な剣", 3, 0, 0);
        WeaponMasterData[28] = new GameMain.WeaponData(28, "クレイモア", 1, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 40320000, "圧倒的な破壊力を持つブロードソード", 3, 0, 0);
        WeaponMasterData[29] = new GameMain.WeaponData(29, "ドラゴロシ", 1, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 358400000, "竜を狩るために造られた無骨な剣", 3, 0, 0);
        WeaponMasterData[30] = new GameMain.WeaponData(30, "ブレイブズ", 1, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 5022720000, "手にした者は天を割くと云われる剣", 3, 0, 0);

        // Lance block, with third argument 3 and tenth 3. The fourteenth argument is 4 for rows 31
        // to 35, 5 for rows 36 to 39 and 1 at row 40.
        WeaponMasterData[31] = new GameMain.WeaponData(31, "ウッドランス", 3, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 0, "木で出来た槍。耐久力はあまりない", 4, 1, 1);
        WeaponMasterData[32] = new GameMain.WeaponData(32, "スチールランス", 3, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 58, "鋼打ちの槍。一般的な武器", 4, 0, 1);
        WeaponMasterData[33] = new GameMain.WeaponData(33, "ミスリルランス", 3, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 448, "ミスリルで出来た槍。王兵の所持武器", 4, 0, 0);
        WeaponMasterData[34] = new GameMain.WeaponData(34, "アダマンランス", 3, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 3650, "アダマン鉱石の槍。岩を貫くほど硬い", 4, 0, 0);
        WeaponMasterData[35] = new GameMain.WeaponData(35, "グレートホーン", 3, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 38400, "強大な野生種の角を加工した槍", 4, 0, 0);
        WeaponMasterData[36] = new GameMain.WeaponData(36, "ドラグーンランス", 3, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 266200, "竜の皮膚を一部に使用した槍", 5, 0, 0);
        WeaponMasterData[37] = new GameMain.WeaponData(37, "エンシェントランス", 3, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 1920000, "秘術で形成された神秘の槍", 5, 0, 0);
        WeaponMasterData[38] = new GameMain.WeaponData(38, "七又槍", 3, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 40320000, "とある島国で神槍として祀られていた槍", 5, 0, 0);
        WeaponMasterData[39] = new GameMain.WeaponData(39, "ゲイボルク", 3, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 358400000, "竜をも貫くといわれる伝説の槍", 5, 0, 0);
        WeaponMasterData[40] = new GameMain.WeaponData(40, "ティアノス", 3, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 5022720000, "失われた技術で作られた風を呼ぶ槍", 1, 0, 0);

        // Axe block, with third argument 2, tenth 4 and fourteenth 6. Its numbers follow the same
        // ladder as the first block.
        WeaponMasterData[41] = new GameMain.WeaponData(41, "ウッドアックス", 2, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 0, "木の斧。主に作業に用いられる斧", 6, 1, 1);
        WeaponMasterData[42] = new GameMain.WeaponData(42, "スチールアックス", 2, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 58, "鋼の斧。そこそこの攻撃力がある斧", 6, 0, 1);
        WeaponMasterData[43] = new GameMain.WeaponData(43, "ミスリルアックス", 2, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 448, "希少金属ミスリルの刃を付けた斧", 6, 0, 0);
        WeaponMasterData[44] = new GameMain.WeaponData(44, "アダマンアックス", 2, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 3650, "アダマン鉱石を用いた戦闘用の斧", 6, 0, 0);
        WeaponMasterData[45] = new GameMain.WeaponData(45, "グレートアックス", 2, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 38400, "偉大な兵士の扱っていたバトルアックス", 6, 0, 0);
        WeaponMasterData[46] = new GameMain.WeaponData(46, "戦斧", 2, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 266200, "勇猛な戦士が使用していた戦闘用の斧", 6, 0, 0);
        WeaponMasterData[47] = new GameMain.WeaponData(47, "スワンチカ", 2, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 1920000, "重さを加える事で破壊力を増した斧", 6, 0, 0);
        WeaponMasterData[48] = new GameMain.WeaponData(48, "シャルウル", 2, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 40320000, "両刃にする事で殺傷力を上げた伝説の斧", 6, 0, 0);
        WeaponMasterData[49] = new GameMain.WeaponData(49, "リサナウト", 2, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 358400000, "扱う者を選ぶ巨大な戦闘用アックス", 6, 0, 0);
        WeaponMasterData[50] = new GameMain.WeaponData(50, "ギガンクス", 2, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 5022720000, "強大な刃を持ち、絶大な破壊力を誇る斧", 6, 0, 0);

        // Hammer block, with third argument 4, tenth 6 and fourteenth 7.
        WeaponMasterData[51] = new GameMain.WeaponData(51, "ピコピコハンマー", 4, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 0, "おもちゃのようなハンマー", 7, 1, 1);
        WeaponMasterData[52] = new GameMain.WeaponData(52, "スチールハンマー", 4, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 58, "鋼の塊でできたハンマー", 7, 0, 1);
        WeaponMasterData[53] = new GameMain.WeaponData(53, "ミスリルハンマー", 4, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 448, "ミスリルで出来たハンマー。重い", 7, 0, 0);
        WeaponMasterData[54] = new GameMain.WeaponData(54, "アダマンハンマー", 4, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 3650, "アダマン鉱石で作ったハンマー", 7, 0, 0);
        WeaponMasterData[55] = new GameMain.WeaponData(55, "デーモンパンチ", 4, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 38400, "悪魔の力を宿すと言われるハンマー", 7, 0, 0);
        WeaponMasterData[56] = new GameMain.WeaponData(56, "ミラクルハンマー", 4, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 266200, "奇跡が起こると噂されるハンマー", 7, 0, 0);
        WeaponMasterData[57] = new GameMain.WeaponData(57, "アクデモパンチ", 4, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 1920000, "上位の悪魔の力を宿す魔の鎚", 7, 0, 0);
        WeaponMasterData[58] = new GameMain.WeaponData(58, "T・I・H", 4, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 40320000, "特異な形状のハンマー。恐るべき破壊力", 7, 0, 0);
        WeaponMasterData[59] = new GameMain.WeaponData(59, "ウコンバサラ", 4, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 358400000, "見る者を魅了する不思議なハンマー", 7, 0, 0);
        WeaponMasterData[60] = new GameMain.WeaponData(60, "ネス", 4, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 5022720000, "闇の力が宿る、相手を恐怖で包む暗黒の鎚", 7, 0, 0);

        // Block with third argument 10, tenth 5 and fourteenth 8. Its numeric columns again match
        // the first block.
        WeaponMasterData[61] = new GameMain.WeaponData(61, "木刀", 10, 5, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 0, "おもに道場などで利用される通常の木刀", 8, 1, 1);
        WeaponMasterData[62] = new GameMain.WeaponData(62, "脇差", 10, 10, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 58, "少し短めの刀。切れ味は悪くない", 8, 0, 1);
        WeaponMasterData[63] = new GameMain.WeaponData(63, "石切丸", 10, 20, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 448, "軽く振り落とすだけで石が真っ二つになる鋭い刀", 8, 0, 0);
        WeaponMasterData[64] = new GameMain.WeaponData(64, "虎徹", 10, 36, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 3650, "名の知れた刀工が手がけ、装飾品としても人気を誇る逸品", 8, 0, 0);
        WeaponMasterData[65] = new GameMain.WeaponData(65, "村正", 10, 68, 0.01f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 38400, "妖刀としても有名。持ち主に祟る", 8, 0, 0);
        WeaponMasterData[66] = new GameMain.WeaponData(66, "正宗", 10, 132, 0.01f, 0.01f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 266200, "名工が手がけた、長い伝統を持つ刀", 8, 0, 0);
        WeaponMasterData[67] = new GameMain.WeaponData(67, "菊一文字", 10, 260, 0.01f, 0.02f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 1920000, "骨を断つ鋭い切れ味。珠玉の一振り", 8, 0, 0);
        WeaponMasterData[68] = new GameMain.WeaponData(68, "鬼丸国綱", 10, 516, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 40320000, "天下五剣の一つ。妖魔を断つ名刀", 8, 0, 0);
        WeaponMasterData[69] = new GameMain.WeaponData(69, "三日月宗近", 10, 1028, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 358400000, "国宝に指定される名刀。天下五剣の一つ", 8, 0, 0);
        WeaponMasterData[70] = new GameMain.WeaponData(70, "童子切安綱", 10, 2052, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 5022720000, "伝説の魔物を切ったとされる国宝クラスの名刀", 8, 0, 0);

        // This block keeps the shared twelfth-argument ladder but leaves the fourth-argument one,
        // running 5, 9, 18, 30, 60, 120, 230, 500, 1000, 2000. Its sixth argument starts at 0.03f
        // and rises to 0.1f. The third argument is 5 and the tenth 0. The fourteenth is 9 for rows
        // 71 to 75 and 10 for rows 76 to 80.
        WeaponMasterData[71] = new GameMain.WeaponData(71, "木の弓", 5, 5, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 0, "狩猟練習用の木製の弓。攻撃力は普通", 9, 1, 1);
        WeaponMasterData[72] = new GameMain.WeaponData(72, "鋼の弓", 5, 9, 0.01f, 0.03f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 58, "鋼こしらえの弓。攻撃力は木よりやや高い", 9, 0, 1);
        WeaponMasterData[73] = new GameMain.WeaponData(73, "ミスリルボウ", 5, 18, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 448, "ミスリル製の弓。射撃精度が安定する", 9, 0, 0);
        WeaponMasterData[74] = new GameMain.WeaponData(74, "アダマンボウ", 5, 30, 0.01f, 0.04f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 3650, "アダマン鉱石の弓。高い耐久力を持つ", 9, 0, 0);
        WeaponMasterData[75] = new GameMain.WeaponData(75, "エルフの弓", 5, 60, 0.01f, 0.06f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 38400, "妖精弓。不思議な魔力が撃つ者を助ける", 9, 0, 0);
        WeaponMasterData[76] = new GameMain.WeaponData(76, "グレートボウ", 5, 120, 0.01f, 0.06f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 266200, "大型の弓。驚異的な飛距離で遠方の魔物を撃つ", 10, 0, 0);
        WeaponMasterData[77] = new GameMain.WeaponData(77, "アッキヌフォート", 5, 230, 0.01f, 0.08f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 1920000, "放つ矢は必ず敵を突き刺す、と云われる弓", 10, 0, 0);
        WeaponMasterData[78] = new GameMain.WeaponData(78, "ガーンデーヴァ", 5, 500, 0.1f, 0.08f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 40320000, "選ばれしものだけが使える宝弓", 10, 0, 0);
        WeaponMasterData[79] = new GameMain.WeaponData(79, "与一の弓", 5, 1000, 0.01f, 0.1f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 358400000, "古代伝説の弓。強力な一撃を放つ", 10, 0, 0);
        WeaponMasterData[80] = new GameMain.WeaponData(80, "ディス・ロウ", 5, 2000, 0.01f, 0.1f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 5022720000, "その美しい見た目からは予想もつかない破壊力で敵を射貫く", 10, 0, 0);
        // Rows 81 to 90 all pass 6 as the third argument. Their fourth and twelfth arguments
        // follow the same ladders as the first block. The fifth argument is 0.04f for rows 81 to
        // 87 and 0.05f from row 88. The tenth and fourteenth arguments vary from row to row, and
        // the last two follow the usual first-row and second-row pattern.
        WeaponMasterData[81] = new GameMain.WeaponData(81, "ジュードの武器", 6, 5, 0.04f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 0, "王国騎士団の武闘大会で優勝した騎士団員が持つ武器", 1, 1, 1);
        WeaponMasterData[82] = new GameMain.WeaponData(82, "リズの武器", 6, 10, 0.04f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 58, "駆け出しの魔女リズが愛用する杖。", 11, 0, 1);
        WeaponMasterData[83] = new GameMain.WeaponData(83, "ジャックの武器", 6, 20, 0.04f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 448, "海賊にあこがれるジャックが大切にしている剣", 2, 0, 0);
        WeaponMasterData[84] = new GameMain.WeaponData(84, "エルザの武器", 6, 36, 0.04f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 3650, "気高いエルフと呼ばれるエルザが肌身離さず持つ弓", 10, 0, 0);
        WeaponMasterData[85] = new GameMain.WeaponData(85, "キッドの武器", 6, 68, 0.04f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 38400, "かつて凄腕のガンマンだったキッドが手に入れた無骨な剣", 3, 0, 0);
        WeaponMasterData[86] = new GameMain.WeaponData(86, "ヨシムネの武器", 6, 132, 0.04f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 266200, "東方の島国からお金を稼ぐために出稼ぎにきた侍ヨシムネが持つ刀", 8, 0, 0);
        // Rows 87 and 90 are the only ones whose eighth argument is nonzero. Here it is 2, and
        // only the first two array slots, 40 and −15, are nonzero. Every other row passes eight
        // zeros.
        WeaponMasterData[87] = new GameMain.WeaponData(87, "RDX-21の武器", 6, 260, 0.04f, 0f, 0, 2, new int[8] { 40, -15, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 1920000, "古代遺跡から発掘されたロボットRDX-21が保有する光線エネルギー", 12, 0, 0);
        WeaponMasterData[88] = new GameMain.WeaponData(88, "ファルマの武器", 6, 516, 0.05f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 40320000, "天界ブランドの服を愛する美しき天使ファルマが持つ、まばゆい光の剣", 8, 0, 0);
        WeaponMasterData[89] = new GameMain.WeaponData(89, "ガルンダイフの武器", 6, 1028, 0.05f, 0f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 358400000, "大陸でも５本の指に入る槍の名手ガルンダイフが持つ、切れ味抜群の武器", 5, 0, 0);
        // The eighth argument here is 3, and the array is declared with length 10 with all ten
        // slots filled. The array argument is therefore not always eight long, and anything
        // indexing it by a fixed length has to allow for this.
        WeaponMasterData[90] = new GameMain.WeaponData(90, "RDZ-99の武器", 6, 2052, 0.05f, 0f, 0, 3, new int[10] { -10, -70, -40, -30, -30, 10, 80, 26, 50, -60 }, 6, new UIColor(1f, 1f, 1f, 1f), 5022720000, "マッドサイエンティストにより開発されたキュートなアンドロイドが使う武器", 7, 0, 0);

        // Rows 91 to 99 take the third-argument values used above, in the order 8, 9, 1, 3, 2, 4,
        // 10, 5, 6. The fourth argument steps by 4100 from 4100 up to 36900. The twelfth starts at
        // 64000000000 and grows about five percent per row, so 64000000000×1.05=67200000000 and
        // ×1.05 again gives 70560000000.
        WeaponMasterData[91] = new GameMain.WeaponData(91, "ヘラクレスの棍棒", 8, 4100, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 64000000000, "天を揺るがす超破壊力を持つ無骨な棍棒", 1, 0, 0);
        // This is the second row named アゾット; see index 18. Its values differ from that row in
        // every numeric column.
        WeaponMasterData[92] = new GameMain.WeaponData(92, "アゾット", 9, 8200, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 2, new UIColor(1f, 1f, 1f, 1f), 67200000000, "赤い刀身は滴る血を吸う水魔の短剣", 2, 0, 0);
        WeaponMasterData[93] = new GameMain.WeaponData(93, "エクスカリバー", 1, 12300, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 1, new UIColor(1f, 1f, 1f, 1f), 70560000000, "天を焦がす炎を操る伝説の聖剣", 3, 0, 0);
        WeaponMasterData[94] = new GameMain.WeaponData(94, "グングニル", 3, 16400, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 3, new UIColor(1f, 1f, 1f, 1f), 74000000000, "風を呼び嵐をおこす伝説の槍", 5, 0, 0);
        WeaponMasterData[95] = new GameMain.WeaponData(95, "伝説の斧", 2, 20500, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 4, new UIColor(1f, 1f, 1f, 1f), 77700000000, "地を割く強力な斧。地の力を帯びる", 6, 0, 0);
        WeaponMasterData[96] = new GameMain.WeaponData(96, "ミョルニル", 4, 24600, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 6, new UIColor(1f, 1f, 1f, 1f), 81600000000, "あらゆる物を粉砕するトールの漆黒鎚", 7, 0, 0);
        WeaponMasterData[97] = new GameMain.WeaponData(97, "天叢雲剣", 10, 28700, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 5, new UIColor(1f, 1f, 1f, 1f), 85700000000, "飾り気は少ないが神々しい光を放ち、強大な切れ味を発揮する伝説の刀", 8, 0, 0);
        // The sixth argument is 0.1f, the same as rows 79 and 80. The other rows from 91 to 100
        // pass 0.05f.
        WeaponMasterData[98] = new GameMain.WeaponData(98, "アルテミスの弓", 5, 32800, 0.01f, 0.1f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 90050000000, "月の女神の名を持つ聖弓。一撃必中", 10, 0, 0);
        // Third argument 6 and fourteenth 11, the same pair as row 82, but with tenth argument 0.
        // The twelfth argument 94500000000 is the last step of the five-percent progression.
        WeaponMasterData[99] = new GameMain.WeaponData(99, "カドゥケウス", 6, 36900, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 94500000000, "ギリシャ神話の神の一人が持ったといわれる伝説の杖", 11, 0, 0);

        // Index 100 is the highest slot written. Its fourth argument 41000 is ten times the 4100
        // step rather than the next step of 41000−36900. Its twelfth argument is 100000000000. It
        // passes third argument 1 and fourteenth 10.
        WeaponMasterData[100] = new GameMain.WeaponData(100, "ブリギッドヴァルカン", 1, 41000, 0.01f, 0.05f, 0, 0, new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 }, 0, new UIColor(1f, 1f, 1f, 1f), 100000000000, "至高であり至神であり最強である超絶神剣。全てが女神様の前に平伏す", 10, 0, 0);
    }
}
