/*
 * Runs Host.dll as a separate dotnet process for each Play. Commands go to its standard input and
 * snapshots come back on standard output, separated by "end" lines. A temporary prefs file, passed
 * in MEGADAN_PREFS, persists between plays of the same Run. Dispose deletes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 例のホスト(examples/Host)を別プロセスで動かし、READMEの起動と同じ道でゲームを操作する
public class Run : IDisposable
{
	/// <summary>
	/// Created empty, so the first Play starts from default data.
	/// </summary>
	public readonly string Prefs = Path.GetTempFileName();

	public string Play(params string[] lines)
	{
		var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
		{
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
		};
		info.Environment["MEGADAN_PREFS"] = Prefs;
		using var p = Process.Start(info);
		// Closing stdin after all commands lets the host finish once it reaches the last line.
		p.StandardInput.Write(string.Join("\n", lines) + "\n");
		p.StandardInput.Close();
		// stderr is read asynchronously while stdout is read to the end, so neither pipe can fill
		// and block the other.
		var err = p.StandardError.ReadToEndAsync();
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		// Fails on a non-zero exit code or on any exception text in stderr, and shows stderr as
		// the message.
		Assert.True(p.ExitCode == 0 && !err.Result.Contains("Exception"), err.Result);
		return output;
	}

	// showの一回分(n番目)
	public static string[] Shown(string output, int n = 0) =>
		output.Split("end\n")[n].Split('\n', StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith("sprite") || l.StartsWith("label")).ToArray();

	// 前回の保存データの一つの値を書き換える(プレイヤーの保存データとして)
	public void Saved(string key, string value) =>
		File.WriteAllLines(Prefs, File.ReadAllLines(Prefs).Select(l => l.Split('\t')[1] == key ? l.Substring(0, l.LastIndexOf('\t') + 1) + value : l));

	public void Dispose() => File.Delete(Prefs);
}
