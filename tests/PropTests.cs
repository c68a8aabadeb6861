/*
 * Tests level props, cutscenes and visual effects, each on a fresh Scene. Prop tests use Touch,
 * Script and Hidden from Scene, then step time with Host.Run and check fields, velocities,
 * activity and whether objects were destroyed. The cutscene tests share Actor, which builds a hero
 * with a "salto" sound clip, and At, which turns absolute times into steps so each test reads like
 * a timeline. The effect tests sample colours, alpha and texture names as time passes.
 */
using UnityEngine;
using Xunit;

/// <summary>The level's props.</summary>
public class LevelProps : Scene
{
	[Fact]
	public void LevelProps_ABonusBoxPaysOnEachHitThenBreaks()
	{
		GameObject box = Make("Caja", "Untagged", 0, 0, trigger: true);
		// sumarpuntos 5 and golpes 2: the first Player touch pays 5 and the second brings the
		// total to 10; after that the box breaks.
		CajaRebote rebote = Script<CajaRebote>(box, "sumarpuntos", 5, "golpes", 2);
		// The box and its inside get Animation components so their plays are printed; interior and
		// Off start hidden so that turning them on can be seen.
		rebote.caja.AddComponent<Animation>();
		Hidden(rebote.interior).AddComponent<Animation>();
		Hidden(rebote.Off);
		Touch(box, "Player");
		Assert.Equal(5, Player.puntos);
		Assert.True(rebote.interior.activeSelf);
		Assert.Contains("animation: caja plays Caja2", Printed);
		Touch(box, "Enemigo");
		Touch(box, "Player");
		Assert.Equal(10, Player.puntos);
		Assert.Contains("animation: caja plays Caja", Printed);
		// Off appears between 0.25 s and 0.35 s after the last hit, and the box itself is
		// destroyed by then.
		Host.Run(0.25f);
		Assert.False(rebote.Off.activeSelf);
		Host.Run(0.1f);
		Assert.True(rebote.Off.activeSelf);
		Assert.True(box == null);
	}

	[Fact]
	public void TheBouncingBallReversesAtBarriersAndBoxes()
	{
		GameObject ball = Make("Pelota");
		ball.AddComponent<Rigidbody>().useGravity = false;
		// Starting from x 1, y 2, z 3: after Barrera the velocity is (2, 2, 2) and the fields
		// become -1, -2, -3; after Caja the velocity is (-2, -2, -2) and x is 1 again.
		BallBouncer bouncer = Script<BallBouncer>(ball, "x", 1, "y", 2, "z", 3);
		Touch(ball, "Barrera");
		Assert.Equal(new Vector3(2, 2, 2), ball.rigidbody.velocity);
		Assert.Equal(new[] { -1, -2, -3 }, new[] { bouncer.x, bouncer.y, bouncer.z });
		Touch(ball, "Caja");
		Assert.Equal(new Vector3(-2, -2, -2), ball.rigidbody.velocity);
		Assert.Equal(1, bouncer.x);
	}

	[Fact]
	public void ContactsAndTimersRemoveObjects()
	{
		GameObject self = Make("Bomba");
		self.AddComponent<Destruir>();
		// Timeline: BorrarObjeto hides Borrar on the first frame; the Player body touched by the
		// trap is gone by about 1 s; Humo is gone by about 2.1 s; the Destruir object is gone by
		// about 3.1 s, while the Player body it touched is still there.
		GameObject victim = Touch(self, "Player");
		GameObject other = Make("Trampa", "Untagged", 10, 0);
		other.AddComponent<DestruirContrario>().tiempo = 1;
		GameObject prey = Touch(other, "Player");
		GameObject timed = new GameObject("Humo");
		timed.AddComponent<BorrarTiempo>().tiempo = 2;
		GameObject hides = Script<BorrarObjeto>(new GameObject("Inicio")).Borrar;
		Host.Frame();
		Assert.False(hides.activeSelf);
		Host.Run(1);
		Assert.True(prey == null);
		Assert.True(self != null && timed != null && other != null);
		Host.Run(1.1f);
		Assert.True(timed == null);
		Host.Run(1);
		Assert.True(self == null);
		Assert.True(victim != null);
	}

	[Fact]
	public void TheSpawnerCopiesItsObjectAtARandomOffset()
	{
		GameObject spawner = new GameObject("Spawner");
		spawner.transform.position = new Vector3(10, 5, 0);
		GameObject egg = new GameObject("Huevo");
		// Copies only records objects whose names end in "(Clone)", so the template egg itself is
		// never counted.
		egg.AddComponent<Copies>();
		// The spawner sits at (10, 5) with spawnRate 1: no copies by 1.9 s, three by 4.1 s, all
		// within x 8 to 11 and y 4 to 5.
		Script<Spawner>(spawner, "objeto", egg, "Xmenos", 2, "Xmas", 2, "Ymenos", 1, "Ymas", 1, "spawnRate", 1f);
		Host.Run(1.9f);
		Assert.Empty(Copies.made);
		Host.Run(2.2f);
		Assert.Equal(3, Copies.made.Count);
		Assert.All(Copies.made, c => Assert.InRange(c.transform.position.x, 8, 11));
		Assert.All(Copies.made, c => Assert.InRange(c.transform.position.y, 4, 5));
	}

	[Fact]
	public void APersistentObjectIsKeptWhenALevelLoads()
	{
		GameObject music = new GameObject("Musica");
		music.AddComponent<PersistentObject>();
		GameObject level = new GameObject("Nivel");
		Host.Frame();
		// After the load, the PersistentObject's object survives and the plain one is destroyed.
		Application.LoadLevel("Menu");
		Host.Frame();
		Assert.True(music != null);
		Assert.True(level == null);
	}
}

/// <summary>The cutscenes.</summary>
public class Cutscenes : Scene
{
	/// <summary>
	/// The clip is named "salto" so jumps print "Player plays salto"; Wire fills the script's
	/// object fields before it is returned.
	/// </summary>
	static GameObject Actor<T>(out T script) where T : Component, new()
	{
		GameObject hero = new GameObject("Player");
		hero.AddComponent<Rigidbody>().useGravity = false;
		hero.AddComponent<AudioSource>().clip = new AudioClip { name = "salto" };
		script = Wire(hero.AddComponent<T>());
		return hero;
	}

	/// <summary>
	/// Runs only the time from the last call up to next and stores next in time, so callers give
	/// absolute times and get the hero's velocity at that time.
	/// </summary>
	static Vector3 At(GameObject hero, ref float time, float next)
	{
		Host.Run(next - time);
		time = next;
		return hero.rigidbody.velocity;
	}

	[Fact]
	public void Cutscenes_TheStoryIntro()
	{
		// Story timeline: standing still until 13.7 s with PlayerAnimator.Activo set, a jump of
		// (-3, 12, 0) at 13.9 s, the question mark blinking on and off from 14.9 s to 16.1 s, x
		// velocity 4, then 5, then 0, and Tap shown by 29.1 s.
		GameObject hero = Actor(out MoverPersonajeHistoria story);
		Hidden(story.interrogacion);
		Hidden(story.Tap);
		float t = 0;
		Assert.Equal(new Vector3(), At(hero, ref t, 13.7f));
		Assert.True(PlayerAnimator.Activo);
		Assert.Equal(new Vector3(-3, 12, 0), At(hero, ref t, 13.9f));
		Assert.Contains("sound: Player plays salto", Printed);
		Assert.Equal(4, At(hero, ref t, 14.9f).x);
		Assert.True(story.interrogacion.activeSelf);
		At(hero, ref t, 15.1f);
		Assert.False(story.interrogacion.activeSelf);
		At(hero, ref t, 15.3f);
		Assert.True(story.interrogacion.activeSelf);
		Assert.Equal(5, At(hero, ref t, 16.1f).x);
		Assert.False(story.interrogacion.activeSelf);
		Assert.Equal(0, At(hero, ref t, 21.1f).x);
		Assert.False(story.Tap.activeSelf);
		At(hero, ref t, 29.1f);
		Assert.True(story.Tap.activeSelf);
	}

	[Fact]
	public void TheBossIntro()
	{
		GameObject hero = Actor(out MoverPersonajeJefe boss);
		Hidden(boss.bomba);
		Hidden(boss.luz);
		Hidden(boss.humo).AddComponent<Animation>();
		Hidden(boss.Bandera);
		// The wall gets a gravity-free body so its velocity can be read: -2.3 downward by 9.9 s
		// and 0 again by 14.9 s, when its scale has gone from (3, 5, 1) to (2, 5, 1).
		boss.Pared.AddComponent<Rigidbody>().useGravity = false;
		boss.Pared.transform.localScale = new Vector3(3, 5, 1);
		float t = 0;
		Assert.Equal(3, At(hero, ref t, 2.1f).x);
		Assert.Equal(0, At(hero, ref t, 3.9f).x);
		Assert.True(boss.bomba.activeSelf);
		Assert.Contains("sound: Player plays soltarbomba", Printed);
		Assert.Equal(-5, At(hero, ref t, 4.9f).x);
		Assert.Equal(1, At(hero, ref t, 7.9f).x);
		At(hero, ref t, 9.9f);
		Assert.False(boss.bomba.activeSelf);
		Assert.True(boss.luz.activeSelf && boss.humo.activeSelf);
		Assert.Equal(-2.3f, boss.Pared.rigidbody.velocity.y);
		At(hero, ref t, 13.9f);
		Assert.True(boss.Bandera.activeSelf);
		Assert.Contains("animation: humo plays", Printed);
		Assert.Equal(new Vector3(0.1f, 14, 0), At(hero, ref t, 14.9f));
		Assert.Equal(new Vector3(2, 5, 1), boss.Pared.transform.localScale);
		Assert.Equal(0, boss.Pared.rigidbody.velocity.y);
		At(hero, ref t, 17);
		// Three jump sounds are expected by 17 s.
		Assert.Equal(3, Times("sound: Player plays salto"));
	}

	[Fact]
	public void TheSignAnimatesAfterTwoSeconds()
	{
		GameObject sign = new GameObject("Cartel");
		sign.AddComponent<Animation>().clip = new AnimationClip { name = "Aparecer" };
		sign.AddComponent<TardarCartel>();
		// The clip must not have played by 1.9 s and must have played by 2.1 s.
		Host.Run(1.9f);
		Assert.DoesNotContain("Aparecer", Printed);
		Host.Run(0.2f);
		Assert.Contains("animation: Cartel plays Aparecer", Printed);
	}
}

/// <summary>The visual effects.</summary>
public class VisualEffects : Scene
{
	[Fact]
	public void VisualEffects_TheTextFadesInThenOutAndGoes()
	{
		GameObject text = new GameObject("Texto");
		Font font = new Font();
		text.AddComponent<AlphaFader>().fontFace = font;
		// Alpha is 0 at 0.4 s, about 0.5 at 1.5 s and about 1 at 2.5 s; the object still exists at
		// 4.3 s and is gone by 4.7 s.
		Host.Run(0.4f);
		Assert.Equal(0, font.material.color.a);
		Host.Run(1.1f);
		Assert.Equal(0.5f, font.material.color.a, 1);
		Host.Run(1);
		Assert.Equal(1, font.material.color.a, 1);
		Host.Run(1.8f);
		Assert.True(text != null);
		Host.Run(0.4f);
		Assert.True(text == null);
	}

	[Fact]
	public void TheColourPingPongsBetweenItsTwoColours()
	{
		GameObject light = new GameObject("Luz");
		light.AddComponent<Renderer>();
		// With duration 2: red is about 0.5 at 1 s, green about 0 at 2 s, and blue about 1 at 4 s,
		// each checked to one decimal place.
		light.AddComponent<CambiarColor>().duration = 2;
		Host.Run(1);
		Assert.Equal(0.5f, light.renderer.material.color.r, 1);
		Host.Run(1);
		Assert.Equal(0, light.renderer.material.color.g, 1);
		Host.Run(2);
		Assert.Equal(1, light.renderer.material.color.b, 1);
	}

	[Theory]
	[InlineData(typeof(ObjetoMov2), new[] { "imagen1", "imagen2", "imagen1", "imagen2" })]
	[InlineData(typeof(TextureFrameSwapper), new[] { "imagen1", "imagen2", "imagen1", "imagen2" })]
	[InlineData(typeof(ObjetoMovimiento3imagenes1), new[] { "imagen1", "imagen2", "imagen3", "imagen1" })]
	public void FrameLoopsCycleTheirImages(System.Type type, string[] loop)
	{
		GameObject sprite = new GameObject("Sprite");
		sprite.AddComponent<Renderer>();
		Script(sprite, type);
		// Shown steps about 0.9 × 60 = 54 frames and drops repeats, so the first four names give
		// the loop order: two images alternate, and three images run 1, 2, 3, 1.
		Assert.Equal(loop, Shown(sprite, 0.9f).GetRange(0, 4));
	}
}
