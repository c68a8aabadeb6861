// Stand-in for Unity's engine: rendering, sound, animation, saved preferences, levels and the
// coroutine types, written from what the game's scripts call. It is not Unity's code. Nothing is
// drawn and no sound plays: a sound or an animation writes one line to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Missing art: a blank placeholder that only has a name.</summary>
	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;

		public Texture mainTexture { get; set; }
	}

	public class Font : Object
	{
		public Material material { get; set; } = new Material();
	}

	public class Renderer : Component
	{
		Material own;

		public bool enabled { get; set; } = true;

		public Material material
		{
			get => own ??= new Material();
			set => own = value;
		}

		internal override Component CopyFor(GameObject owner)
		{
			Renderer copy = (Renderer)base.CopyFor(owner);
			copy.own = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public void Play() => PlayOneShot(clip);

		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"sound: {gameObject.name} plays {clip?.name}");
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip { get; set; }

		public void Play() => Play(clip?.name);

		public void Play(string animation) => Console.WriteLine($"animation: {gameObject.name} plays {animation}");
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetFloat(string key, float value) => values[key] = value;

		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteKey(string key) => values.Remove(key);
	}

	public static class Application
	{
		/// <summary>The last level loaded; scenes are not written, so loading one only empties the scene.</summary>
		public static string loadedLevelName { get; internal set; }

		/// <summary>At the end of the frame, removes every object not kept by DontDestroyOnLoad.</summary>
		public static void LoadLevel(string name) => Host.levelToLoad = name;
	}

	public static class Debug
	{
		/// <summary>There is no scene view here, so this draws nothing.</summary>
		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class Coroutine
	{
		internal Coroutine()
		{
		}
	}
}
