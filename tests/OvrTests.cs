/*
 * Checks the OVRUtils helpers against the stubbed GL, render textures and transforms, and checks
 * that turning MessengerHelper off empties OVRMessenger's event table.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OvrTests : LevelTest
{
	/// <summary>
	/// The v coordinates of four recorded vertices starting at index from, as in "1 1 0 0".
	/// </summary>
	static string V(int from) => string.Join(" ", GL.texCoords.Skip(from).Take(4).Select(t => t.y));

	[Fact]
	public void BlitDrawsAQuadAPassAndFlipMirrorsV()
	{
		// GL keeps its lists in static fields that Engine.Quit does not clear, so they are emptied
		// here for the indices below.
		GL.vertices.Clear();
		GL.texCoords.Clear();
		RenderTexture source = new RenderTexture(), dest = new RenderTexture();
		new OVRUtils().Blit(source, dest, new Material { passCount = 2 }, true);
		Assert.Same(dest, RenderTexture.active);
		Assert.Same(source, RenderTexture.globals["_MainTex"]);
		// Two passes give two quads of four vertices each.
		Assert.Equal(8, GL.vertices.Count);
		Assert.Equal("(0.0, 0.0, 0.1) (1.0, 0.0, 0.1) (1.0, 1.0, 0.1) (0.0, 1.0, 0.1)", string.Join(" ", GL.vertices.Take(4)));
		Assert.Equal("1 1 0 0", V(4));
		new OVRUtils().DrawQuad(false);
		// DrawQuad(false) adds a third quad, starting at vertex 8, with v unflipped.
		Assert.Equal("0 0 1 1", V(8));
	}

	[Fact]
	public void SetLocalTransformCopiesWorldPoseAndLocalScale()
	{
		GameObject go = new GameObject("go");
		go.transform.localPosition = new Vector3(1, 2, 3);
		go.transform.localScale = new Vector3(2, 2, 2);
		go.transform.Rotate(Vector3.up, 90);
		OVRUtils.SetLocalTransformIdentity(ref go);
		Assert.Equal((Vector3.zero.ToString(), Vector3.one.ToString(), Vector3.forward.ToString()),
			(go.transform.localPosition.ToString(), go.transform.localScale.ToString(), go.transform.forward.ToString()));

		Transform xfrm = Get("Main Camera");
		xfrm.localScale = new Vector3(3, 3, 3);
		Play("enter", "turn 90");
		OVRUtils.SetLocalTransform(ref go, ref xfrm);
		// The camera is 1.7 above a player at y 1, so 2.7 in world terms; after turn 90 it faces
		// +x.
		Assert.Equal(("(0.0, 2.7, 0.0)", "(3.0, 3.0, 3.0)", "(1.0, 0.0, 0.0)"),
			(go.transform.localPosition.ToString(), go.transform.localScale.ToString(), go.transform.forward.ToString()));
	}

	[Fact]
	public void MessengerHelperTurnedOffEmptiesTheEventTable()
	{
		OVRMessenger.eventTable["event"] = (OVRCallback)(() => { });
		((MessengerHelper)GameObject.Find("Gameplay").GetComponent(typeof(MessengerHelper))).enabled = false;
		Assert.Empty(OVRMessenger.eventTable);
	}
}
