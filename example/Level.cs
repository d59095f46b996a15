// The level that the game's scene would hold (shared/design.md), built as the host would load it.
using UnityEngine;

public static class Level
{
	public static void Build()
	{
		// Parent of all fifteen tiles; RotationTests expects tiles back under this name once a
		// turn ends.
		Transform decor = new GameObject("sadistic_decor 10").transform;
		// Tiles lie flat: their own z points up.
		Quaternion flat = Quaternion.AngleAxis(-90, Vector3.right);
		// The middle row lies at x 0, one tile every 6 units of z: sol_depart at 0, the fire trap
		// at 6, spikes at 12, laser at 18 and sol_sorti at 24.
		string[] middle = { "sol_depart", "sol_piege_feux_1", "sol_piege_pic_1", "sol_piege_lazer_1", "sol_sorti" };
		for (int i = 0; i < middle.Length; i++)
			Place(middle[i], decor, new Vector3(0, 0, 6 * i), flat);
		for (int i = 0; i < 10; i++)
			Place("sol_" + (i + 1), decor, new Vector3(i < 5 ? -6 : 6, 0, 6 * (i % 5)), flat);
		// Find needs the tiles placed above; a zero local pose puts the spikes and laser at their
		// tile's origin with its flat rotation.
		Place("pics", GameObject.Find("sol_piege_pic_1").transform, Vector3.zero, Quaternion.identity);
		Place("lazer_1", GameObject.Find("sol_piege_lazer_1").transform, Vector3.zero, Quaternion.identity);

		GameObject fire = Place("FireTemplate", null, new Vector3(0, -10, 0), Quaternion.identity);
		fire.tag = "FireTemplate";
		fire.AddComponent(typeof(ParticleEmitter));

		// The camera sits 1.7 above the body, the height that stand restores; crouch lowers it to
		// 0.9.
		GameObject player = Place("First Person Controller", null, new Vector3(0, 1, 0), Quaternion.identity);
		player.AddComponent(typeof(CharacterController));
		player.AddComponent(typeof(CharacterMotor));
		player.AddComponent(typeof(MouseLook));
		Place("Main Camera", player.transform, new Vector3(0, 1.7f, 0), Quaternion.identity).tag = "MainCamera";

		GameObject gameplay = new GameObject("Gameplay");
		// Everything is added before the first Engine.Frame, so Awake and Start see the whole
		// level.
		GameManager manager = (GameManager)gameplay.AddComponent(typeof(GameManager));
		manager.mStartScreen = Named<Texture>("start screen");
		manager.mWinScreen = Named<Texture>("win screen");
		manager.mDeathScreen = Named<Texture>("death screen");
		InitGame init = (InitGame)gameplay.AddComponent(typeof(InitGame));
		init.gazSound = Named<AudioClip>("gaz");
		init.fireSound = Named<AudioClip>("fire");
		init.picsSound = Named<AudioClip>("pics");
		init.laserIdleSound = Named<AudioClip>("laser idle");
		init.laserSound = Named<AudioClip>("laser");
		BlockRotation rotation = (BlockRotation)gameplay.AddComponent(typeof(BlockRotation));
		rotation.rotateSound1 = Named<AudioClip>("rotate 1");
		rotation.rotateSound2 = Named<AudioClip>("rotate 2");
		gameplay.AddComponent(typeof(AudioSource));
		gameplay.AddComponent(typeof(mousehide));
		gameplay.AddComponent(typeof(MessengerHelper));
	}

	static GameObject Place(string name, Transform parent, Vector3 position, Quaternion rotation)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the local pose because the parent setter keeps the world pose;
		// setting it last would turn these values into world coordinates.
		go.transform.parent = parent;
		go.transform.localPosition = position;
		go.transform.localRotation = rotation;
		return go;
	}

	// Blank art: a texture or clip that only has its name.
	static T Named<T>(string name) where T : Object, new() => new T { name = name };
}
