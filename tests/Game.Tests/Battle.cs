using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// 戦闘に入るまでのコマンドと、戦闘画面の読み取り
public static class Battle
{
	// タイトル -> 女神の部屋(初回の女神のイベントを送る) -> マップ1へ出撃 -> 戦闘
	public static readonly string[] Enter = Room.FirstVisit.Then(Room.Sortie).Then("wait 50");

	// コマンドの並び(行と行の配列を続けて)
	public static string[] Lines(params object[] parts) =>
		parts.SelectMany(p => p as string[] ?? new[] { (string)p }).ToArray();

	// 同じ所をn回、wフレームおきにタップ
	public static string[] Taps(string xy, int n, int w) =>
		Room.Repeat(n, "tap " + xy, "wait " + w);

	// showの一回分のラベル(文字, x, y)
	public static (string text, float x, float y)[] Labels(string[] shown) =>
		shown.Select(l => Regex.Match(l, @"^label (.*) \((\S+),(\S+)\)$")).Where(m => m.Success)
			.Select(m => (m.Groups[1].Value, float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture))).ToArray();

	// その位置のラベルの文字(なければnull)
	public static string At(string[] shown, float x, float y) =>
		Labels(shown).Where(l => l.x == x && l.y == y).Select(l => l.text).FirstOrDefault();

	// モンスターのHP(TextM[1] (500,598))、倒れて消えていれば0
	public static long Hp(string[] shown) =>
		long.Parse(At(shown, 500, 598) ?? "0", NumberStyles.AllowThousands);

	// モンスターの上に出ているダメージの数字
	public static long[] Damage(string[] shown) =>
		Labels(shown).Where(l => l.x > 350 && l.y > 150 && l.y < 540 && long.TryParse(l.text, out _)).Select(l => long.Parse(l.text)).ToArray();

	// 保存された値
	public static string Pref(Run run, string key) =>
		File.ReadAllLines(run.Prefs).Select(l => l.Split('\t')).First(w => w[1] == key)[2];
}
