// Stand-in for Unity's engine: time, the screen, the camera and the device's input, written from
// what the game's scripts call. It is not Unity's code. The host sets the screen and feeds input.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static float frameDelta;
		internal static bool inFixedStep;

		/// <summary>The frame's length in game time; the fixed step inside FixedUpdate.</summary>
		public static float deltaTime => inFixedStep ? Host.FixedStep : frameDelta;

		/// <summary>Game time since the scene started, scaled by timeScale.</summary>
		public static float time { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1080;

		public static int height { get; set; } = 1920;
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		static Touch[] held = new Touch[0];
		static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();

		public static Touch[] touches => (Touch[])held.Clone();

		public static int touchCount => held.Length;

		public static Vector3 mousePosition { get; set; }

		/// <summary>True only in the frame after the host pressed the button.</summary>
		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

		/// <summary>Host: the screen points held from now on; none lifts every finger.</summary>
		public static void SetTouches(params Vector2[] positions)
		{
			held = new Touch[positions.Length];
			for (int i = 0; i < positions.Length; i++)
				held[i].position = positions[i];
		}

		/// <summary>Host: presses a button (such as "Fire1") for the next frame.</summary>
		public static void PressButton(string buttonName) => pressed.Add(buttonName);

		internal static void BeginFrame()
		{
			down.UnionWith(pressed);
			pressed.Clear();
		}

		internal static void EndFrame() => down.Clear();

		internal static void Reset()
		{
			held = new Touch[0];
			pressed.Clear();
			down.Clear();
			mousePosition = new Vector3();
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>Half the view's height in world units.</summary>
		public float orthographicSize { get; set; } = 5;

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled)
						return c;
				return null;
			}
		}

		/// <summary>Maps a pixel onto the orthographic view centred on the camera; the ray runs along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 centre = transform.position;
			Vector3 origin = new Vector3(
				centre.x + (position.x / Screen.width - 0.5f) * 2 * halfWidth,
				centre.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize,
				centre.z);
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}
}
