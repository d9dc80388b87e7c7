/*
 * Checks that taps on the start text during the intro are ignored and that a tap after the intro
 * enters the goddess room.
 */
using Xunit;

public class TitleTests
{
	// タイトル画面、イントロ後のタップで女神の部屋へ(イントロ中のタップは無視)
	[Fact]
	public void TapOnTheStartTextAfterTheIntroEntersTheRoom()
	{
		using var run = new Run();
		string output = run.Play("wait 5", "show", "tap 407 732", "wait 150", "show", "wait 150", "tap 407 732", "wait 150", "show");
		Assert.Contains("sprite title_0001 (320,568)", Run.Shown(output, 0));
		Assert.Contains("sprite title_p_0002 (407,732)", Run.Shown(output, 0));
		Assert.DoesNotContain("label 女神の部屋 (14,28)", Run.Shown(output, 1));
		Assert.Contains("label 女神の部屋 (14,28)", Run.Shown(output, 2));
	}
}
