/*
 * Drives the engine layer in-process, without the host. Each SKActionTree or SKTimerTree call
 * advances actions or timers by one tick, and the asserts imply 30 ticks per half second. Nodes
 * are added to AnyObject so that the ticks reach them, and are removed afterwards. The touch test
 * sets Cmn.mouse_x and Cmn.mouse_y directly before each hit check.
 */
using Xunit;
using static SKSpriteKit;

// CellTouch.cs の SpriteKit層の規則
public class EngineTests
{
	[Fact]
	public void SequenceMovesANodeOverItsFramesThenCallsItsEndFunction()
	{
		var node = new SKNode();
		AnyObject.Add(node);
		int ended = 0;
		// Two half-second moves in a row. After 15 ticks the node is halfway through the first (x
		// 30, y 0), after 62 ticks both moves are done, and the end function has run once. A
		// further tick must not call it again.
		node.runAction(SKAction.sequence(SKAction.moveTo(new CGPoint(60, 0), 0.5f), SKAction.moveTo(new CGPoint(60, 120), 0.5f)), () => ended++);
		for (int i = 0; i < 15; i++) SKActionTree();
		Assert.Equal(30, node.position.x, 1);
		Assert.Equal(0, node.position.y, 1);
		for (int i = 0; i < 47; i++) SKActionTree();
		Assert.Equal(60, node.position.x, 1);
		Assert.Equal(120, node.position.y, 1);
		Assert.Equal(1, ended);
		SKActionTree();
		Assert.Equal(1, ended);
		AnyObject.Remove(node);
	}

	[Fact]
	public void RotateByEndsAtTheStartAnglePlusTheTurn()
	{
		var node = new SKNode { zRotation = 1 };
		AnyObject.Add(node);
		node.runAction(SKAction.rotateByAngle(-2 * M_PI, 0.5f));
		// 31 ticks cover the half second, so the turn ends at the start angle 1 plus -2π.
		for (int i = 0; i < 31; i++) SKActionTree();
		Assert.Equal(1 - 2 * M_PI, node.zRotation, 3);
		AnyObject.Remove(node);
	}

	[Fact]
	public void TimerFiresOncePerIntervalUntilInvalidated()
	{
		int fired = 0;
		var timer = NSTimer.scheduledTimerWithTimeInterval(0.5f, null, () => fired++, null, true);
		// The repeating half-second timer fires at ticks 30 and 60: none after 29 ticks, two after
		// 62. It is silent after invalidate.
		for (int i = 0; i < 29; i++) SKTimerTree();
		Assert.Equal(0, fired);
		for (int i = 0; i < 33; i++) SKTimerTree();
		Assert.Equal(2, fired);
		timer.invalidate();
		for (int i = 0; i < 60; i++) SKTimerTree();
		Assert.Equal(2, fired);
	}

	[Fact]
	public void TouchHitsInsideAVisibleNodeOnly()
	{
		// A 40 by 20 node at (100,200): x 115 is inside its width around 100, x 125 is outside,
		// and a hidden node is never hit.
		var node = new SKNode { position = new CGPoint(100, 200), size = new CGSize(40, 20) };
		Cmn.mouse_x = 115; Cmn.mouse_y = 205;
		Assert.Equal(1, SpriteKit_Touch_Check(node));
		Cmn.mouse_x = 125;
		Assert.Equal(0, SpriteKit_Touch_Check(node));
		Cmn.mouse_x = 115;
		node.hidden = true;
		Assert.Equal(0, SpriteKit_Touch_Check(node));
	}
}
