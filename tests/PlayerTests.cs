using UnityEngine;
using Xunit;

/// <summary>The hero's pickups and hazards.</summary>
public class HeroPickupsAndHazards : Scene
{
	GameObject hero;
	Player player;

	public HeroPickupsAndHazards()
	{
		hero = Make("Player", "Player");
		hero.layer = 8;
		// Gravity is off, so the vertical velocity that the spring test reads comes only from the
		// push.
		hero.AddComponent<Rigidbody>().useGravity = false;
		hero.AddComponent<AudioSource>();
		hero.AddComponent<Animation>();
		player = Wire(hero.AddComponent<Player>());
		// Animgolpeado needs its own Animation before the tests can find "Animgolpeado plays
		// Golpeado" among the printed lines.
		player.Animgolpeado.AddComponent<Animation>();
		// These signs start hidden so the tests can see the Player script turn them on.
		foreach (GameObject sign in new[] { player.Cartelmuerte, player.Cartelganar, player.Cartelganarbonus, player.Faltantes, player.ObjetosVolador })
			sign.SetActive(false);
		Host.Frame();
	}

	/// <summary>
	/// The death checks used by the hazard, fall and crush tests: death animation and sound, HUD
	/// hidden, death sign shown.
	/// </summary>
	void AssertDead()
	{
		Assert.Contains("animation: Player plays morir", Printed);
		Assert.Contains("sound: Player plays MORIR", Printed);
		Assert.False(player.Gui.activeSelf);
		Assert.False(player.VIDAS.activeSelf);
		Assert.True(player.Cartelmuerte.activeSelf);
	}

	[Fact]
	public void HeroPickupsAndHazards_CandyCountsAndAHazardCostsALife()
	{
		// Scene resets Vidas to 0, so setting 3 here makes the hazard cost one life (3 → 2)
		// instead of killing, as it does in the next test.
		Muerte.Vidas = 3;
		GameObject candy = Touch(hero, "Caramelo", trigger: true);
		Assert.Equal(1, Player.puntos);
		// Unity's overloaded == treats a destroyed object as null, so this checks that the candy
		// was removed after the pickup.
		Assert.True(candy == null);
		Assert.Contains("sound: Player plays CARAMELO", Printed);
		Touch(hero, "Muerte", trigger: true, layer: 9);
		Assert.Equal(2, Muerte.Vidas);
		Assert.Contains("animation: Animgolpeado plays Golpeado", Printed);
		Assert.False(player.Cartelmuerte.activeSelf);
	}

	[Fact]
	public void AHazardWithNoLivesLeftKills()
	{
		// Vidas is left at 0 here; the "Volar" key is set so the test can check that death deletes
		// it.
		PlayerPrefs.SetInt("Volar", 1);
		Touch(hero, "Muerte", trigger: true, layer: 9);
		AssertDead();
		Assert.False(PlayerPrefs.HasKey("Volar"));
		Assert.False(player.MenuPausa.activeSelf);
		Assert.False(player.Caramelos.activeSelf);
	}

	[Fact]
	public void AHitLeavesTwoSecondsInWhichEnemiesCannotHitAgain()
	{
		Muerte.Vidas = 3;
		PlayerPrefs.SetInt("Volar", 1);
		Touch(hero, "Muerte", trigger: true, layer: 9);
		// With "Volar" set, the hit plays Golpeado2, not the Golpeado seen in the first test.
		Assert.Contains("animation: Animgolpeado plays Golpeado2", Printed);
		// Timeline: first hit 3 → 2; a second hit at about 1 s still leaves 2; a third at about
		// 2.1 s brings it to 1.
		Host.Run(1);
		Touch(hero, "Muerte", trigger: true, layer: 9);
		Assert.Equal(2, Muerte.Vidas);
		Host.Run(1.1f);
		Touch(hero, "Muerte", trigger: true, layer: 9);
		Assert.Equal(1, Muerte.Vidas);
	}

	[Fact]
	public void LivesComeBackUpToThree()
	{
		Muerte.Vidas = 2;
		GameObject life = Touch(hero, "Vida");
		Assert.Equal(3, Muerte.Vidas);
		Assert.True(life == null);
		// A second life at the cap keeps Vidas at 3, but the pickup is still removed and VIDACOGER
		// still plays, so it is counted twice.
		life = Touch(hero, "Vida");
		Assert.Equal(3, Muerte.Vidas);
		Assert.True(life == null);
		Assert.Equal(2, Times("sound: Player plays VIDACOGER"));
	}

	[Theory]
	[InlineData("Salto", 2)]
	[InlineData("Salto2", 2.4f)]
	[InlineData("Enemigo", 3)]
	public void SpringsAndStompsPushTheHeroUp(string tag, float speed)
	{
		// The expected speeds equal these amounts times the 0.02 s step: 100 × 0.02 = 2 for
		// springs and 150 × 0.02 = 3 for a stomp; Salto2 expects 2.4.
		player.saltocaja = 100;
		player.saltoenemigo = 150;
		// Springs are trigger bodies; the enemy is a solid body.
		Touch(hero, tag, trigger: tag != "Enemigo");
		Host.Frame(0.02f);
		Assert.Equal(speed, hero.rigidbody.velocity.y, 3);
		Assert.Contains(tag == "Enemigo" ? "plays GOLPEAR" : "plays MUELLE", Printed);
	}

	[Fact]
	public void FallingOffTheLevelKills()
	{
		Muerte.Vidas = 3;
		Touch(hero, "Fondo", trigger: true);
		AssertDead();
		Assert.Equal(0, Muerte.Vidas);
	}

	[Fact]
	public void BeingCrushedKillsOnlyWithGroundBelow()
	{
		hero.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
		// The press alone does not kill; death comes only after ground is added below and 0.5 s
		// have passed, and the death sound plays exactly once.
		Make("Prensa", "Aplastar", 0, 0.95f);
		Host.Frame();
		Assert.False(player.Cartelmuerte.activeSelf);
		Make("Suelo", "terrain", 0, -0.95f);
		Muerte.Vidas = 3;
		Host.Run(0.5f);
		AssertDead();
		Assert.Equal(1, Times("sound: Player plays MORIR"));
		Assert.Equal(0, Muerte.Vidas);
		Assert.False(player.MenuPausa.activeSelf);
	}

	[Theory]
	[InlineData("Final")]
	[InlineData("Final2")]
	public void ReachingTheEndShowsTheWinSign(string tag)
	{
		Touch(hero, tag, trigger: true);
		// Final turns on the plain win sign and Final2 the bonus sign; only Final shows Faltantes,
		// and only after 0.5 s.
		Assert.Equal(tag == "Final", player.Cartelganar.activeSelf);
		Assert.Equal(tag == "Final2", player.Cartelganarbonus.activeSelf);
		Assert.False(player.Gui.activeSelf || player.VIDAS.activeSelf || player.Enemigos.activeSelf || player.Objetos.activeSelf);
		Assert.Contains("sound: Player plays GANAR", Printed);
		Assert.Contains("animation: Player plays Final", Printed);
		Assert.False(player.Faltantes.activeSelf);
		Host.Run(0.5f);
		Assert.Equal(tag == "Final", player.Faltantes.activeSelf);
	}

	[Fact]
	public void CambioTurnsTheHeroIntoTheFlyer()
	{
		GameObject change = Touch(hero, "Cambio");
		Assert.True(PlayerPrefs.HasKey("Volar"));
		Assert.False(player.ObjetosNormal.activeSelf);
		Assert.True(player.ObjetosVolador.activeSelf);
		Assert.True(change == null);
	}

	[Fact]
	public void TheHeroRidesABoxWhileInsideIt()
	{
		// The trigger box sits at the hero's position, so the hero starts inside it.
		GameObject box = Make("Caja", "Caja", 0, 0, trigger: true);
		Host.Frame(0.02f);
		Assert.Same(box.transform, hero.transform.parent);
		// Because the hero is parented to the box, moving the box to x 3 moves the hero with it.
		box.transform.position = new Vector3(3, 0, 0);
		Assert.Equal(3, hero.transform.position.x);
		// Moving the hero out of the box parents it back to player.Parent while it keeps x 10.
		hero.transform.position = new Vector3(10, 0, 0);
		Host.Frame(0.02f);
		Assert.Same(player.Parent.transform, hero.transform.parent);
		Assert.Equal(10, hero.transform.position.x);
	}
}

/// <summary>The shared life count.</summary>
public class Lives : Scene
{
	[Fact]
	public void Lives_TheLevelStartsWithItsLivesAndBorrarVidasClearsThem()
	{
		// After one frame the component's vidas value shows in the static Muerte.Vidas, and a
		// BorrarVidas sets it back to 0.
		new GameObject("Vidas").AddComponent<Muerte>().vidas = 3;
		Host.Frame();
		Assert.Equal(3, Muerte.Vidas);
		new GameObject("Arkanoid").AddComponent<BorrarVidas>();
		Host.Frame();
		Assert.Equal(0, Muerte.Vidas);
	}
}
