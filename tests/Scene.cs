using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene on the engine stand-in, with the scripts' shared counts at their start.</summary>
public abstract class Scene
{
	readonly StringWriter printed = new StringWriter(), errors = new StringWriter();

	protected Scene()
	{
		Host.Reset();
		Console.SetOut(printed);
		Console.SetError(errors);
		Player.puntos = 0;
		Muerte.Vidas = 0;
		MostrarEstrellas.Estrellitas = 0;
		PlayerAnimator.Activo = PlayerAnimatorMenu.Activo = false;
		DisparoEnemigo.speed = 20;
		DisparoEnemigo.spawnRate = 2;
		Copies.made.Clear();
	}

	/// <summary>What the stand-in printed: the sounds and animations played.</summary>
	protected string Printed => printed.ToString();

	/// <summary>The exceptions that scripts threw, which the stand-in reports and goes past.</summary>
	protected string Errors => errors.ToString();

	protected int Times(string line) => Printed.Split('\n').Count(l => l.Trim() == line);

	protected static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, bool trigger = false) => Example.Make(name, tag, x, y, trigger);

	protected static T Wire<T>(T script) where T : Component => Example.Wire(script);

	/// <summary>A new object holding the script, wired as the inspector would, with the fields given by name.</summary>
	protected static Component Script(GameObject g, Type type, params object[] fields)
	{
		Component script = Wire(g.AddComponent(type));
		for (int i = 0; i < fields.Length; i += 2)
			type.GetField((string)fields[i]).SetValue(script, fields[i + 1]);
		return script;
	}

	protected static T Script<T>(GameObject g, params object[] fields) where T : Component => (T)Script(g, typeof(T), fields);

	protected static object Field(Component script, string name) => script.GetType().GetField(name).GetValue(script);

	protected static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	/// <summary>A body with the tag touches the target's left side for one fixed step, then is taken away.</summary>
	protected static GameObject Touch(GameObject target, string tag, bool trigger = false, int layer = 0)
	{
		Vector3 at = target.transform.position;
		GameObject other = Make(tag, tag, at.x - Math.Abs(target.transform.localScale.x) / 2 - 0.4f, at.y, trigger);
		other.layer = layer;
		other.AddComponent<Rigidbody>().isKinematic = true;
		Host.Frame(0.02f);
		other.SetActive(false);
		return other;
	}

	/// <summary>A body with the tag that stays inside the zone until it leaves.</summary>
	protected static GameObject Visit(GameObject zone, string tag)
	{
		GameObject visitor = Make(tag, tag, zone.transform.position.x, zone.transform.position.y);
		visitor.AddComponent<Rigidbody>().useGravity = false;
		Host.Frame(0.02f);
		return visitor;
	}

	protected static void Leave(GameObject visitor)
	{
		visitor.transform.position = new Vector3(100, 100, 0);
		Host.Frame(0.02f);
	}

	protected static string Texture(GameObject g) => g.renderer.material.mainTexture?.name;

	/// <summary>The textures shown frame by frame for the given seconds, repeats left out.</summary>
	protected static List<string> Shown(GameObject g, float seconds)
	{
		List<string> seen = new List<string>();
		for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
		{
			Host.Frame();
			if (seen.LastOrDefault() != Texture(g))
				seen.Add(Texture(g));
		}
		return seen;
	}

	protected static void MainCamera()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
	}

	/// <summary>A Fire1 click on the screen pixel over the world point (the camera at 0, 0).</summary>
	protected static void Click(float x, float y)
	{
		float halfWidth = 5f * Screen.width / Screen.height;
		Input.mousePosition = new Vector3((x / (2 * halfWidth) + 0.5f) * Screen.width, (y / 10 + 0.5f) * Screen.height, 0);
		Input.PressButton("Fire1");
		Host.Frame();
	}
}

/// <summary>Put on a prefab, it lists the prefab's copies as Instantiate makes them.</summary>
public class Copies : MonoBehaviour
{
	public static readonly List<GameObject> made = new List<GameObject>();

	void Awake()
	{
		if (gameObject.name.EndsWith("(Clone)"))
			made.Add(gameObject);
	}
}
