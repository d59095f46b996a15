/*
 * Checks the level right after its first frame. The start screen must hold the player until enter,
 * and the tiles must carry the trigger boxes, trap behaviours, looping sounds and flames expected
 * here. Each test starts from the fresh level that LevelTest builds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : LevelTest
{
	/// <summary>
	/// Looks a component up on the player by class name and reads whether it is enabled.
	/// </summary>
	static bool On(string component) => ((MonoBehaviour)GameObject.Find("First Person Controller").GetComponent(component)).enabled;

	[Fact]
	public void StartScreenHoldsThePlayerUntilEnter()
	{
		Assert.Equal("start screen", Drawn());
		Assert.False(On("MouseLook") || On("CharacterMotor"));
		Play("walk 1");
		// Before enter, walk 1 moves nothing, so the player stays at its start.
		Assert.Equal("(0.0, 1.0, 0.0)", At("First Person Controller"));
		Play("enter", "walk 1");
		Assert.Equal("", Drawn());
		Assert.True(On("MouseLook") && On("CharacterMotor"));
		// After enter, walk 1 moves 6 units along z: 50 frames at 6 units a second.
		Assert.Equal("(0.0, 1.0, 6.0)", At("First Person Controller"));
		Assert.False(UnityEngine.Screen.showCursor);
	}

	static void Trigger(GameObject tile, string size)
	{
		BoxCollider box = (BoxCollider)tile.GetComponent(typeof(BoxCollider));
		Assert.True(box.isTrigger);
		Assert.Equal(size, box.size.ToString());
		Assert.Equal("(0.0, 0.0, 1.0)", box.center.ToString());
	}

	static void Sound(GameObject tile, string clip)
	{
		AudioSource source = (AudioSource)tile.GetComponent(typeof(AudioSource));
		Assert.Equal((clip, true, 12f, AudioRolloffMode.Linear), (source.clip.name, source.loop, source.maxDistance, source.rolloffMode));
	}

	[Fact]
	public void InitGameSetsUpTilesAndTraps()
	{
		Assert.All(GameObject.scene.Where(go => go.name.StartsWith("sol_")), tile => Assert.NotNull(tile.GetComponent(typeof(MeshCollider))));
		Assert.Null(GameObject.Find("sol_depart").GetComponent(typeof(BoxCollider)));

		GameObject fire = GameObject.Find("sol_piege_feux_1");
		Trigger(fire, "(4.0, 4.0, 2.0)");
		Assert.NotNull(fire.GetComponent(typeof(BlocFire)));
		Sound(fire, "gaz");
		Assert.Equal(8, fire.transform.childCount);
		// The fire tile lies at x 0, so this counts four of its eight children on the negative-x
		// side.
		Assert.Equal(4, fire.GetComponentsInChildren(typeof(ParticleEmitter)).Count(e => ((Component)e).transform.position.x < 0));

		GameObject pics = GameObject.Find("sol_piege_pic_1");
		Trigger(pics, "(2.0, 2.0, 2.0)");
		Assert.NotNull(pics.GetComponent(typeof(BlocPics)));

		GameObject laser = GameObject.Find("sol_piege_lazer_1");
		Trigger(laser, "(3.0, 3.0, 2.0)");
		Assert.NotNull(laser.GetComponent(typeof(BlocLaser)));
		Sound(laser, "laser idle");
		// The laser tile is at z 18, so the laser sits 0.8 above it.
		Assert.Equal("(0.0, 0.8, 18.0)", At("lazer_1"));

		Trigger(GameObject.Find("sol_sorti"), "(2.0, 2.0, 2.0)");
		Assert.NotNull(GameObject.Find("First Person Controller").GetComponent("CharacterControl"));
	}
}
