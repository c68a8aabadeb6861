/*
 * EnemyScene builds enemies tagged "Enemigo" with a gravity-free Rigidbody, Renderer, AudioSource
 * and Animation, plus a shot prefab whose copies the tests read from Copies.made. The patrol tests
 * run one scenario on seven enemy types, passing each type's own names for its push field, turn
 * field and hit picture. The shooter tests count and aim the copies over set times. The boss tests
 * check hit cooldowns, the DisparoEnemigo static speed and rate each boss sets, and the death
 * sequence.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public abstract class EnemyScene : Scene
{
	/// <summary>
	/// Gravity is off, so any velocity the tests check comes from the enemy script alone.
	/// </summary>
	protected static GameObject Enemy(Type type, params object[] fields)
	{
		GameObject enemy = Make(type.Name, "Enemigo");
		enemy.AddComponent<Rigidbody>().useGravity = false;
		enemy.AddComponent<Renderer>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<Animation>();
		Script(enemy, type, fields);
		return enemy;
	}

	/// <summary>
	/// The Copies component lets the tests count the shots fired and read their velocities from
	/// Copies.made.
	/// </summary>
	protected static GameObject Prefab()
	{
		GameObject shot = new GameObject("bala");
		shot.AddComponent<Rigidbody>().useGravity = false;
		shot.AddComponent<Copies>();
		return shot;
	}
}

/// <summary>The patrolling enemies.</summary>
public class PatrollingEnemies : EnemyScene
{
	/// <summary>
	/// Each row gives an enemy type, the name of its horizontal push field, the name of its
	/// turn-speed field, and the picture it shows when hit.
	/// </summary>
	public static TheoryData<Type, string, string, string> Walkers => new TheoryData<Type, string, string, string>
	{
		{ typeof(EnemigoAgua), "x", "aceleracion", "imagen3" },
		{ typeof(EnemigoMenu), "x", "aceleracion", "imagen3" },
		{ typeof(EnemigoHistoria), "x", "aceleracionx", "imagen3" },
		{ typeof(EnemigoNormal), "x", "aceleracionx", "GolpeNormal" },
		{ typeof(EnemigoVolador), "forceX", "aceleracionx", "imagen3" },
		{ typeof(EnemigoFuego), "x", "aceleracion", "imagen3" },
		{ typeof(EnemigoExpulsar), "x", "aceleracion", "imagen4" },
	};

	[Theory]
	[MemberData(nameof(Walkers))]
	public void PatrollingEnemies_TurnHopFlashAndDie(Type type, string push, string turn, string hit)
	{
		// Push -5 starts the enemy moving left; turn 2, golpes 2 and salto 100 are set by the
		// names the row gives.
		GameObject enemy = Enemy(type, push, -5, turn, 2, "golpes", 2, "salto", 100);
		Component script = enemy.GetComponent(type);
		// The null-conditional call sets Proximo to 1000 only on types that declare that field and
		// skips the others.
		type.GetField("Proximo")?.SetValue(script, 1000f);
		Host.Frame(0.02f);
		Assert.True(enemy.rigidbody.velocity.x < 0);
		// A barrier sets x speed to the turn value 2, flips the push field from -5 to 5 and
		// mirrors the scale.
		Touch(enemy, "Barrera");
		Assert.Equal(2, enemy.rigidbody.velocity.x);
		Assert.Equal(5, Field(script, push));
		Assert.True(enemy.transform.localScale.x < 0);
		// The velocity is cleared so the asserted y speed of 2 after one 0.02 s frame can come
		// only from the hop; 2 is salto 100 × 0.02.
		enemy.rigidbody.velocity = new Vector3();
		Touch(enemy, "terrain");
		Host.Frame(0.02f);
		Assert.Equal(2, enemy.rigidbody.velocity.y, 3);
		// The first player hit takes golpes from 2 to 1 and shows the hit picture within 0.3 s
		// without any death sound.
		Touch(enemy, "Player");
		Assert.Equal(1, Field(script, "golpes"));
		Assert.Contains(hit, Shown(enemy, 0.3f));
		Assert.DoesNotContain("MORIR", Printed);
		// The second hit plays MORIR and removes the collider; the object is expected to be
		// destroyed between 4.8 and 5.1 s later.
		Touch(enemy, "Player");
		Assert.Contains($"sound: {type.Name} plays MORIR", Printed);
		Assert.Null(enemy.collider);
		Host.Run(4.8f);
		Assert.NotNull(enemy);
		Host.Run(0.3f);
		Assert.True(enemy == null);
	}

	[Theory]
	[InlineData(typeof(EnemigoHistoria), "y")]
	[InlineData(typeof(EnemigoVolador), "forceY")]
	[InlineData(typeof(EnemigoNormal), "y")]
	public void FlyersTurnOnBothAxesAndDropWhenTheyDie(Type type, string push)
	{
		// golpes 1 makes one player touch fatal; EnemigoNormal flies only when volador is set.
		GameObject enemy = Enemy(type, push, -5, "golpes", 1);
		if (enemy.GetComponent(type) is EnemigoNormal normal)
			normal.volador = true;
		Touch(enemy, "Barrera");
		// For flyers a barrier sets both the x and y speed to 2.
		Assert.Equal(new Vector3(2, 2, 0), enemy.rigidbody.velocity);
		Touch(enemy, "Player");
		Host.Run(1);
		// One second after death the body uses gravity and falls faster than 2.
		Assert.True(enemy.rigidbody.useGravity);
		Assert.True(enemy.rigidbody.velocity.y < -2);
	}

	[Fact]
	public void EnemigoMenuRisesAtABarrierAndDropsAtABox()
	{
		// With default fields, a barrier lifts EnemigoMenu to y 3 and mirrors it at a larger
		// scale, and a "Caja" drops it back to y 0 moving left at 2.
		GameObject enemy = Enemy(typeof(EnemigoMenu));
		Touch(enemy, "Barrera");
		Assert.Equal(3, enemy.transform.position.y, 3);
		Assert.Equal(new Vector3(-3, 3, 1.5f), enemy.transform.localScale);
		Touch(enemy, "Caja");
		Assert.Equal(0, enemy.transform.position.y, 3);
		Assert.Equal(-2, enemy.rigidbody.velocity.x);
		Assert.Equal(new Vector3(2, 2, 1.5f), enemy.transform.localScale);
	}

	[Fact]
	public void EnemigoNormalWearsItsHelmetUntilOneHitIsLeft()
	{
		// Three hits: the helmet pictures show at first, the first hit hides Casco, and the second
		// hit (one hit left) shows Casco again with the Normal pictures.
		GameObject enemy = Enemy(typeof(EnemigoNormal), "golpes", 3);
		EnemigoNormal script = enemy.GetComponent<EnemigoNormal>();
		Hidden(script.Casco);
		Assert.Equal(new[] { "Casco1", "Casco2" }, Shown(enemy, 0.3f).Take(2));
		Touch(enemy, "Player");
		Assert.False(script.Casco.activeSelf);
		Touch(enemy, "Player");
		Assert.True(script.Casco.activeSelf);
		Assert.Equal(new[] { "GolpeNormal", "Normal2", "Normal1" }, Shown(enemy, 0.7f).Take(3));
	}

	/// <summary>
	/// The picture must appear on the frame of the touch, stay for every frame of the given
	/// seconds, and change within the next 0.5 s; Shown first runs 0.2 s so the touch comes
	/// mid-animation.
	/// </summary>
	[Theory]
	[InlineData(typeof(EnemigoNormal), 3, "GolpeCasco", 0.25f)]
	[InlineData(typeof(EnemigoFuego), 2, "imagen3", 0.13f)]
	[InlineData(typeof(EnemigoFuego), 1, "imagen3", 1.25f)]
	[InlineData(typeof(EnemigoExpulsar), 1, "imagen4", 1.25f)]
	public void HitAndDeathPicturesHoldOnEveryFrameOfTheirTime(Type type, int golpes, string picture, float seconds)
	{
		GameObject enemy = Enemy(type, "golpes", golpes, "Proximo", 1000f);
		Shown(enemy, 0.2f);
		Touch(enemy, "Player");
		Assert.Equal(picture, Texture(enemy));
		Assert.Equal(new[] { picture }, Shown(enemy, seconds));
		Assert.NotEqual(new[] { picture }, Shown(enemy, 0.5f));
	}
}

/// <summary>The enemies that shoot.</summary>
public class ShootingEnemies : EnemyScene
{
	[Fact]
	public void ShootingEnemies_EnemigoFuegoThrowsTowardItsFacing()
	{
		// The first shot comes between 1.9 and 2.1 s and flies left and up; after a barrier turns
		// the enemy, the next shot flies right and up.
		GameObject enemy = Enemy(typeof(EnemigoFuego), "projectil", 5);
		EnemigoFuego fuego = enemy.GetComponent<EnemigoFuego>();
		fuego.rocketPrefab = Prefab().rigidbody;
		fuego.barrelEnd = enemy.transform;
		Host.Run(1.9f);
		Assert.Empty(Copies.made);
		Host.Run(0.2f);
		Assert.Single(Copies.made);
		Assert.True(Copies.made[0].rigidbody.velocity.x < 0 && Copies.made[0].rigidbody.velocity.y > 0);
		Touch(enemy, "Barrera");
		Host.Run(2);
		Assert.Equal(2, Copies.made.Count);
		Assert.True(Copies.made[1].rigidbody.velocity.x > 0 && Copies.made[1].rigidbody.velocity.y > 0);
	}

	[Theory]
	[InlineData(false, 1)]
	[InlineData(true, 3)]
	public void EnemigoExpulsarThrowsStraightUpAndThreeWhenStill(bool still, int shots)
	{
		// A moving EnemigoExpulsar fires one shot straight up; a still one fires three with x
		// speeds -1, 0 and 1, and every shot rises at 4.
		GameObject enemy = Enemy(typeof(EnemigoExpulsar), "projectil", 20, "lateral", 5, "parado", still, "rocketPrefab", Prefab().rigidbody);
		enemy.GetComponent<EnemigoExpulsar>().barrelEnd = enemy.transform;
		Host.Run(2.1f);
		Assert.Equal(shots, Copies.made.Count);
		// Rounding and sorting the x speeds make the check independent of spawn order and small
		// float differences.
		Assert.Equal(still ? new float[] { -1, 0, 1 } : new float[] { 0 }, Copies.made.Select(c => (float)Math.Round(c.rigidbody.velocity.x)).OrderBy(x => x));
		Assert.All(Copies.made, c => Assert.Equal(4, c.rigidbody.velocity.y, 3));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EnemigoNormalShootsOnlyWithSpawn(bool spawn)
	{
		// In 4.1 s an EnemigoNormal is expected to fire two shots with Spawn set and none without
		// it.
		GameObject enemy = Enemy(typeof(EnemigoNormal), "Spawn", spawn, "projectil", 5, "rocketPrefab", Prefab().rigidbody);
		enemy.GetComponent<EnemigoNormal>().barrelEnd = enemy.transform;
		Host.Run(4.1f);
		Assert.Equal(spawn ? 2 : 0, Copies.made.Count);
	}

	[Fact]
	public void DisparoEnemigoTurnsTowardThePlayerAndFiresAlongItsFacing()
	{
		// The player is 20 units to the right; the turret is expected to move toward it past x 1
		// and fire along +x.
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(20, 0, 0);
		DisparoEnemigo turret = new GameObject("Torreta").AddComponent<DisparoEnemigo>();
		turret.Player = player.transform;
		turret.projectile = Prefab().rigidbody;
		turret.Speed = 10;
		turret.spawnrate = 3;
		Host.Run(2.1f);
		// The instance fields Speed and spawnrate are expected to be copied into the statics speed
		// and spawnRate.
		Assert.Equal(10, DisparoEnemigo.speed);
		Assert.Equal(3, DisparoEnemigo.spawnRate);
		Assert.True(turret.transform.position.x > 1);
		Vector3 shot = Assert.Single(Copies.made).rigidbody.velocity;
		// A shot's speed equals Speed 10, almost all of it along x; spawnrate 3 brings a second
		// shot 3.1 s later.
		Assert.Equal(10, shot.magnitude, 3);
		Assert.True(shot.x > 9);
		Host.Run(3.1f);
		Assert.Equal(2, Copies.made.Count);
	}
}

/// <summary>The three bosses.</summary>
public class Bosses : EnemyScene
{
	/// <summary>
	/// Each boss gets golpes 2, x -4 and layer 9; its Player and ANIMACION objects get an Animation
	/// so their plays are recorded, its sign starts hidden, and one frame starts it.
	/// </summary>
	static GameObject Boss(Type type)
	{
		GameObject boss = Enemy(type, "golpes", 2, "x", -4);
		boss.layer = 9;
		foreach (string name in new[] { "Player", "ANIMACION" })
			((GameObject)Field(boss.GetComponent(type), name)).AddComponent<Animation>();
		Hidden((GameObject)Field(boss.GetComponent(type), "cartel"));
		Host.Frame();
		return boss;
	}

	[Fact]
	public void Bosses_EnemigoBossTakesHitsThenEndsTheLevel()
	{
		GameObject boss = Boss(typeof(EnemigoBoss));
		EnemigoBoss script = boss.GetComponent<EnemigoBoss>();
		// A touch from layer 8 takes golpes to 1, changes x from -4 to -6, shows imagen3 and plays
		// GOLPEADO.
		Touch(boss, "Player", layer: 8);
		Assert.Equal(1, script.golpes);
		Assert.Equal(-6, script.x);
		Assert.Equal("imagen3", Texture(boss));
		Assert.Contains("sound: EnemigoBoss plays GOLPEADO", Printed);
		// A second hit 1.5 s later does not count, while one 2.1 s after the first does, so hits
		// between those times are ignored.
		Host.Run(1.5f);
		Touch(boss, "Player", layer: 8);
		Assert.Equal(1, script.golpes);
		Host.Run(0.6f);
		Touch(boss, "Player", layer: 8);
		// The fatal hit sets x to 0, hides the spawner and GUI, plays the death animations and
		// shows the sign and invisible; after 2.1 s invisible is hidden again and the boss is
		// gone.
		Assert.Equal(0, script.x);
		Assert.False(script.Spawner.activeSelf);
		Assert.Contains("animation: ANIMACION plays muerte", Printed);
		Assert.Contains("animation: Player plays FinalNivelJefe", Printed);
		Assert.False(script.Gui.activeSelf);
		Assert.True(script.cartel.activeSelf);
		Assert.True(script.invisible.activeSelf);
		Host.Run(2.1f);
		Assert.False(script.invisible.activeSelf);
		Assert.True(boss == null);
	}

	[Fact]
	public void EnemigoBoss2SpeedsUpTheTurretsAndRestsItsLauncherWhileHit()
	{
		GameObject boss = Boss(typeof(EnemigoBoss2));
		EnemigoBoss2 script = boss.GetComponent<EnemigoBoss2>();
		// EnemigoBoss2's first hit sets the turret statics to speed 23 and rate 1.7 and hides
		// LANZADOR until about 2 s later.
		Touch(boss, "Player", layer: 8);
		Assert.Equal(23, DisparoEnemigo.speed);
		Assert.Equal(1.7f, DisparoEnemigo.spawnRate, 4);
		Assert.False(script.LANZADOR.activeSelf);
		Host.Run(2.1f);
		Assert.True(script.LANZADOR.activeSelf);
		Touch(boss, "Player", layer: 8);
		Assert.True(script.cartel.activeSelf);
		Assert.Contains("animation: ANIMACION plays Explosion", Printed);
		// The dead boss is expected to be removed between 2.9 and 3.1 s after the fatal hit, with
		// no errors logged.
		Host.Run(2.9f);
		Assert.NotNull(boss);
		Host.Run(0.2f);
		Assert.True(boss == null);
		Assert.Equal("", Errors);
	}

	[Fact]
	public void EnemigoBoss3ShowsItsPatternAndItsSignASecondIntoItsDeath()
	{
		GameObject boss = Boss(typeof(EnemigoBoss3));
		EnemigoBoss3 script = boss.GetComponent<EnemigoBoss3>();
		// EnemigoBoss3 shows imagen1 in its first second and, from 2.1 s on, only imagen2 for 0.8
		// s; a hit sets speed 22 and rate 1.8.
		Assert.Contains("imagen1", Shown(boss, 1));
		Host.Run(2.1f);
		Assert.Equal(new[] { "imagen2" }, Shown(boss, 0.8f));
		Touch(boss, "Player", layer: 8);
		Assert.Equal(22, DisparoEnemigo.speed);
		Assert.Equal(1.8f, DisparoEnemigo.spawnRate, 4);
		Host.Run(2.1f);
		Touch(boss, "Player", layer: 8);
		// Its sign stays hidden at the fatal hit and is expected to show within 1.1 s.
		Assert.False(script.cartel.activeSelf);
		Host.Run(1.1f);
		Assert.True(script.cartel.activeSelf);
		Host.Run(2);
		Assert.Equal("", Errors);
	}
}
