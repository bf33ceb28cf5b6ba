// Stand-in for the Unity engine: the built-in components and assets that the scripts use.
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
	}

	public class RectTransform : Component
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite { get; set; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; }
	}

	// Plays its clip from Play until the clip's length has passed.
	public class AudioSource : Behaviour
	{
		float endsAt = -1;

		public float volume { get; set; } = 1;

		public AudioClip clip { get; set; }

		public bool isPlaying => Engine.time < endsAt;

		public void Play()
		{
			if (clip != null) endsAt = Engine.time + clip.length;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
