/*
 * Plays room scenarios in the host through Run and checks the sprite and label lines of each show
 * by exact text and position. Most tests start from Room.FirstVisit so the contract dialogue is
 * out of the way. Saved seeds gold, open maps or item flags between runs, and Room.SecondVisit
 * re-enters with that data. Two tests also read the static GameMain master data in-process to
 * compare it with what the host printed.
 */
using System.IO;
using System.Linq;
using Xunit;

public class RoomTests
{
	// 部屋に入るとステータス(ゴールド、LV、STR、DEX、LUK、宝石)が出て、保存される
	[Fact]
	public void EnteringTheRoomShowsTheStatusAndSavesIt()
	{
		using var run = new Run();
		var shown = Run.Shown(run.Play(Room.Enter.Then("show")));
		Assert.Subset(shown.ToHashSet(), new[] { "label 女神の部屋 (14,28)", "label 0G (550,28)", "label 1 (148,79)", "label 6 (310,79)", "label 1% (467,79)", "label 0% (620,79)",
			"label 0 (148,119)", "label 0 (310,119)", "label 0 (467,119)", "label 0 (620,119)" }.ToHashSet());
		// Column 1 of each tab-separated prefs line is the key, so this is the set of saved keys.
		var saved = File.ReadAllLines(run.Prefs).Select(l => l.Split('\t')[1]).ToHashSet();
		Assert.Subset(saved, new[] { "PlayerDataLV", "PlayerDataGOLD", "PlayerDataClothesNum", "PlayerDataNewOpenMap", "PlayerDataJewel4", "MasterMapFlag", "MaterItemFlag", "MaterClothesFlag", "MenuSelectIcn", "IventDataRoomCnt" }.ToHashSet());
	}

	// 初回は女神の契約のセリフが出て、room_bgのタップで最後まで送られる
	[Fact]
	public void TheFirstVisitsContractLinesAdvanceOnTapsToTheEnd()
	{
		using var run = new Run();
		// Ten Next taps reach the last contract line, and the eleventh closes the bubble, which is
		// why FirstVisit repeats Next eleven times.
		string output = run.Play(Room.Enter.Then("show").Then(Room.Repeat(10, Room.Next)).Then("show").Then(Room.Next).Then("show"));
		Assert.Contains("sprite fukidashi (180,268)", Run.Shown(output, 0));
		Assert.Contains("label 何、あなた？至高神である私 (45,190)", Run.Shown(output, 0));
		Assert.Contains("label まぁいけば大体わかるでしょ (45,190)", Run.Shown(output, 1));
		Assert.DoesNotContain(Run.Shown(output, 2), l => l.StartsWith("sprite fukidashi") || l.EndsWith("(45,190)"));
	}

	// イベントが出ていない時に女神のドットをタップすると、女神の30のセリフの一つが出る
	[Fact]
	public void TappingTheGoddessDotGivesOneOfHerLines()
	{
		using var run = new Run();
		var shown = Run.Shown(run.Play(Room.FirstVisit.Then("tap 190 530", "wait 30", "show")));
		// IventTextMaster_Init fills IventTextMasterData in this process so that the shown line
		// can be checked against it.
		GameMain.IventTextMaster_Init();
		string line = shown.Single(l => l.EndsWith(" (45,190)"));
		// Removes the 6-character "label " prefix and the 9-character " (45,190)" suffix: "label X
		// (45,190)" becomes "X".
		line = line.Substring(6, line.Length - 6 - 9);
		Assert.Contains("sprite fukidashi (180,268)", shown);
		// Entries 64 to 93 are the 30 goddess lines. The empty check is needed because every text
		// starts with "".
		Assert.Contains(Enumerable.Range(64, 30), j => line != "" && GameMain.IventTextMasterData[j].Text.StartsWith(line));
	}

	// タブの切り替え、window3内のドラッグでスクロール、スロットのタップで詳細、close_btnで閉じる
	[Fact]
	public void TabsScrollAndTheDetailPanel()
	{
		using var run = new Run();
		// (322,536) is the clothes tab, the drag moves the list up, (90,690) opens the detail
		// panel and (592,664) is its close_btn.
		string output = run.Play(Room.FirstVisit.Then("tap 322 536", "wait 10", "show", "drag 320 1000 320 800", "wait 60", "show", "tap 90 690", "wait 30", "show", "tap 592 664", "wait 30", "show"));
		Assert.Contains("sprite button_tab_08 (322,536)", Run.Shown(output, 0));
		Assert.Contains("sprite clt_icn_0001 (90,690)", Run.Shown(output, 0));
		Assert.Contains("sprite clt_icn_0001 (90,572)", Run.Shown(output, 1));
		Assert.Subset(Run.Shown(output, 2).ToHashSet(), new[] { "sprite detail_bg (320,829)", "sprite close_btn (592,664)", "label 女神服：バニーガール(希) (82,690)", "label 購入金額：570G (82,715)" }.ToHashSet());
		Assert.DoesNotContain(Run.Shown(output, 3), l => l.StartsWith("sprite detail_bg") || l.EndsWith("(82,690)"));
	}

	// マップ1のsally_btn -> 送り出しのセリフ -> room_bgのタップ -> Now Loading... -> 戦闘画面
	[Fact]
	public void SortieFromMap1LeadsToTheBattle()
	{
		using var run = new Run();
		// After the tap on the room background, each of 150 single-frame waits is followed by a
		// show, so snapshot 151 is the last one. "Now Loading..." is searched in the whole output
		// because the frame it appears on is not fixed.
		string output = run.Play(Room.FirstVisit.Then("tap 90 690", "wait 30", "show", "tap 485 918", "wait 60", "show", "tap 320 387").Then(Room.Repeat(150, "wait 1", "show")));
		Assert.Contains("label ダンジョン名：近場の洞窟 (82,690)", Run.Shown(output, 0));
		Assert.Contains("sprite sally_btn (485,918)", Run.Shown(output, 0));
		Assert.Contains("sprite fukidashi (180,268)", Run.Shown(output, 1));
		Assert.Contains("label Now Loading... (320,568)", output);
		Assert.Contains("sprite battle_bg_0001 (320,387)", Run.Shown(output, 151));
		Assert.Contains("sprite button_tab_01 (80,1088)", Run.Shown(output, 151));
	}

	// ゴールドが足りれば女神服が買え、足りなければ何も変わらない。着替えるとドットの絵が変わる
	[Fact]
	public void BuyClothesWithEnoughGoldOnlyAndWearThem()
	{
		using var run = new Run();
		run.Play(Room.FirstVisit);
		// 100 gold is enough for the 60G dress, leaving the 40G checked below; the next slot at
		// (320,690) stays locked.
		run.Saved("PlayerDataGOLD", "100");
		run.Saved("PlayerDataNewOpenMap", "3");
		string output = run.Play(Room.SecondVisit.Then("show", "tap 322 536", "wait 10", "tap 205 690", "wait 30", "tap 485 918", "wait 200", "tap 320 690", "wait 30", "tap 485 918", "wait 30", "show",
			"tap 592 664", "wait 30", "tap 205 690", "wait 30", "tap 485 918", "wait 100", "show"));
		Assert.Contains("sprite mgm_dot_0001 (190,530)", Run.Shown(output, 0));
		Assert.Subset(Run.Shown(output, 1).ToHashSet(), new[] { "label 40G (550,28)", "label 女神服：大陸ドレス(夢) (82,690)", "sprite buy_btn (485,918)", "sprite item_lock (320,690)" }.ToHashSet());
		Assert.DoesNotContain("sprite item_lock (205,690)", Run.Shown(output, 1));
		Assert.Contains("sprite mgm_dot_0002 (190,530)", Run.Shown(output, 2));
		Assert.Contains("sprite item_check (205,690)", Run.Shown(output, 2));
	}

	// お宝タブに手に入れたお宝が出る(お宝1を持つ保存データ)
	[Fact]
	public void TheTreasuresTabShowsAnItemWon()
	{
		using var run = new Run();
		run.Play(Room.FirstVisit);
		// A 100-entry flag list in which only the first treasure is owned.
		run.Saved("MaterItemFlag", string.Join(",", Enumerable.Range(0, 100).Select(i => i == 0 ? 1 : 0)));
		string output = run.Play(Room.SecondVisit.Then("tap 250 536", "wait 10", "show", "tap 90 690", "wait 30", "show"));
		Assert.Subset(Run.Shown(output, 0).ToHashSet(), new[] { "sprite button_tab_07 (194,536)", "sprite itm_icn_0001 (90,690)", "sprite item_lock (205,690)", "sprite itm_icn_0001 (155,414)" }.ToHashSet());
		Assert.DoesNotContain("sprite item_lock (90,690)", Run.Shown(output, 0));
		Assert.Contains("label 名前：ミスティックオーブ (82,690)", Run.Shown(output, 1));
		Assert.DoesNotContain("sprite item_lock (485,786)", Run.Shown(output, 1));
	}

	// 設定メニュー、Webリンク(OpenURL)、X_btnでWebを閉じ、closeでメニューを閉じる
	[Fact]
	public void SettingsMenuOpensAWebLinkAndCloses()
	{
		using var run = new Run();
		string output = run.Play(Room.FirstVisit.Then("tap 604 27", "wait 30", "show", "tap 154 458", "wait 30", "show", "tap 615 25", "wait 30", "show", "tap 593 290", "wait 30", "show"));
		Assert.Subset(Run.Shown(output, 0).ToHashSet(), new[] { "sprite configu_bg (320,616)", "sprite close (593,290)", "sprite official (154,458)", "sprite btn_help (320,458)", "sprite btn_review (486,458)", "sprite twitter (542,892)" }.ToHashSet());
		// The host prints an OpenURL line with the first WebViewMasterData entry when the official
		// link is tapped.
		Assert.Contains("OpenURL " + GameMain.WebViewMasterData[0] + "\n", output);
		Assert.Contains("sprite X_btn (615,25)", Run.Shown(output, 1));
		Assert.DoesNotContain("sprite X_btn (615,25)", Run.Shown(output, 2));
		Assert.Contains("sprite configu_bg (320,616)", Run.Shown(output, 2));
		Assert.DoesNotContain(Run.Shown(output, 3), l => l.StartsWith("sprite configu_bg") || l.StartsWith("sprite official"));
	}

	// 規則: 女神が話している間、詳細パネルが開いている間、設定メニューが開いている間はタブが効かない
	[Fact]
	public void TabsAreIgnoredWhileTheGoddessTalksAPanelOrTheMenuIsOpen()
	{
		using var run = new Run();
		// The tab is tapped while the goddess talks, while the detail panel is open and while the
		// settings menu is open. Tab 06 must stay selected in all three snapshots.
		string output = run.Play(Room.Enter.Then("tap 322 536", "wait 10", "show").Then(Room.Repeat(11, Room.Next))
			.Then("tap 90 690", "wait 30", "tap 322 536", "wait 10", "show", "tap 592 664", "wait 30", "tap 604 27", "wait 30", "tap 322 536", "wait 10", "show"));
		for (int n = 0; n < 3; n++) Assert.Contains("sprite button_tab_06 (66,536)", Run.Shown(output, n));
		Assert.Contains("sprite fukidashi (180,268)", Run.Shown(output, 0));
		Assert.Contains("sprite detail_bg (320,829)", Run.Shown(output, 1));
		Assert.Contains("sprite configu_bg (320,616)", Run.Shown(output, 2));
	}

	// 規則: 未開放のマップと女神服のパネルにはボタンがなく(タップしても何も起きない)、空のスロットは何も開かない
	[Fact]
	public void LockedEntriesOfferNoButtonAndAnEmptySlotOpensNothing()
	{
		using var run = new Run();
		// Map 2 at (205,690) is still locked, so tapping where sally_btn would be must start no
		// sortie. The clothes tab and the empty slot at (90,1056) after the drag are checked next.
		string output = run.Play(Room.FirstVisit.Then("tap 205 690", "wait 30", "tap 485 918", "wait 60", "show", "tap 592 664", "wait 30",
			"tap 322 536", "wait 10", "tap 205 690", "wait 30", "show", "tap 592 664", "wait 30", "drag 320 1000 320 800", "wait 60", "tap 90 1056", "wait 30", "show"));
		Assert.Subset(Run.Shown(output, 0).ToHashSet(), new[] { "label ダンジョン名：近場の洞窟(夜) (82,690)", "sprite item_lock (485,786)" }.ToHashSet());
		Assert.DoesNotContain(Run.Shown(output, 0), l => l.StartsWith("sprite sally_btn") || l.StartsWith("sprite fukidashi"));
		Assert.Subset(Run.Shown(output, 1).ToHashSet(), new[] { "label 女神服：大陸ドレス (82,690)", "sprite item_lock (485,786)" }.ToHashSet());
		Assert.DoesNotContain(Run.Shown(output, 1), l => l.StartsWith("sprite buy_btn") || l.StartsWith("sprite clothes_btn"));
		Assert.Contains("sprite list_bg (90,1084)", Run.Shown(output, 2));
		Assert.DoesNotContain(Run.Shown(output, 2), l => l.StartsWith("sprite detail_bg"));
	}
}
