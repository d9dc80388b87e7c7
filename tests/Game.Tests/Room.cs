// 女神の部屋に入るまでのコマンド
public static class Room
{
	public static readonly string[] Enter = { "wait 200", "tap 407 732", "wait 150" };
}
