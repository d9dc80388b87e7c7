/*
 * Runs the game headless. It creates a GameObject carrying Main and runs one frame, so Main.Start
 * and a first Update happen. Each standard-input line then becomes pointer frames for Main.Update
 * to read. Frame turns design coordinates into y-up screen pixels, which Main.Update maps back, so
 * touches land where given.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Unityの役をする例: Mainを持つGameObjectを作り、スタンドインのフレームを回し、
// 標準入力の行を指にする。座標はゲームのデザイン座標(640x1136, y下向き)。
//   tap X Y / drag X1 Y1 X2 Y2 / wait N(フレーム) / show(見えるスプライトとラベル)
public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line, Console.Out);
	}

	public static void Start()
	{
		new GameObject("Main", typeof(global::Main));
		Engine.Frame();
	}

	public static void Command(string line, TextWriter output)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Any argument that is not a number makes float.Parse throw, whatever the command.
		float[] n = w.Skip(1).Select(float.Parse).ToArray();
		switch (w.Length == 0 ? "" : w[0])
		{
			case "tap":
				Frame(n[0], n[1], true);
				Frame(n[0], n[1], false);
				break;
			case "drag":
				// Eleven pressed frames step in tenths, e.g. drag 0 0 100 200 is at (50,100) when
				// i is 5; the release frame then ends the touch.
				for (int i = 0; i <= 10; i++) Frame(n[0] + (n[2] - n[0]) * i / 10, n[1] + (n[3] - n[1]) * i / 10, true);
				Frame(n[2], n[3], false);
				break;
			case "wait":
				for (int i = 0; i < n[0]; i++) Engine.Frame();
				break;
			case "show":
				foreach (var node in SKSpriteKit.AnyObject.Where(o => !o.hidden))
				{
					if (node is SKSpriteKit.SKLabelNode label) output.WriteLine($"label {label.text} ({node.position.x},{node.position.y})");
					else if ((node.ImgName != "" ? node.ImgName : node.texture?.image?.texture2D?.name ?? node.texture?.image?.sprite?.texture?.name) is string name)
						output.WriteLine($"sprite {name} ({node.position.x},{node.position.y})");
				}
				output.WriteLine("end");
				break;
		}
		output.Flush();
	}

	static void Frame(float x, float y, bool pressed)
	{
		// Inverse of Main.Update's mapping: the y flip and the ratios cancel there, so Cmn.mouse_x
		// and Cmn.mouse_y come back as x and y.
		Input.SetPointer(x * Cmn.screen_ratio_w2, (Cmn.screen_h - y) * Cmn.screen_ratio_h2, pressed);
		Engine.Frame();
	}
}
