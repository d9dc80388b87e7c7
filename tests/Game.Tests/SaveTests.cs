/*
 * Checks that a run starts from default values with empty prefs and that purchases and outfit
 * changes survive a restart. Gold and the open map are seeded with Saved, BuyAndWearClothes2
 * spends 60G, and a third launch must show 40G, no opening dialogue, and the dress owned and worn.
 */
using System.Linq;
using Xunit;

public class SaveTests
{
	// 空の保存データでは初期値から始まり、PlayerDataSaveが書いたもの(ゴールド、女神服、着替え、来訪回数)は次の起動でPlayerDataLoadから戻る
	[Fact]
	public void WhatARunSavedComesBackInTheNextRun()
	{
		using var run = new Run();
		var first = Run.Shown(run.Play(Room.FirstVisit.Then("show")));
		Assert.Subset(first.ToHashSet(), new[] { "label 0G (550,28)", "label 1 (148,79)", "label 6 (310,79)" }.ToHashSet());
		run.Saved("PlayerDataGOLD", "100");
		run.Saved("PlayerDataNewOpenMap", "2");
		run.Play(Room.SecondVisit.Then(Room.BuyAndWearClothes2));
		string output = run.Play(Room.Enter.Then("show", "tap 322 536", "wait 10", "tap 205 690", "wait 30", "show"));
		Assert.Contains("label 40G (550,28)", Run.Shown(output, 0));
		// No bubble on entry shows the visit count was saved and the contract dialogue is not
		// repeated.
		Assert.DoesNotContain(Run.Shown(output, 0), l => l.StartsWith("sprite fukidashi"));
		Assert.Subset(Run.Shown(output, 1).ToHashSet(), new[] { "sprite item_check (205,690)", "sprite clothes_btn (485,918)" }.ToHashSet());
		Assert.DoesNotContain(Run.Shown(output, 1), l => l.StartsWith("sprite buy_btn") || l == "sprite item_lock (205,690)");
	}
}
