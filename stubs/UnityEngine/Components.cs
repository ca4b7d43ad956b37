// Stand-in for the Unity engine's built-in components that only hold state here: colliders,
// Renderer with its material, ParticleSystem and AudioSource. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Component
	{
	}

	public class BoxCollider : Component
	{
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name)
		{
			return offsets.TryGetValue(name, out Vector2 offset) ? offset : new Vector2(0, 0);
		}

		public void SetTextureOffset(string name, Vector2 value)
		{
			offsets[name] = value;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	/// <summary>
	/// A burst plays for one second of game time.
	/// </summary>
	public class ParticleSystem : Component
	{
		float end;

		public bool isPlaying { get { return Time.time < end; } }

		public void Play()
		{
			end = Time.time + 1;
		}
	}

	/// <summary>
	/// There is no clip: a sound plays until it is stopped; time is how long it has played.
	/// </summary>
	public class AudioSource : Component
	{
		float start;

		public bool isPlaying { get; private set; }
		public float time { get { return Time.time - start; } }

		public void Play()
		{
			start = Time.time;
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
