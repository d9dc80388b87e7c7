/*
 * Builds the reusable command scripts for reaching the goddess room and leaving it. Scripts are
 * string arrays joined with Then and duplicated with Repeat; FirstVisit, for example, is Enter
 * followed by eleven copies of Next.
 */
using System.Linq;

// 女神の部屋に入るまでのコマンド
public static class Room
{
	public static readonly string[] Enter = { "wait 200", "tap 407 732", "wait 150" };

	// 女神のセリフを一つ送る(room_bgの中心から離れた所をタップ)
	public static readonly string[] Next = { "tap 100 250", "wait 30" };

	// 初回: 部屋に入り、契約のセリフ(11件)を最後まで送る
	public static readonly string[] FirstVisit = Enter.Then(Repeat(11, Next));

	// 2回目(同じ保存データで再起動): 部屋に入り、2回目のセリフ(1件)を送る
	public static readonly string[] SecondVisit = Enter.Then(Next);

	// マップ1へ出撃: パネル -> sally_btn -> 送り出しのセリフ -> room_bg -> Now Loading... -> Tap_Game
	public static readonly string[] Sortie = { "tap 90 690", "wait 30", "tap 485 918", "wait 60", "tap 320 387", "wait 150" };

	// 女神服タブの2番目(大陸ドレス 60G)を買い、着替える
	public static readonly string[] BuyAndWearClothes2 = { "tap 322 536", "wait 10", "tap 205 690", "wait 30", "tap 485 918", "wait 200", "tap 205 690", "wait 30", "tap 485 918", "wait 100" };

	// 同じコマンドの並びをn回
	public static string[] Repeat(int n, params string[] lines) => Enumerable.Repeat(lines, n).SelectMany(l => l).ToArray();

	/// <summary>
	/// Returns a new array of lines followed by more; the arrays passed in are not changed.
	/// </summary>
	public static string[] Then(this string[] lines, params string[] more) => lines.Concat(more).ToArray();
}
