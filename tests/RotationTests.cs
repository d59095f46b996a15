/*
 * Plays the rotation buttons through typed commands and checks where tiles end up, which object
 * holds them during and after a turn, and how many rotate sounds play.
 */
using Xunit;

public class RotationTests : LevelTest
{
	static string Parent(string tile) => Get(tile).parent.gameObject.name;

	[Fact]
	public void Fire1TurnsTheSidesAQuarterTurnAndFire2TurnsThemBack()
	{
		// 1.76 s is 88 frames. sol_1, which started at (-6, 0, 0), is still held by
		// GroupBlockRotation and one frame short of (-6, 12, 12).
		Play("fire1", "wait 1.76");
		Assert.Equal("GroupBlockRotation", Parent("sol_1"));
		Assert.Equal("(-6.0, 12.0, 11.8)", At("sol_1"));
		Play("wait 0.02");
		Assert.Equal("(-6.0, 12.0, 12.0)", At("sol_1"));
		// One frame later still, the tile is back under the decor, and look prints its line once.
		Play("wait 0.02", "look");
		Assert.Equal("sadistic_decor 10", Parent("sol_1"));
		Assert.Equal(1, Count("sol_1 (-6.0, 12.0, 12.0)"));
		Assert.Equal("(6.0, 12.0, 12.0)", At("sol_6"));
		Assert.Equal("(0.0, 0.0, 12.0)", At("sol_piege_pic_1"));
		Play("fire2", "wait 2");
		Assert.Equal("(-6.0, 0.0, 0.0)", At("sol_1"));
		Assert.Equal("(6.0, 0.0, 24.0)", At("sol_10"));
		Assert.Equal(1, Count("sound: rotate 1"));
		Assert.Equal(1, Count("sound: rotate 2"));
	}

	[Fact]
	public void FacingXTurnsTheRowsAheadAndBehindAboutMinusZ()
	{
		Play("enter", "turn 90", "fire1", "wait 2");
		Assert.Equal("(-6.0, 0.0, 0.0)", At("sol_1"));
		Assert.Equal("(0.0, 6.0, 6.0)", At("sol_2"));
		Assert.Equal("(0.0, -6.0, 24.0)", At("sol_10"));
	}

	[Fact]
	public void ATurnOnTheFrameAfterAnotherTurnsOnlyItsOwnBlocks()
	{
		Play("enter", "turn 90", "fire1", "turn -90", "wait 1.76", "fire1", "wait 2");
		Assert.Equal("(0.0, 0.0, 6.0)", At("sol_piege_feux_1"));
		Assert.Equal("(0.0, 6.0, 6.0)", At("sol_2"));
	}

	[Fact]
	public void ButtonsDuringATurnAreIgnored()
	{
		// Pressing fire2 right after fire1 starts no second turn, so only one sound plays in all.
		Play("fire1", "fire2", "wait 2");
		Assert.Equal(1, Count("sound: rotate 1") + Count("sound: rotate 2"));
		Assert.Equal("(-6.0, 12.0, 12.0)", At("sol_1"));
	}
}
