/*
 * Fills the static table IventTextMasterData with dialogue records. Each record is built from its
 * own slot index, a small integer from 1 to 4, and one line of Japanese text. IventTextMaster_Init
 * is the only member in this part of GameMain. It only writes slots and returns nothing, so it has
 * to run before anything reads a slot. Running it again writes equal records into the same slots.
 * The slots are grouped under Japanese section comments, and the written index ranges have gaps
 * between groups.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public partial class GameMain : SKSpriteKit
{
	/// <summary>
	/// Static, so it needs no GameMain instance. The body writes only to IventTextMasterData, and
	/// whatever stands behind that name must accept every index written here, the highest being
	/// 206. If a write fails with an exception partway through, every slot after it in the body is
	/// left unwritten.
	/// </summary>
	public static void IventTextMaster_Init ()
	{
		// Slot 0 is built with the parameterless constructor instead of an id, a number and a
		// text. Because of this, the record at index 0 has whatever defaults IventTextData gives
		// it, and every other slot can carry its own index as its first argument.
		IventTextMasterData[ 0] = new IventTextData ();

        // ゲーム開始1回目の契約。
        IventTextMasterData[ 1] = new IventTextData (1, 1, "何、あなた？至高神である私の眷属になりにきた？はー、これで１０００人目の眷属候補者ね。ま、あなたもすぐいなくなるのかしらね…。"); //ヘタレ
        // The texts in slots 1 to 11 continue one another as a single exchange, each line
        // answering the one before. Changing the order, removing a slot or inserting one in this
        // range breaks that flow as it is written.
        IventTextMasterData[ 2] = new IventTextData (2, 3, "え？絶対、いなくならない？必ず生きて帰ってくる？いや、生きて帰ってくるのは当たり前でしょ。");//普通
        IventTextMasterData[ 3] = new IventTextData (3, 3, "私の眷属になれば、私の加護で魔物からのダメージなんか１も受けなくなるんだから。伊達に至高神やってないっての。");//普通
        IventTextMasterData[ 4] = new IventTextData (4, 2, "じゃあ、なんでって？何か知らないけど、眷属契約の条件を言うと、みんな怒って帰っちゃうのよね。え？どんな条件かって？んー、とても良心的な条件よ。");//良心
        IventTextMasterData[ 5] = new IventTextData (5, 2, "一つ、私の従僕となり、死ぬまで私に従い続ける事。一つ、お金に換えられる宝石の半分は私のものとする事。一つ、ボスが持っているお宝は全部私のものとする事。たったこれだけ。");//良心
        IventTextMasterData[ 6] = new IventTextData (6, 2, "なに？それだけでいいのかって？うん、だから良心的だって言ってるでしょ？やっぱりあなたもそう思う？");//良心
        IventTextMasterData[ 7] = new IventTextData (7, 1, "なんか、他のみんなは怒って帰っちゃうのよ。不思議よねー。じゃあ、あなたは契約成立でいいかしら？いいの？");//ヘタレ
        IventTextMasterData[ 8] = new IventTextData (8, 2, "…やったぁやったぁ！やっと眷属できたぁー！！！…はっ！………コホン。な、なんでもないわっ。じゃあ、契約を結ぶわよっ！");//良心
        IventTextMasterData[ 9] = new IventTextData (9, 2, "ディギル・ウィルグ・イル・エルーム…ヴェルア！はい！これで契約は完了ね。");//良心
        IventTextMasterData[10] = new IventTextData (10, 3, "これで、私の加護によってダンジョンに潜る度に一定の時間、魔物共から攻撃を受けなくなるわ。時間が切れたら、あんたみたいなのは簡単に殺されちゃうから、逃げてきなさいね。");//普通
        IventTextMasterData[11] = new IventTextData (11, 2, "まぁいけば大体わかるでしょ。早速、ダンジョンいってらっしゃい！お宝頑張って集めてくるのよ！");//良心

        // ゲーム開始2-5回目。
        IventTextMasterData[12] = new IventTextData (12, 2, "おー、頑張ってるわね。感心感心。この調子で私の従僕として精進するように！とっととダンジョンいって稼いできてねー。");//良心
        IventTextMasterData[13] = new IventTextData (13, 3, "だいぶ慣れてきたみたいね。でも、従僕という身分をわきまえなさいよ。馴れ馴れしくしたら右ストレートで月までぶっ飛ばすからね。");//普通
        IventTextMasterData[14] = new IventTextData (14, 1, "ふーん…、中々頑張るわね。いいわ、ほんの少しだけ認めてあげる。ほんの少しだけねっ！");//ヘタレ
        IventTextMasterData[15] = new IventTextData (15, 2, "私は寝る。あなたは働く。この関係って美しいと思わない？私は思うわ！");//良心
        IventTextMasterData[16] = new IventTextData (16, 2, "あなたが頑張れば頑張るほど、私はまったりと過ごすことができるわ。うれしいでしょ？");//良心

        // ゲーム開始6回目以降。
        IventTextMasterData[17] = new IventTextData (17, 1, "あなた以外の眷属が全くできないわ…。みんな、すぐに帰っちゃうんだけど、なんでかしらね。やっぱりあなたにも解らない？ねー、こんなに素敵な主従関係が結べるのに。");//ヘタレ
        IventTextMasterData[18] = new IventTextData (18, 2, "ふーむ。私は言うまでもなくすごいけど、あなたも結構すごいわね。よし！これからも私に尽くす権利を与えるわっ！");//良心
        IventTextMasterData[19] = new IventTextData (19, 2, "え？今回で私の部屋にくるのは５００回目？数えてるところに若干恐怖を感じるけど、まぁ、よく頑張ってるわね。…ありがと。");//良心
        IventTextMasterData[20] = new IventTextData (20, 2, "…え？今回で１０００回目？もう、そんなに経ったの！？ふ、ふーん。まぁ、これからもよろしくね？");//良心
        IventTextMasterData[21] = new IventTextData (21, 2, "なんかあなたといるのが普通になっちゃったなー。…は！？べ、べつにいつも一緒にいるとかそういうことじゃないから！！");//良心
        IventTextMasterData[22] = new IventTextData (22, 2, "ふー、あなたがいなかった時の暮らしが思い出せないわね…。いい意味でも悪い意味でもね！…ちょっとは感謝してるわ。");//良心
        IventTextMasterData[23] = new IventTextData (23, 2, "ふふふ…！無敵よ…！私とあなたは、史上最強！無敵の主従関係コンビだわ！さ、稼ぎにいってらっしゃい！");//良心

        //クリア時の会話
        IventTextMasterData[24] = new IventTextData (24, 2, "お。おかえりー。どうだった？お宝あった？ふふ、ささっと換金してくるわ！");//良心
        IventTextMasterData[25] = new IventTextData (25, 1, "超余裕だったでしょ？私の加護のおかげだという事を忘れないよーに。");//ヘタレ
        IventTextMasterData[26] = new IventTextData (26, 1, "まだまだ余裕でしょ？あそこ近いし。うんうん。この調子で稼いでくるようにっ！");//ヘタレ
        IventTextMasterData[27] = new IventTextData (27, 4, "やっと帰ってきたぁ。むにゃむにゃ…。へー、クリアできたん…。眠いからさくっと換金しましょ…。Zｚｚ…。");//ねむねむ
        IventTextMasterData[28] = new IventTextData (28, 2, "よーし、よくやったわね。廃鉱ってめっちゃ汚れるのねー。ご褒美に褒めて･･･あげない！というご褒美はどう？うれしい？");//良心
        IventTextMasterData[29] = new IventTextData (29, 2, "うわっ！超辛気くさっ！あー、死者がいっぱいいるあそこいったのね。でも、よく生きて帰ったわ！流石、私の従僕ね！");//良心
        // Slot 30 is one of exactly two entries in this method without a trailing label comment.
        // Its second argument, 3, is still inside the 1 to 4 range the other calls use.
        IventTextMasterData[30] = new IventTextData (30, 3, "ん？あなた、何か肩について…。いや、なんでもないわ。そんなことより、お宝取ってきたのね！よくやったわ！");
        IventTextMasterData[31] = new IventTextData (31, 2, "変なのがいっぱいいて大変だった？何言ってんのよ！結構なお宝を隠しもっていると睨んだ私の目に狂いはなかったでしょ！もっと喜びなさいよ。");//良心
        IventTextMasterData[32] = new IventTextData (32, 1, "おぉ！良く生きて帰ったわね！ちょっとめんどくなって加護が適当だったから死んだかと思ったわ！いや、むしろ適当でもすごい私の加護のおかげね！お宝よこしなさいっ！");//ヘタレ
        IventTextMasterData[33] = new IventTextData (33, 4, "うわぁ…。すごい汗…。あんまり近寄らないでくれる？あ、お宝はおいてってね。さっさとお風呂入って来なさい。");//ねむねむ
        IventTextMasterData[34] = new IventTextData (34, 2, "滝のような汗というのは、こういう状態のことをいうのね。勉強になるなぁ。ということでお宝たーいむ！");//良心
        IventTextMasterData[35] = new IventTextData (35, 2, "前回のダンジョンと違って、今回は汗一つかいてないわね。というか、眉毛凍ってない？あははっ！うけるー！さ、お宝みせて。");//良心
        // Slot 36 is the other entry without a trailing label. Its value is 1, which the labelled
        // lines pair with ヘタレ.
        IventTextMasterData[36] = new IventTextData (36, 1, "顔真っ白だけど大丈夫…？心配…、あなたが倒れたらお宝取りにいかせられなくなちゃうから…。死ぬまで元気でいてね？はい！お宝頂きました！");
        IventTextMasterData[37] = new IventTextData (37, 2, "暗くてキモイやつらいっぱいいなかった？あ、やっぱいた？あそこ気味悪すぎて誰も近寄らないよのね。ふっふっふ、だからこそ、こんな素敵なお宝があったようね！");//良心
        IventTextMasterData[38] = new IventTextData (38, 2, "よくやったわ！あそこにあるお宝前から本当に欲しかったのよ！これからも私の従僕としてお宝集めだけの人生を歩もうね！");//良心
        IventTextMasterData[39] = new IventTextData (39, 2, "私みたいな美しい人達がいっぱいいた…？は…？私があんな低俗な存在と同列だと？…なに？違う？…ふーん、お宝よこしなさい。");//良心
        IventTextMasterData[40] = new IventTextData (40, 2, "え？よく見たら私の美しさの足元にも及ばなかった？前回は勘違い？良いこというわね、あなた！しょーがない、許してしんぜよう！お宝は貰う！");//良心
        IventTextMasterData[41] = new IventTextData (41, 2, "伝説の存在…ドラゴン。それは、神と並んで崇高される高貴な存在…のお宝ゲットしましたー！やっほぉう！偉いわ！純粋に褒めてあげる！");//良心
        IventTextMasterData[42] = new IventTextData (42, 2, "ほほーぅ。これがドラゴンが隠し持っていたお宝…。ふっふっふ、私とあなた…ワルよのぉ。もう共犯だからどこにも逃げられないわよ？");//良心
        IventTextMasterData[43] = new IventTextData (43, 2, "遂に私の大嫌いな魔王とかいう存在からお宝を奪ってやったわね。これも素敵だけど、まだあるはず…！根こそぎとっちゃおー！");//良心
        IventTextMasterData[44] = new IventTextData (44, 2, "キタワァ、キタワァ！これがあの魔王のお宝…ふ、ふひっ。あ、涎が。ふふ、よくここまで一緒にやってきてくれたわね。");//良心
        IventTextMasterData[45] = new IventTextData (45, 4, "この異国の服、体を締め付けて苦しいんだけど･･･。こんなのがいいわけ？");//ねむねむ
        IventTextMasterData[46] = new IventTextData (46, 1, "あーちょっとは動きやすくなったかも。え、この服で戦ったりする人がいるの？頑張るわねぇ…。");//ヘタレ
        IventTextMasterData[47] = new IventTextData (47, 3, "おー・・・もう情緒がなくなって、ただの下着ね。はー、、まぁいいけど…。");//普通
        IventTextMasterData[48] = new IventTextData (48, 1, "これってあそこのカジノの衣装？どこから手に入れてきたのよ…。でも、思ったより可愛くて悪くないわね。");//ヘタレ
        IventTextMasterData[49] = new IventTextData (49, 3, "ん？こんなに生地面積少なかったっけ…。え？カジノの中でもトップクラスのバニーしか着れない衣装？へ、へー。知ってるわよ、そんなの。無敵な私にピッタリってことね！");//普通
        IventTextMasterData[50] = new IventTextData (50, 3, "これなに？エプロンっていうの？なんのために装備するの？料理をするときに？私、料理しないわよ。そういえば、お腹すいたから何か作って。");//普通
        IventTextMasterData[51] = new IventTextData (51, 2, "はー、この方がなんか部屋着って感じで落ち着くわぁ。ぬくぬくしていいわぁ。スヤァ…zzz");//良心
        IventTextMasterData[52] = new IventTextData (52, 4, "ぬくぬくしていいって言ったのになんで生地薄くした！？えっ？温めてあげます？はぁー…。ｼﾆﾀｲﾉ？");//ねむねむ
        IventTextMasterData[53] = new IventTextData (53, 1, "へー、変わった素材のスーツね。なんか肌にピッタリとくっついて…。なんでそんな鼻息あらいの？きもいよ？");//ヘタレ
        IventTextMasterData[54] = new IventTextData (54, 2, "なんかすごい大胆になったわね。え？でも、偉い人の象徴的な着かた？ふ、ふーん、そんなのしってたわよ。か、幹部ってやつでしょ？ふふーん。");//良心
        IventTextMasterData[55] = new IventTextData (55, 3, "こんな服、どこで買ってくるのよ…。てゆーか、どこで売ってんのよ…。まぁ、貰ったから着るけど…。");//普通
        IventTextMasterData[56] = new IventTextData (56, 2, "こっちは結構私に似合ってる気がしない？へっ…？い、いやいや！ノってないわよ！");//良心
        IventTextMasterData[57] = new IventTextData (57, 2, "おー、いいじゃない！この水着！あなたにしてはまともね！たまには脳ミソ生きてるのね！外いくのめんどいから海にはいかないけど！");//良心
        IventTextMasterData[58] = new IventTextData (58, 2, "ふむー、これが今年の流行水着というやつなのかしら？流行とかよくわかんないのよねー。でも、可愛いわ。ありがと。");//良心
        IventTextMasterData[59] = new IventTextData (59, 4, "ありがとうございます？え？何が？…うわ、ありがとうございますしか言わなくなったコイツ…。");//ねむねむ
        IventTextMasterData[60] = new IventTextData (60, 3, "この服は？へー、屋敷の従者の女の子が着る服なんだ。へー？ほー？それを私に着せる？ぶたれたいのかしらねぇ。");//普通
        IventTextMasterData[61] = new IventTextData (61, 3, "ん？何？ここに書かれた事を言ってみて？何々？「お帰りなさいませ、ご主人様」って何言わせんのよっ！");//普通
        IventTextMasterData[62] = new IventTextData (62, 2, "何かこれ、戦う女神様って感じでいいわね！あなたにはしてはそこそこセンスあるじゃない！まぁ、私は屋敷から出たくないから戦わないけど。");//良心
        IventTextMasterData[63] = new IventTextData (63, 3, "これ、鎧としての意味ある？…え？ある？そーなんだ。なにか特殊な加護が？え？みんなに守ってもらえる？なんじゃそりゃ…。");//普通
        IventTextMasterData[64] = new IventTextData (64, 3, "何！？何か文句あるの！？今、イライラしてるからアッチいってよ！");//普通
        IventTextMasterData[65] = new IventTextData (65, 1, "ん？どうしたの？ささっとダンジョン行きなさいよ。");//ヘタレ
        IventTextMasterData[66] = new IventTextData (66, 2, "女の子と話すだけでお金を払わないといけない場所があるらしいわ。素敵なシステムね。採用しようかしら。");//良心
        IventTextMasterData[67] = new IventTextData (67, 3, "明日やろうはバカ野郎よ。早くダンジョンに行ってきなさい！");//普通
        IventTextMasterData[68] = new IventTextData (68, 2, "アナタダンジョンイク\u3000ワタシネテマツ\u3000オタカライッパイ\u3000…あれ？ウケない？");//良心
        IventTextMasterData[69] = new IventTextData (69, 2, "もしかしてだけど、私と一緒にいたいの？アッハハハハ！真顔でいう！？アハハハッ！");//良心
        IventTextMasterData[70] = new IventTextData (70, 3, "先生ー、男子がダンジョンに行ってくれませんー。叱ってくださいー。");//普通
        IventTextMasterData[71] = new IventTextData (71, 3, "少し目をつぶるわね。次に目を開けた時に、あなたがまだいたら、ぶっ飛ばすわよ。");//普通
        IventTextMasterData[72] = new IventTextData (72, 3, "早く行かないと、黒い服着た怖いお兄さんの１０倍怖い私があなたにキレるわよ。");//普通
        IventTextMasterData[73] = new IventTextData (73, 2, "お屋敷をお宝で埋め尽くす！あなたの人生を賭けて！");//良心
        IventTextMasterData[74] = new IventTextData (74, 2, "ラララ～♪\u3000今日の稼ぎはいくらかしら～♪\u3000オーイエー♪\u3000アーハー♪");//良心
        IventTextMasterData[75] = new IventTextData (75, 3, "あなたって･･･結構間抜けな顔をしてるのね。口はいつも閉じてなさい。");//普通
        IventTextMasterData[76] = new IventTextData (76, 2, "私、フォークより重い物を持ったことがないのよね。ん？このフォーク？オリハルコン製で３００kgだけど？");//良心
        IventTextMasterData[77] = new IventTextData (77, 2, "あー、その私を見上げる感じ、たまらないわー。見上げ顔コンテストがあったら、あなた優勝ね！");//良心
        IventTextMasterData[78] = new IventTextData (78, 3, "私の取り扱い説明書いる？\u3000まず、「私の言うことは絶対。逆らわないこと」･･･以上よ。");//普通
        IventTextMasterData[79] = new IventTextData (79, 2, "どうしたの？\u3000疲れた？･･･うん、大丈夫。私にはわかる。あと三回はダンジョンにいける。");//良心
        IventTextMasterData[80] = new IventTextData (80, 3, "私の悩みを聞いてくれる…？\u3000眷属の稼ぎが少ないのよ。そう、あなたのことよ！");//普通
        IventTextMasterData[81] = new IventTextData (81, 3, "高価な指輪で彩られた私の右手でグーパンチしていい？\u3000ダメ？\u3000あっそう");//普通
        IventTextMasterData[82] = new IventTextData (82, 1, "できる男は無駄話しないらしいわ。あなた、意外と無口よね。あれは嘘なのかしら…？");//ヘタレ
        IventTextMasterData[83] = new IventTextData (83, 1, "あなたってよく見ると…ダンジョンみたいな顔してるわよね。え？意味わからない？");//ヘタレ
        IventTextMasterData[84] = new IventTextData (84, 2, "あなたが眷属になってくれて本当に良かった…。こんなに生活が楽チンになるなんて！");//良心
        IventTextMasterData[85] = new IventTextData (85, 2, "今日の夜ご飯は、何にしようかな…。あ、あなたはダンジョンで食べてきてね？");//良心
        IventTextMasterData[86] = new IventTextData (86, 2, "問題です！私は何歳でしょうか！？え？２３歳？赤ちゃんか私は！２４０３歳よ！");//良心
        IventTextMasterData[87] = new IventTextData (87, 3, "むーんむーん…。え？私のテレパシーが聞こえないの？鈍感なヤツね。");//普通
        IventTextMasterData[88] = new IventTextData (88, 1, "ヒマね。･･･私はヒマだけど、あなたはヒマじゃないはずよ。早くダンジョンにいって稼いできなさいよ。");//ヘタレ
        IventTextMasterData[89] = new IventTextData (89, 2, "昨日、UFO見ちゃった。この一言に色んな不思議が入ってるってわかる？");//良心
        IventTextMasterData[90] = new IventTextData (90, 3, "うーん、イライラするなぁ。誰かを殴りたいなぁー。ﾁﾗｯ。あー誰か殴らせてくれないかなー。ﾁﾗｯ。"); //普通

        //イベント会話
        IventTextMasterData[91] = new IventTextData (91, 1, "あなたの故郷ってどんなところなの？うん。聞いといて興味ない。ごめん。");//ヘタレ
        IventTextMasterData[92] = new IventTextData (92, 3, "ある国の王が言ってたわ。私と一緒にいれる人類は何年経とうが現れないって。あの嘘つき野郎！");//普通

        //ヘタレ再登場
        IventTextMasterData[93] = new IventTextData (93, 1, "んぁ？いたの？存在感なくて気づかなったわー。");//ヘタレ
        IventTextMasterData[94] = new IventTextData (94, 4, "ゲッ……本気で逃げてきたの…？引くわぁ…。");//ねむねむ
        IventTextMasterData[95] = new IventTextData (95, 3, "………怒るわよ？もう怒ってるけど！");//普通
        IventTextMasterData[96] = new IventTextData (96, 1, "え？撤退してきたの？なんで？ねぇ、なんで？");//ヘタレ
        IventTextMasterData[97] = new IventTextData (97, 3, "この根性なし！もっと頑張りなさいよ！");//普通
        IventTextMasterData[98] = new IventTextData (98, 3, "加護が切れたら逃げてもいいの。でも、逃げたら私からの罵倒が待っているわ…！おバカ！");//普通
        IventTextMasterData[99] = new IventTextData (99, 3, "私の加護無駄にすんなぁ！もっと頑張りなさいよ！");//普通
        IventTextMasterData[100] = new IventTextData (100, 1, "うんうん…。うんうん。はぁ…。"); //ヘタレ
        IventTextMasterData[101] = new IventTextData (101, 3, "途中で撤退とはしけてるわねー。あなたはその程度ってこと？");//普通
        IventTextMasterData[102] = new IventTextData (102, 1, "寝て、起きたら撤退してきてた…。な、何が起きたのか理解ができないわ。");//ヘタレ
        IventTextMasterData[103] = new IventTextData (103, 3, "うんうん、三十六計逃げるにしかずってね。…おバカ！");//普通
        IventTextMasterData[104] = new IventTextData (104, 1, "もう帰ってきたの？うわー…、まじかー…、はぁ…。");//ヘタレ
        IventTextMasterData[105] = new IventTextData (105, 4, "ジー…………。……はぁ。");//ねむねむ
        IventTextMasterData[106] = new IventTextData (106, 3, "少ないわねぇ…。今日、Kamizonでゲーム買おうと思ってたのになぁ。あーぁ。");//普通
        IventTextMasterData[107] = new IventTextData (107, 1, "従僕としての自覚が足りないようね…！お仕置きするわっ！おバカ！");//ヘタレ
        IventTextMasterData[108] = new IventTextData (108, 3, "おぉ、こんなところで撤退してしまうとは情けないっ！修行してきなさい！");//普通
        IventTextMasterData[109] = new IventTextData (109, 3, "真・神滅虐殺拳と激・絶命鬼神脚どっちを食らいたい？？");//普通
        IventTextMasterData[110] = new IventTextData (110, 3, "隣の女神は撤退しても褒めてくれるみたいよ。私はそんなに甘くはないわっ…！");//普通
        IventTextMasterData[111] = new IventTextData (111, 1, "新しい魔法創ったんだけど、実験台になってみる？全身の穴から【ピー】がでて楽しいわよぉ。");//ヘタレ
        IventTextMasterData[112] = new IventTextData (112, 3, "フゴッ！も、もう帰ったの…？寝むいから適当に換金するわ…。Zzz…。");//普通
        IventTextMasterData[113] = new IventTextData (113, 1, "お早いご帰宅ねぇ。それなら、まだ元気でしょ？風呂！飯！あと、アレ！");//ヘタレ
        IventTextMasterData[114] = new IventTextData (114, 3, "足りない！足りないわっ！今日は、出前でドラゴン寿司食べたかったのにぃ…。");//普通
        IventTextMasterData[115] = new IventTextData (115, 1, "いい！？もっと本気になりなさい！意味がないからこそ、熱くなれるのっ！魂が震えるのよっ！");//ヘタレ
        IventTextMasterData[116] = new IventTextData (116, 4, "あんまりオイタが過ぎると、【ピー】に売り飛ばすわよ…？");//ねむねむ
        // The indices jump from 116 to 124 here. This method writes nothing to slots 117 to 123,
        // so a read of those slots returns whatever the table held before the call.
        IventTextMasterData[124] = new IventTextData (124, 4, "へっぽこ眷属よ…。時間切れで帰ってくるとはなさけない。はぁ…。");//ねむねむ

        //タップバトルの中の会話
        IventTextMasterData[125] = new IventTextData (125, 3, "もうちょっとタップ頑張りなさいよね。ほら、タップタップ！タップタップ！");//普通
        IventTextMasterData[126] = new IventTextData (126, 3, "努力が足りないんじゃないの？私の加護が無駄になるじゃない。全く！");//普通
        IventTextMasterData[127] = new IventTextData (127, 3, "弱いっ…！弱いわっ…！こんなに非力な眷属だったなんて…お仕置きが必要かしら…！？");//普通
        IventTextMasterData[128] = new IventTextData (128, 3, "あーあ、もっとザックザックお宝の予定がなぁ。がっかりだなぁ。");//普通
        IventTextMasterData[129] = new IventTextData (129, 4, "エル・ディクレ・メル・ディザーノ…ん？これ？お仕置きの呪文。");//ねむねむ
        IventTextMasterData[130] = new IventTextData (130, 3, "今回クリアしたら一緒にご飯食べに行こうと思ってたのになぁ。残念っ！");//普通
        IventTextMasterData[131] = new IventTextData (131, 3, "どんな武術でも極めるのには何年もかかるわ…。タップもそういう事よ！");//普通
        IventTextMasterData[132] = new IventTextData (132, 3, "ふー、まだ慌てるような…時間よ！もっと慌ててタップしなさい！");//普通
        IventTextMasterData[133] = new IventTextData (133, 3, "加護の時間が足りないんじゃないの。あなたのタップが足りないのっ！");//普通
        IventTextMasterData[134] = new IventTextData (134, 4, "そんなに震えて…恐かったのね。これから、私がもっと恐い目にあわせてあげるわ。");//ねむねむ
        IventTextMasterData[135] = new IventTextData (135, 3, "勝つために必要なモノ！それは、１にタップ！2にタップ！3、4もタップで、5もタップよ！");//普通
        IventTextMasterData[136] = new IventTextData (136, 3, "………。あっ！いたの！？生命力薄くて気づかなかったわ。");//普通

        //タップバトルクリア時の会話
        IventTextMasterData[137] = new IventTextData (137, 3, "次こそは必ず勝ちなさい！至高神の眷属に負けは許されないわっ！");//普通
        IventTextMasterData[138] = new IventTextData (138, 3, "評価ガタ落ち！今、マイナス2147483648ポイントよっ！");//普通
        IventTextMasterData[139] = new IventTextData (139, 4, "あなたに決定的に足りないもの…、それは、指がどうなろうともタップし続ける根性よ！");//ねむねむ
        IventTextMasterData[140] = new IventTextData (140, 3, "女神の顔も0度まで！おバカおバカおバカぁー！");//普通

        //第一のダンジョンへ行く会話
        IventTextMasterData[154] = new IventTextData (154, 2, "おぉー、すっかりダンジョン潜行生活にも慣れたようね。感心感心！");//良心
        IventTextMasterData[155] = new IventTextData (155, 2, "おったから！おったから！最近、よく働くわねー。えらいえらーい。");//良心
        IventTextMasterData[156] = new IventTextData (156, 2, "もうそのダンジョンは余裕みたいね。誰のおかげかなー？かなー？");//良心
        IventTextMasterData[157] = new IventTextData (157, 2, "次はもっと稼げるダンジョンにいってみましょうか！あなたならいけるわ！");//良心
        IventTextMasterData[158] = new IventTextData (158, 2, "ふふふ…！え？目がゴールド？うそ！どこどこ！？ゴールドどこ！？");//良心
        IventTextMasterData[159] = new IventTextData (159, 2, "さっすが、至高神の眷属ね！この調子で頑張りなさいっ！");//良心

        //第二のダンジョンへ行くの会話
        IventTextMasterData[160] = new IventTextData (160, 2, "何回でも潜りなさい！ホクホク、ホクホク！");//良心
        IventTextMasterData[161] = new IventTextData (161, 2, "せーのっ！エイエイオー！エイエイオー！やったわね！");//良心
        IventTextMasterData[162] = new IventTextData (162, 2, "えへへ…ゴールドいっぱい夢いっぱい…。じゅるり。っは！涎が！");//良心
        IventTextMasterData[163] = new IventTextData (163, 2, "偉いわねっ！褒めてあげるわ！私は褒める時は褒めるのよ！偉いでしょ！");//良心
        IventTextMasterData[164] = new IventTextData (164, 2, "よく頑張ったわねっ！確実にタップ力が上がっているわ！偉い偉いっ！");//良心
        IventTextMasterData[165] = new IventTextData (165, 2, "あのボスも、もう赤子のようなものね。ふふふ、流石、私の眷属…！");//良心
        IventTextMasterData[166] = new IventTextData (166, 2, "完全勝利！いいタップ力ねっ！このままの調子でいきましょう！");//良心
        IventTextMasterData[167] = new IventTextData (167, 2, "ふふふ…！こうなるとあなたなしの生活が考えられなくなってくるわねぇ…！");//良心
        IventTextMasterData[168] = new IventTextData (168, 2, "よく無事に帰ったわねっ！本当に偉いわ！ちゃんと加護できたか少し心配だったのよ！");//良心

        //会話
        IventTextMasterData[184] = new IventTextData (184, 2, "はいはい、頑張ってね～。ふぁぁ、それじゃあもう一眠りしよっと。");//良心
        IventTextMasterData[185] = new IventTextData (185, 2, "ほら！さっさといくいく！それじゃ、頑張ってねー。");//良心


        // Slots 189 to 199 run contiguously. The unnumbered separators before slots 200 and 203
        // group the statements in the source only and have no effect on the indices.
        IventTextMasterData[189] = new IventTextData (189, 2, "感心感心！はいっ、いってらっしゃい！");//良心
        IventTextMasterData[190] = new IventTextData (190, 2, "ちゃんとダンジョンに潜って偉いわねっ！いってらっしゃい！");//良心
        IventTextMasterData[191] = new IventTextData (191, 2, "…。いま！ゲームがすごく良いところだから！いってら！");//良心
        // Slot 192 holds only sleeping sounds but is still passed 2, like its neighbours. The
        // number is written by hand on each line and is not derived from the text.
        IventTextMasterData[192] = new IventTextData (192, 2, "Zzz…。Zzz…。");//良心
        IventTextMasterData[193] = new IventTextData (193, 2, "加護はバッチリOKよ！頑張って潜ってきなさい！");//良心
        IventTextMasterData[194] = new IventTextData (194, 2, "帰ってきたらご飯とお風呂、よろしくね！本読みながら待ってるわ！");//良心
        IventTextMasterData[195] = new IventTextData (195, 2, "ダンジョンに潜るのが自分のアイデンティティと気づいたみたいね！いってら！");//良心
        IventTextMasterData[196] = new IventTextData (196, 2, "タップ！タップ！タップ！タップ！いい気合ね！");//良心
        // Slot 197 is the only entry from 184 to 205 whose second argument is 3. Every other entry
        // in that range passes 2.
        IventTextMasterData[197] = new IventTextData (197, 3, "しっかりクリアしてくるのよー。あなたしか眷属いないんだからー。");//普通
        IventTextMasterData[198] = new IventTextData (198, 2, "それでは、今日も元気にもぐっちゃおー！お宝お宝！");//良心
        IventTextMasterData[199] = new IventTextData (199, 2, "頑張って稼いでくるのよー。いってらっしゃい！");//良心

        // Slots 200 to 202 continue straight on from 199.
        IventTextMasterData[200] = new IventTextData (200, 2, "祈りながら帰りを待っているわ！ゴールドちゃんのね！");//良心
        IventTextMasterData[201] = new IventTextData (201, 2, "潜って潜って潜りまくる！いい従僕…もとい眷属ね！");//良心
        IventTextMasterData[202] = new IventTextData (202, 2, "今回は絶対クリアしてきなさいよ！ファイトッ！");//良心

        // Slot 203 begins the last four consecutive indices, which end at 206. Slot 206 is the
        // highest index written anywhere in this method.
        IventTextMasterData[203] = new IventTextData (203, 2, "タップする準備はいい？それじゃ、いってみよー！");//良心
        IventTextMasterData[204] = new IventTextData (204, 2, "真のタップラーになるには、ひたすら潜るのみ！タップラーって変かな？");//良心
        IventTextMasterData[205] = new IventTextData (205, 2, "クリアして帰ってきたら褒めてあげるわよー。だから、頑張りなさいっ！");//良心
        IventTextMasterData[206] = new IventTextData (206, 3, "いってらっしゃい、あなた。え？もう一回？いいからイケッ！");//普通

        //ギルガメルドのセリフ(ドレス)
        IventTextMasterData[186] = new IventTextData (186, 2, "やっぱり着慣れた服が一番ね。この服、実はものすごい性能なのよ。まぁ、私は元からすごいから意味ないけど。");//良心
        IventTextMasterData[187] = new IventTextData (187, 2, "………私なんかにつきあってくれてありがとう、これからもよろしくね。………な、なんでもないわよ！ばぁーか！");//良心

        //ギルガメルドのセリフ(１５００日ログインしたら&ドレス取得後)
        IventTextMasterData[188] = new IventTextData (188, 2, "ま、まぁ頑張ったご褒美として、これからはあなたの取り分をもう少し増やしてあげるわ！感謝しなさいっ！");//良心
	}



}
