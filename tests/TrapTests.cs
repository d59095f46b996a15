/*
 * Walks the player over the trap tiles with typed commands and checks the screens, sounds and trap
 * state that result, including fire timing traced frame by frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrapTests : LevelTest
{
	const string Player = "First Person Controller";

	[Fact]
	public void RouteReachesTheExitAndStops()
	{
		// Starting at (0, 1, 0) facing +z: turn 90 faces +x, walk 1 reaches x 6, turn -90 faces
		// +z, walk 4 reaches z 24, turn -90 faces -x, and walk 1 ends on sol_sorti at (0, 1, 24).
		Play("enter", "turn 90", "walk 1", "turn -90", "walk 4", "turn -90", "walk 1");
		Assert.Equal("win screen", Drawn());
		string at = At(Player);
		Play("walk 1");
		Assert.Equal(at, At(Player));
	}

	[Fact]
	public void FireBurnsFrom0_9To2_9SecondsThoseWhoStay()
	{
		Play("enter");
		BlocFire fire = (BlocFire)GameObject.Find("sol_piege_feux_1").GetComponent(typeof(BlocFire));
		ParticleEmitter[] flames = fire.GetComponentsInChildren<ParticleEmitter>();
		Vector3 inside = new Vector3(0, 1, 6), outside = new Vector3(0, 1, 0);
		Get(Player).position = inside;
		// 0.28 s is 14 frames after entering and 0.32 s is 16; the fire sound comes only in
		// between.
		Play("wait 0.28");
		Assert.Equal(0, Count("sound: fire"));
		Play("wait 0.04");
		Assert.Equal(1, Count("sound: fire"));
		Assert.All(flames, f => Assert.True(f.emit));
		// Leaving and entering again starts nothing new; away at 0.9 s, the player lives.
		Get(Player).position = outside;
		Play("wait 0.1");
		Get(Player).position = inside;
		Play("wait 0.1");
		Get(Player).position = outside;
		Play("wait 0.36");
		// 0.28 + 0.04 + 0.1 + 0.1 + 0.36 = 0.88 s after the first entry, it is not burning yet;
		// 0.04 s later, at 0.92, it is.
		Assert.False(fire.bFireBurn);
		Play("wait 0.04");
		Assert.True(fire.bFireBurn);
		Assert.Equal("", Drawn());
		Get(Player).position = inside;
		Play("wait 0.1");
		Assert.Equal("death screen", Drawn());
		// 0.92 + 0.1 + 1.9 = 2.92 s puts the run past its end at 2.9.
		Play("wait 1.9");
		Assert.False(fire.bFireBurn);
		Assert.All(flames, f => Assert.False(f.emit));
		Assert.Equal(1, Count("sound: fire"));
		// A new run.
		Get(Player).position = outside;
		Play("wait 0.02");
		Get(Player).position = inside;
		Play("wait 0.32");
		Assert.Equal(2, Count("sound: fire"));
	}

	[Fact]
	public void SpikesKillRiseOnceAndEnterRestartsWhereThePlayerStands()
	{
		Play("enter", "turn 90", "walk 1", "turn -90", "walk 2", "turn -90", "walk 1");
		Assert.Equal("death screen", Drawn());
		Assert.Equal("(0.0, 4.0, 12.0)", At("pics"));
		string at = At(Player);
		Play("enter");
		Assert.Equal("", Drawn());
		Assert.Equal(at, At(Player));
		// From the restart the player walks off to x -6, turns back and walks onto the spikes tile
		// again.
		Play("walk 1", "turn 180", "walk 1");
		Assert.Equal("death screen", Drawn());
		Assert.Equal("(0.0, 4.0, 12.0)", At("pics"));
		Assert.Equal(1, Count("sound: pics"));
	}

	[Theory]
	[InlineData("stand", "death screen", 1)]
	[InlineData("crouch", "", 0)]
	public void LaserKillsUnlessCrouched(string pose, string screen, int shots)
	{
		Play("enter", "turn 90", "walk 1", "turn -90", "walk 3", "turn -90", pose, "walk 1");
		Assert.Equal(screen, Drawn());
		Assert.Equal(shots, Count("sound: laser"));
	}
}
