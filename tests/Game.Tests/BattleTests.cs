/*
 * Each test starts the game host through Run, feeds it a command script that Battle.Lines builds
 * from Battle.Enter (title, first goddess visit, sortie to map 1) plus taps and waits, then reads
 * the snapshot printed by each "show" with Run.Shown. Screen values are read by position with
 * Battle.At, Hp and Damage, and saved values with Battle.Pref from the prefs file, which carries
 * over between Play calls on the same Run. Tests that need a richer player call run.Saved between
 * runs. Saved only rewrites keys already in the file, so a Play must have written the prefs before
 * it.
 */
using System;
using System.Linq;
using Xunit;

public class BattleTests
{
	// 戦闘画面のタップで攻撃: ダメージの数字が出て、モンスターのHPが減る
	[Fact]
	public void TapOnTheFieldDamagesTheMonster()
	{
		using var run = new Run();
		// Snapshot 0 is taken before the tap on the standing monster and snapshot 1 three frames
		// after it.
		string output = run.Play(Battle.Lines(Battle.Enter, "show", "tap 550 385", "wait 3", "show"));	// 立っているモンスターの上
		// Assert.Single also requires that exactly one damage number is on screen three frames
		// after a single tap.
		long damage = Assert.Single(Battle.Damage(Run.Shown(output, 1)));
		Assert.Contains(damage, new long[] { 6, 12 });	// STR 6、クリティカルで倍
		// Hp reads "0" when the HP label is gone, so the expected value is clamped at zero: HP 10
		// hit for 12 must show no HP label at all.
		Assert.Equal(Math.Max(Battle.Hp(Run.Shown(output, 0)) - damage, 0), Battle.Hp(Run.Shown(output, 1)));
	}

	// 倒すと宝石のカウンタが増え、階が進み、最後にボス、倒すとクリア: 次のマップが開き、部屋で換金が開く
	[Fact]
	public void ClearingTheMapOpensTheNextMapAndTheExchange()
	{
		using var run = new Run();
		// The four shows give the snapshots named below: first floor, after 90 taps, after 35 more
		// taps and the boss warning, and after 40 more taps and a long wait back in the room.
		string output = run.Play(Battle.Lines(Battle.Enter, "show", Battle.Taps("320 387", 90, 10), "show",
			Battle.Taps("320 387", 35, 10), "wait 300", "show", Battle.Taps("320 387", 40, 10), "wait 900", "show"));
		string[] start = Run.Shown(output, 0), floor2 = Run.Shown(output, 1), boss = Run.Shown(output, 2), room = Run.Shown(output, 3);
		Assert.Contains("label 近場の洞窟 D1F (14,28)", start);
		// (148,119) is the first jewel counter. It is 0 on entry and must be non-zero once the
		// first floor's monsters have dropped jewels.
		Assert.Equal("0", Battle.At(start, 148, 119));
		Assert.Contains("label 近場の洞窟 D2F (14,28)", floor2);
		Assert.NotEqual("0", Battle.At(floor2, 148, 119));
		Assert.Contains(boss, l => l.StartsWith("sprite warningfont "));
		Assert.Equal("キングスライム", Battle.At(boss, 500, 540));
		Assert.Contains("label 女神の部屋 (14,28)", room);
		Assert.Contains("label 【報酬】 (82,690)", room);
		Assert.Contains("sprite ok_btn (485,918)", room);
		// The map 2 slot at (205,690) loses its lock while the map 3 slot at (320,690) keeps it,
		// which matches the saved PlayerDataNewOpenMap of 2.
		Assert.DoesNotContain("sprite item_lock (205,690)", room);	// マップ2が開いた
		Assert.Contains("sprite item_lock (320,690)", room);
		Assert.Equal("2", Battle.Pref(run, "PlayerDataNewOpenMap"));
	}

	// 時間切れ: 残り時間が減り、0でタイムオーバー、部屋に戻る
	[Fact]
	public void TimeOverReturnsToTheRoom()
	{
		using var run = new Run();
		string output = run.Play(Battle.Lines(Battle.Enter, "show", "wait 4800", "show", "wait 700", "show", "wait 600", "show"));
		// The time label at (335,174) is read as an integer: 80 to 90 on entry and 1 to 10 after
		// 4800 more frames, so it has counted down without reaching zero.
		Assert.InRange(int.Parse(Battle.At(Run.Shown(output, 0), 335, 174)), 80, 90);
		Assert.InRange(int.Parse(Battle.At(Run.Shown(output, 1), 335, 174)), 1, 10);
		Assert.Contains("sprite timeoverfont (320,387)", Run.Shown(output, 2));
		Assert.Contains("label 女神の部屋 (14,28)", Run.Shown(output, 3));
	}

	// 帰還: 帰還タブ -> 確認パネル -> ok_btn: LVは1に戻り、部屋へ
	[Fact]
	public void VoluntaryReturnResetsTheLevel()
	{
		using var run = new Run();
		// Room.Enter runs first only to create the prefs, so that Saved has a PlayerDataLV line to
		// rewrite to 5.
		run.Play(Room.Enter);
		run.Saved("PlayerDataLV", "5");
		// (560,1088) is the return tab and (485,918) the ok_btn of the confirmation panel.
		string output = run.Play(Battle.Lines(Battle.Enter, "show", "tap 560 1088", "wait 30", "show", "tap 485 918", "wait 400", "show"));
		Assert.Equal("5", Battle.At(Run.Shown(output, 0), 148, 79));
		Assert.Contains("label 帰還確認： (82,690)", Run.Shown(output, 1));
		Assert.Contains("label 女神の部屋 (14,28)", Run.Shown(output, 2));
		// Level 5 must drop to 1 both on the room screen and in the saved value.
		Assert.Equal("1", Battle.At(Run.Shown(output, 2), 148, 79));
		Assert.Equal("1", Battle.Pref(run, "PlayerDataLV"));
	}

	// レベルアップ(スキルタブのスロット0): ゴールドが足りなければ何も変わらず、足りればLV・STR・ゴールドが変わって保存
	[Fact]
	public void LevelUpWithEnoughGold()
	{
		using var run = new Run();
		// With the starting 0 gold, tapping skill slot 0 must leave LV 1, STR 6 and 0G unchanged.
		string poor = run.Play(Battle.Lines(Battle.Enter, "tap 90 690", "wait 60", "show"));
		Assert.Equal(new[] { "1", "6", "0G" }, new[] { Battle.At(Run.Shown(poor), 148, 79), Battle.At(Run.Shown(poor), 310, 79), Battle.At(Run.Shown(poor), 550, 28) });
		// With 1000 gold the same tap costs 2G (1000 to 998) and raises LV 1 to 2 and STR 6 to 7.
		run.Saved("PlayerDataGOLD", "1000");
		string rich = run.Play(Battle.Lines(Battle.Enter, "tap 90 690", "wait 60", "show"));
		Assert.Equal(new[] { "2", "7", "998G" }, new[] { Battle.At(Run.Shown(rich), 148, 79), Battle.At(Run.Shown(rich), 310, 79), Battle.At(Run.Shown(rich), 550, 28) });
		Assert.Equal("2", Battle.Pref(run, "PlayerDataLV"));
		Assert.Equal("998", Battle.Pref(run, "PlayerDataGOLD"));
	}

	// スキルを覚えて使う(ムラサメ): 効果時間が減り、その間ダメージが倍、切れるとすぐ同じ所で待ち時間が減っていく
	[Fact]
	public void LearnedSkillRunsThenWaits()
	{
		using var run = new Run();
		run.Play(Room.Enter);
		run.Saved("PlayerDataGOLD", "100000");
		// The first "tap 550 690" opens the skill panel and ok_btn learns it; the second tap on
		// the learned slot uses it.
		string output = run.Play(Battle.Lines(Battle.Enter, "tap 550 690", "wait 60", "tap 485 918", "wait 200", "show",
			"tap 550 690", "wait 60", "show", "tap 320 387", "wait 3", "show",
			"wait 1200", "tap 320 387", "wait 3", "show", "wait 60", "show"));
		// Learning the skill takes the whole 100000G, leaving 0G.
		Assert.Equal("0G", Battle.At(Run.Shown(output, 0), 550, 28));
		Assert.DoesNotContain("sprite item_lock (550,690)", Run.Shown(output, 0));
		Assert.Equal("19", Battle.At(Run.Shown(output, 1), 550, 690));	// 効果時間20秒
		// While the skill runs the damage is 12 or 24, double the plain 6 or 12 checked after the
		// 1200-frame wait.
		Assert.Contains(Assert.Single(Battle.Damage(Run.Shown(output, 2))), new long[] { 12, 24 });
		Assert.Contains(Assert.Single(Battle.Damage(Run.Shown(output, 3))), new long[] { 6, 12 });
		// The same slot now shows the cooldown. It must be just under 180 and drop by exactly one
		// over the next 60 frames.
		int wait = int.Parse(Battle.At(Run.Shown(output, 3), 550, 690));
		Assert.InRange(wait, 170, 179);	// 待ち時間180秒は効果が切れてから
		Assert.Equal((wait - 1).ToString(), Battle.At(Run.Shown(output, 4), 550, 690));
	}

	// NPCを雇ってパーティーに入れる: 一人で攻撃する
	[Fact]
	public void HiredNpcInThePartyAttacksByItself()
	{
		using var run = new Run();
		run.Play(Room.Enter);
		run.Saved("PlayerDataGOLD", "1000");
		// (240,1088) opens the NPC tab. The first tap on (205,690) buys the NPC, the second puts
		// it in the party.
		string output = run.Play(Battle.Lines(Battle.Enter, "tap 240 1088", "wait 30", "tap 205 690", "wait 60", "tap 485 918", "wait 200", "show",
			"tap 205 690", "wait 10", "show", "wait 300", "show"));
		Assert.Equal("942G", Battle.At(Run.Shown(output, 0), 550, 28));	// リズ 58G
		Assert.Contains("sprite item_check (205,690)", Run.Shown(output, 1));
		// The NPC's attack count must be a positive number drawn above y 275 and between x 180 and
		// 230.
		Assert.Contains(Battle.Labels(Run.Shown(output, 2)), l => l.x >= 180 && l.x <= 230 && l.y < 275 && int.TryParse(l.text, out int n) && n > 0);	// (180,275)のNPCの攻撃回数
		// The second entry of PlayerDataCharNum becomes 2 after the NPC is hired and put in the
		// party.
		Assert.Equal("0,2,0,0", Battle.Pref(run, "PlayerDataCharNum"));
	}

	// 武器を買って装備する: 次の武器が出て、STRが変わる
	[Fact]
	public void BoughtWeaponEquippedChangesStrength()
	{
		using var run = new Run();
		run.Play(Room.Enter);
		run.Saved("PlayerDataGOLD", "1000");
		// (400,1088) opens the weapon tab; buying slot (205,690) costs 58G (1000 to 942) and shows
		// the next weapon.
		string output = run.Play(Battle.Lines(Battle.Enter, "tap 400 1088", "wait 30", "tap 205 690", "wait 60", "tap 485 918", "wait 200", "show",
			"tap 205 690", "wait 60", "show"));
		Assert.Equal("942G", Battle.At(Run.Shown(output, 0), 550, 28));	// 鋼の棒 58G
		Assert.Contains("label ミスリル棒 (320,752)", Run.Shown(output, 0));
		// STR 11 is the level-1 base of 1 plus the weapon's 10.
		Assert.Equal("11", Battle.At(Run.Shown(output, 1), 310, 79));	// LV1 1 + 鋼の棒 10
		Assert.Contains("sprite item_check (205,690)", Run.Shown(output, 1));
		Assert.Equal("2,0,0,0", Battle.Pref(run, "PlayerDataCharWeapon"));

		// 棒の最上位(バスガルズオルズ)は 5,022,720,000G: 6億Gでは買えない
		run.Saved("MasterWeaponHidden", string.Join(",", Battle.Pref(run, "MasterWeaponHidden").Split(',').Select((v, i) => i == 9 ? "1" : v)));
		run.Saved("PlayerDataGOLD", "600000000");
		string top = run.Play(Battle.Lines(Battle.Enter, "tap 400 1088", "wait 30", "tap 550 818", "wait 60", "tap 485 918", "wait 200", "show"));
		// Its price is above the 600,000,000G held, so the gold label must stay unchanged after
		// the buy attempt.
		Assert.Equal("600,000,000G", Battle.At(Run.Shown(top), 550, 28));
	}

	// 召喚: 攻撃回数がたまるとボタンが出て、タップでモンスターに召喚のダメージ(STR x 100)
	[Fact]
	public void SummonButtonAppearsAndDamagesTheMonster()
	{
		using var run = new Run();
		// 150 taps six frames apart fill the attack counter; (62,240) is where the summon button
		// appears and is tapped.
		string output = run.Play(Battle.Lines(Battle.Enter, "show", Battle.Taps("320 387", 150, 6), "wait 30", "show", "tap 62 240", "wait 430", "show"));
		Assert.DoesNotContain("sprite summon_btn (62,240)", Run.Shown(output, 0));
		Assert.Contains("sprite summon_btn (62,240)", Run.Shown(output, 1));
		// Summon damage is STR 6 times 100, that is 600.
		Assert.Contains(600L, Battle.Damage(Run.Shown(output, 2)));
		Assert.DoesNotContain("sprite summon_btn (62,240)", Run.Shown(output, 2));
	}

	// 帰還後の部屋で宝石の換金: JewlXchgDataの率(1/100/10000/1000000)で、半分は女神の取り分、宝石は0、保存
	[Fact]
	public void JewelsExchangedForGoldAfterARun()
	{
		using var run = new Run();
		run.Play(Room.Enter);
		run.Saved("PlayerDataJewel1", "7");
		run.Saved("PlayerDataJewel2", "3");
		run.Saved("PlayerDataJewel3", "2");
		run.Saved("PlayerDataJewel4", "1");
		// After the return, the first ok_btn confirms it and the second collects the jewel
		// exchange shown in the room.
		string output = run.Play(Battle.Lines(Battle.Enter, "tap 560 1088", "wait 30", "tap 485 918", "wait 400", "show", "tap 485 918", "wait 200", "show"));
		// The jewels 7, 3, 2 and 1 at rates 1, 100, 10000 and 1000000 give 7 + 300 + 20000 +
		// 1000000 = 1020307. Half of it, rounded down, is the 510153 below.
		Assert.Contains("label  1020307G - 50% (82,840)", Run.Shown(output, 0));
		Assert.Contains("label  510153G GET!! (82,890)", Run.Shown(output, 0));
		// Gold is read at (550,28) and the four jewel counters along y 119, all of which must now
		// be 0.
		Assert.Equal(new[] { "510,153G", "0", "0", "0", "0" }, new[] { 550, 148, 310, 467, 620 }.Select((x, i) => Battle.At(Run.Shown(output, 1), x, i == 0 ? 28 : 119)));
		Assert.Equal("510153", Battle.Pref(run, "PlayerDataGOLD"));
		Assert.Equal("0", Battle.Pref(run, "PlayerDataJewel4"));
	}

	// 決まり: 発動中のスキルをもう一度タップしても時間は戻らない、お金がなければ武器は買えない、
	// LV100ではレベルアップしない、パーティーにいるNPCをもう一度タップしても何も起きない
	[Fact]
	public void MenuRulesInBattle()
	{
		using var run = new Run();
		// With 0 gold: the power-up skill is tapped twice, then a weapon buy is attempted.
		string poor = run.Play(Battle.Lines(Battle.Enter, "tap 205 690", "wait 120", "show", "tap 205 690", "wait 60", "show",
			"tap 400 1088", "wait 30", "tap 205 690", "wait 60", "tap 485 918", "wait 200", "show"));
		Assert.Equal("28", Battle.At(Run.Shown(poor, 0), 205, 690));	// パワーアップ 30秒
		// A second tap must not restart the count, which would show 28 again.
		Assert.Equal("26", Battle.At(Run.Shown(poor, 1), 205, 690));	// 数え続ける(やり直しなら28)
		Assert.Contains("sprite item_lock (205,690)", Run.Shown(poor, 2));
		Assert.DoesNotContain("label ミスリル棒 (320,752)", Run.Shown(poor, 2));
		Assert.Equal("0G", Battle.At(Run.Shown(poor, 2), 550, 28));
		// The level is set to the cap of 100 with ample gold, so only the cap can stop the
		// level-up.
		run.Saved("PlayerDataLV", "100");
		run.Saved("PlayerDataGOLD", "10000000000");
		string rich = run.Play(Battle.Lines(Battle.Enter, "tap 90 690", "wait 60", "show",
			"tap 240 1088", "wait 30", "tap 90 690", "wait 60", "tap 90 690", "wait 60"));
		Assert.Equal(new[] { "100", "10,000,000,000G" }, new[] { Battle.At(Run.Shown(rich), 148, 79), Battle.At(Run.Shown(rich), 550, 28) });
		// The first NPC tap adds it to the party and the repeated tap must leave the saved count
		// at 1.
		Assert.Equal("0,1,0,0", Battle.Pref(run, "PlayerDataCharNum"));
	}
}
