/*
 * Covers the god button, the gacha and purchase callbacks. The first two tests play through the
 * host. The third runs Program in this process against the same prefs file, calls the purchase
 * callbacks directly, and then clears the scene it built.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// ゴッドボタン -> リワード広告 -> ガチャ、自動タップ時間の課金
public class ShopTests
{
	static readonly string[] GodButton = { "tap 533 194", "wait 120" };

	[Fact]
	public void GodButtonShowsAnAdThenTheGachaPaysItsPrizeIntoGold()
	{
		using var run = new Run();
		// (320,878) is the gacha handle: the first tap shows the prize at (536,67) and the second
		// moves it into the gold label.
		string output = run.Play(Battle.Enter.Then(GodButton).Then("show", "tap 320 878", "wait 1000", "show", "tap 320 878", "wait 300", "show"));
		Assert.Contains("sprite gacha_handle (320,878)", Run.Shown(output, 0));
		string prize = Run.Shown(output, 1).Single(l => l.EndsWith("G (536,67)"));
		Assert.Matches(@"^label [1-9][\d,]*G \(536,67\)$", prize);
		Assert.Contains(prize.Replace("(536,67)", "(550,28)"), Run.Shown(output, 2));
		// For "label 1,234G (536,67)", the second word "1,234G" becomes "1234", the plain number
		// expected in the prefs.
		Assert.Contains("PlayerDataGOLD\t" + prize.Split(' ')[1].TrimEnd('G').Replace(",", ""), File.ReadAllText(run.Prefs));
	}

	// 一日5回まで: その日の6回目は広告なし、前の日に5回なら今日の1回目でガチャが開く
	[Fact]
	public void TheSixthGodButtonOfADayShowsNoAdAndTheNextDayCountsAgain()
	{
		using var run = new Run();
		run.Play(Battle.Enter.Then(GodButton));
		// Today's count is set to 5, so the sixth press must show no ad and no gacha.
		run.Saved("PlayerDataPlayDayGodBtnNum", "5");
		string[] press = Room.SecondVisit.Then(Room.Sortie).Then("wait 100").Then(GodButton).Then("show");
		string output = run.Play(press);
		Assert.Contains("sprite button_kago (533,194)", Run.Shown(output, 0));
		Assert.DoesNotContain("sprite gacha_handle (320,878)", Run.Shown(output, 0));
		// With the play day moved to yesterday, the same count of 5 no longer applies and the
		// gacha opens again.
		run.Saved("PlayerDataPlayDay", DateTime.Today.AddDays(-1).ToString("yyyy/MM/dd"));
		run.Saved("PlayerDataPlayDayGodBtnNum", "5");
		Assert.Contains("sprite gacha_handle (320,878)", Run.Shown(run.Play(press)));
	}

	// 課金のスタンドインは未払い: テスト自身の呼び出しだけが購入の完了/失敗を演じる
	[Fact]
	public void APurchaseOfAutoTapTimeAttacksByItselfWhileItsSecondsCountDown()
	{
		using var run = new Run();
		// Sets MEGADAN_PREFS in this process so the in-process Program uses this Run's prefs file.
		Environment.SetEnvironmentVariable("MEGADAN_PREFS", run.Prefs);
		var output = new StringWriter();
		Program.Start();
		foreach (string line in Battle.Enter.Then("show")) Program.Command(line, output);
		Assert.Null(GameMain.MenuIAPcontroller);
		Assert.Contains("sprite button_tab_04_off (4880,1088)", Run.Shown(output.ToString()));
		Assert.Contains("label 0 (148,119)", Run.Shown(output.ToString()));

		// A failed purchase leaves the auto-tap info at 0, and a completed one stores 1 in the
		// prefs.
		Main.GameMainObj.onPurchaseFailed();
		Assert.Equal(0, GameMain.PlayerGameData.AutoAttackInfo[0]);
		Main.GameMainObj.onPurchaseComplete(null, "solridex_megadan_item01");
		Assert.Contains("PlayerDataAutoAttackInfo\t1", File.ReadAllText(run.Prefs));

		output = new StringWriter();
		foreach (string line in new[] { "wait 60", "show", "wait 120", "show", "wait 60", "show" }) Program.Command(line, output);
		// The auto-tap seconds at (335,209) show 9 after 60 frames and 7 after 120 more.
		Assert.Contains("label 9 (335,209)", Run.Shown(output.ToString(), 0));
		Assert.Contains("label 7 (335,209)", Run.Shown(output.ToString(), 1));
		Assert.DoesNotContain("label 0 (148,119)", Run.Shown(output.ToString(), 2));	// 倒した敵の宝石(飛ぶ時間に揺れがあるので1秒後に)
		SKSpriteKit.SceneObjectClear();
	}
}
