// Stand-in for Unity's colliders, audio and particle components. The speaker prints each clip
// that plays.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public class MeshCollider : Collider
	{
	}

	// The moving body of the player: trigger boxes that hold its position send it messages.
	public class CharacterController : Collider
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioClip : Object
	{
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float maxDistance = 500;
		public AudioRolloffMode rolloffMode;
		public float volume = 1;

		public void Play() => PlayOneShot(clip);

		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Console.WriteLine("sound: " + clip.name);
	}
}
