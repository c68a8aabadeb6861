/*
 * The counter tests read which of a counter's GameObject fields are active after the static count
 * changes, and a click sets the stars to a hundred. The camera tests move the hero one frame at a
 * time and check the camera against the dead-zone offsets. The chasing tests check that the cloud
 * keeps its distance and faces the player, and that EnemigoSeguimiento moves only within its
 * distance.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The candy and star counters.</summary>
public class HudCounters : Scene
{
	/// <summary>
	/// Lists the names of the public fields holding an active GameObject, so exactly one name means
	/// exactly one number object is shown.
	/// </summary>
	static string[] Showing(Component counter) => counter.GetType().GetFields()
		.Where(f => f.GetValue(counter) is GameObject g && g.activeSelf).Select(f => f.Name).ToArray();

	[Fact]
	public void HudCounters_OneObjectShowsTheCount()
	{
		// A count of 37 shows only "treintaysiete", and 61 is expected to show none.
		ContadorCaramelos candy = Wire(new GameObject("HUD").AddComponent<ContadorCaramelos>());
		Player.puntos = 37;
		Host.Frame();
		Assert.Equal(new[] { "treintaysiete" }, Showing(candy));
		Player.puntos = 61;
		Host.Frame();
		Assert.Empty(Showing(candy));
	}

	[Fact]
	public void AClickOnTheButtonSetsTheStarsToAHundred()
	{
		MainCamera();
		new GameObject("Estrellas").AddComponent<MostrarEstrellas>();
		ContadorEstrellas stars = Wire(new GameObject("HUD").AddComponent<ContadorEstrellas>());
		Make("Boton").AddComponent<BorrarPonerEstrellas>();
		// A click at (2, 2) misses the button at the origin, so the counter still shows "cero".
		Click(2, 2);
		Assert.Equal(new[] { "cero" }, Showing(stars));
		// Clicking the button sets MostrarEstrellas.Estrellitas to 100; the counter shows "cien"
		// after the next frame, and 101 shows nothing.
		Click(0, 0);
		Host.Frame();
		Assert.Equal(100, MostrarEstrellas.Estrellitas);
		Assert.Equal(new[] { "cien" }, Showing(stars));
		MostrarEstrellas.Estrellitas = 101;
		Host.Frame();
		Assert.Empty(Showing(stars));
	}
}

/// <summary>The camera following the hero.</summary>
public class CameraFollowing : Scene
{
	readonly GameObject camera;

	public CameraFollowing()
	{
		// The follow scripts are expected to move this object, which starts at (0, 2, -10).
		camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 2, -10);
	}

	static void Place(GameObject hero, float x, float y)
	{
		hero.transform.position = new Vector3(x, y, 0);
		Host.Frame();
	}

	[Fact]
	public void CameraFollow_KeepsTheHeroInViewAndReturnsToItsHeight()
	{
		GameObject hero = new GameObject("Player");
		CameraFollow follow = hero.AddComponent<CameraFollow>();
		// With the default dead zone the camera x follows the hero exactly; with deadZone 1 a hero
		// at 8 pulls the camera to 7 (8 − 1), and 7.5 lies inside the zone, so the camera stays.
		Place(hero, 5, 0);
		Assert.Equal(new Vector3(5, 2, -10), camera.transform.position);
		follow.deadZone = 1;
		Place(hero, 8, 0);
		Assert.Equal(7, camera.transform.position.x);
		Place(hero, 7.5f, 0);
		Assert.Equal(7, camera.transform.position.x);
		// A hero at y 10 raises the camera only to 4.4, and at y 8 it goes back to its own height
		// of 2.
		Place(hero, 7.5f, 10);
		Assert.Equal(4.4f, camera.transform.position.y, 4);
		Place(hero, 7.5f, 8);
		Assert.Equal(2, camera.transform.position.y);
	}

	[Fact]
	public void CameraFollowDescenso_FollowsOnYOnlyWhenAsked()
	{
		GameObject hero = new GameObject("Player");
		CameraFollowDescenso follow = hero.AddComponent<CameraFollowDescenso>();
		follow.deadZone = 2;
		// deadZone 2: a hero at (10, -10) puts the camera at x 8 (10 − 2) and leaves y at 2 until
		// followVertical is set, then y goes to -8 (-10 + 2).
		Place(hero, 10, -10);
		Assert.Equal(new Vector3(8, 2, -10), camera.transform.position);
		follow.followVertical = true;
		Place(hero, 10, -10);
		Assert.Equal(-8, camera.transform.position.y);
		// At (11, -7) the camera x becomes 9, and y stays at -8 because -7 is only 1 away, inside
		// the zone.
		Place(hero, 11, -7);
		Assert.Equal(new Vector3(9, -8, -10), camera.transform.position);
	}
}

/// <summary>The enemies that chase the hero.</summary>
public class ChasingEnemies : Scene
{
	[Fact]
	public void ChasingEnemies_TheCloudKeepsNearThePlayerAndFacesIt()
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(10, 0, 0);
		GameObject cloud = new GameObject("Nube");
		cloud.transform.position = new Vector3(5, 2, 0);
		cloud.AddComponent<Renderer>();
		// With deadZone 3, a cloud at x 5 and a player at x 10 bring the cloud to x 7 (10 − 3),
		// mirrored to face the player and showing imagen1; a player at 8 is inside the zone, so it
		// stays.
		EnemigoNube nube = Wire(cloud.AddComponent<EnemigoNube>());
		nube.player = player;
		nube.deadZone = 3;
		Host.Frame();
		Assert.Equal(new Vector3(7, 2, 0), cloud.transform.position);
		Assert.Equal(-1.5f, cloud.transform.localScale.x);
		Assert.Equal("imagen1", Texture(cloud));
		player.transform.position = new Vector3(8, 0, 0);
		Host.Frame();
		Assert.Equal(7, cloud.transform.position.x);
		// A player at (0, 10) moves the cloud to (3, 15.6) and turns it to face left.
		player.transform.position = new Vector3(0, 10, 0);
		Host.Frame();
		Assert.Equal(new Vector3(3, 15.6f, 0), cloud.transform.position);
		Assert.Equal(1.5f, cloud.transform.localScale.x);
		GameObject higher = new GameObject("Nube2");
		higher.transform.position = new Vector3(0, 6, 0);
		higher.AddComponent<Renderer>();
		Wire(higher.AddComponent<EnemigoNube>()).player = player;
		Host.Frame();
		// When the player drops to y 1, each cloud goes back to the height it started at: 2 and 6.
		player.transform.position = new Vector3(0, 1, 0);
		Host.Frame();
		Assert.Equal(2, cloud.transform.position.y);
		Assert.Equal(6, higher.transform.position.y);
	}

	[Fact]
	public void EnemigoSeguimiento_ClosesPartOfTheGapWithinItsDistance()
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(-10, 0, 0);
		GameObject enemy = new GameObject("Fantasma");
		// A player 10 away is beyond distance 5, so nothing moves; at distance 20 one 0.02 s frame
		// moves -0.6, which is speed × dt = 0.06 of the 10-unit gap, and the enemy is scaled to
		// face the player.
		EnemigoSeguimiento chase = enemy.AddComponent<EnemigoSeguimiento>();
		chase.Player = player.transform;
		chase.speed = 3;
		chase.distance = 5;
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(), enemy.transform.position);
		chase.distance = 20;
		Host.Frame(0.02f);
		Assert.Equal(-0.6f, enemy.transform.position.x, 4);
		Assert.Equal(3, enemy.transform.localScale.x);
	}
}
