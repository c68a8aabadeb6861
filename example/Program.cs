// Plays one level the way Unity would: builds the level's scene in code, as its scene file would
// hold it, and runs it on the engine stand-in with a player's touches. It does no script's work.
using System.Reflection;
using UnityEngine;

public static class Example
{
	public static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, bool trigger = false)
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		g.AddComponent<BoxCollider>().isTrigger = trigger;
		return g;
	}

	/// <summary>Gives every empty art, sound and object field a blank placeholder named after it, as the inspector would.</summary>
	public static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.GetValue(script) == null && typeof(Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType))
			{
				Object art = f.FieldType == typeof(GameObject) ? new GameObject(f.Name) : (Object)System.Activator.CreateInstance(f.FieldType);
				art.name = f.Name;
				f.SetValue(script, art);
			}
		return script;
	}

	static void Main()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 1, -10);
		camera.AddComponent<Camera>();
		Make("Suelo", "terrain", 17, -1).transform.localScale = new Vector3(50, 1, 1);
		GameObject candy = Make("Caramelo", "Caramelo", 5, 0, true);
		Make("Pinchos", "Muerte", 12, 0, true).layer = 9;
		new GameObject("Vidas").AddComponent<Muerte>().vidas = 3;

		GameObject hero = Make("Player", "Player");
		hero.layer = 8;
		hero.AddComponent<Rigidbody>();
		Renderer look = hero.AddComponent<Renderer>();
		hero.AddComponent<AudioSource>();
		hero.AddComponent<Animation>();
		Player player = Wire(hero.AddComponent<Player>());
		player.Animgolpeado.AddComponent<Animation>();
		foreach (GameObject sign in new[] { player.Cartelmuerte, player.Cartelganar, player.Cartelganarbonus, player.Faltantes, player.ObjetosVolador })
			sign.SetActive(false);
		Wire(hero.AddComponent<PlayerControls>());
		Wire(hero.AddComponent<PlayerAnimator>());
		hero.AddComponent<CameraFollow>();

		for (int frame = 1; frame <= 240; frame++)
		{
			if (frame == 1)
				Input.SetTouches(new Vector2(300, 300));
			if (frame == 121)
				Input.SetTouches(new Vector2(900, 300));
			if (frame == 127)
				Input.SetTouches();
			Host.Frame(1 / 60f);
			if (frame % 30 == 0)
				System.Console.WriteLine($"t={Time.time:0.0}s hero x={hero.transform.position.x:0.00} y={hero.transform.position.y:0.00} texture={look.material.mainTexture?.name} candy={(candy == null ? "gone" : "there")} puntos={Player.puntos} vidas={Muerte.Vidas} camera x={camera.transform.position.x:0.00}");
		}
	}
}
