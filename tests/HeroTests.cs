/*
 * The touch control tests stand a hero on wide ground and hold touches in three screen zones to
 * check walking, stopping, jumping and in-air propulsion, plus the hand-over between the static
 * Activo flags of PlayerAnimator and PlayerAnimatorMenu. The sprite tests set a velocity, run a
 * frame and read the texture and the "D"/"I" PlayerPrefs keys for facing. The loop tests step the
 * menu and shop animators to set counter values, with the frame count carried between calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The hero's touch controls.</summary>
public class HeroTouchControls : Scene
{
	/// <summary>
	/// Touches at y 1000, as in the outside-zone test, fall in none of these zones.
	/// </summary>
	static readonly Vector2 WalkLeft = new Vector2(100, 300), WalkRight = new Vector2(300, 300), Jump = new Vector2(900, 300);

	/// <summary>
	/// The ground tag is a parameter so PlayerControls1 can also be tested standing on a "Caja".
	/// </summary>
	static GameObject Hero<T>(string ground = "terrain", float height = 0) where T : Component, new()
	{
		Make("Suelo", ground, 0, -1).transform.localScale = new Vector3(40, 1, 1);
		GameObject hero = Make("Player", "Player", 0, height);
		hero.AddComponent<Rigidbody>();
		hero.AddComponent<AudioSource>();
		Wire(hero.AddComponent<T>());
		return hero;
	}

	/// <summary>
	/// Holding right for 0.5 s gives an x speed of 14–14.8 and moves the hero past x 4; letting go
	/// stops it in one frame; one jump frame gives a y speed of 8 and one jump sound.
	/// </summary>
	void WalksStopsAndJumps<T>(string ground) where T : Component, new()
	{
		GameObject hero = Hero<T>(ground);
		Input.SetTouches(WalkRight);
		Host.Run(0.5f);
		Assert.InRange(hero.rigidbody.velocity.x, 14, 14.8f);
		Assert.True(hero.transform.position.x > 4);
		Input.SetTouches();
		Host.Frame();
		Assert.Equal(0, hero.rigidbody.velocity.x);
		Input.SetTouches(Jump);
		Host.Frame();
		Assert.Equal(8, hero.rigidbody.velocity.y);
		Assert.Equal(1, Times("sound: Player plays jumpSound"));
	}

	[Fact]
	public void HeroTouchControls_WalkStopAndJump() => WalksStopsAndJumps<PlayerControls>("terrain");

	[Fact]
	public void PlayerControls1_WalksStopsAndJumpsFromABox() => WalksStopsAndJumps<PlayerControls1>("Caja");

	[Fact]
	public void AnOppositeSpeedDropsToZeroBeforeAccelerating()
	{
		GameObject hero = Hero<PlayerControls>();
		hero.rigidbody.velocity = new Vector3(5, 0, 0);
		Input.SetTouches(WalkLeft);
		Host.Frame();
		// From 5 to the right, one frame holding left gives -0.8: the opposite speed is dropped to
		// zero and then one frame of acceleration follows.
		Assert.Equal(-0.8f, hero.rigidbody.velocity.x, 3);
	}

	[Fact]
	public void ATouchOutsideTheZonesDoesNothing()
	{
		GameObject hero = Hero<PlayerControls>();
		hero.rigidbody.velocity = new Vector3(5, 0, 0);
		Input.SetTouches(new Vector2(300, 1000), new Vector2(900, 1000));
		Host.Frame();
		Assert.Equal(5, hero.rigidbody.velocity.x);
		Assert.Equal(0, hero.rigidbody.velocity.y);
	}

	[Fact]
	public void HoldingTheJumpPlaysItsSoundAtMostOnceAQuarterSecond()
	{
		GameObject hero = Hero<PlayerControls>();
		Host.Run(0.5f);
		Input.SetTouches(Jump);
		// Holding the jump for 0.2 s, less than a quarter second, plays the sound once and lifts
		// the hero above 0.5.
		Host.Run(0.2f);
		Assert.Equal(1, Times("sound: Player plays jumpSound"));
		Assert.True(hero.transform.position.y > 0.5f);
	}

	[Fact]
	public void AboveTheGroundTheJumpZonePushesByPropulsionInsteadOfJumping()
	{
		// Starting at height 3, the hero is off the ground, so the jump zone pushes with
		// propulsion 30 (y speed 3.5–4.5 after 0.2 s) and plays no jump sound.
		GameObject hero = Hero<PlayerControls>(height: 3);
		hero.GetComponent<PlayerControls>().propulsion = 30;
		Input.SetTouches(Jump);
		Host.Run(0.2f);
		Assert.InRange(hero.rigidbody.velocity.y, 3.5f, 4.5f);
		Assert.DoesNotContain("jumpSound", Printed);
	}

	[Fact]
	public void StandingStillHandsTheHeroToTheMenuAnimatorAndMovingHandsItBack()
	{
		Hero<PlayerControls>();
		// After 2.4 s without moving, PlayerAnimator is still active; by 2.6 s the menu animator
		// takes over, and a walk touch hands control back within 0.1 s.
		Host.Run(2.4f);
		Assert.True(PlayerAnimator.Activo);
		Assert.False(PlayerAnimatorMenu.Activo);
		Host.Run(0.2f);
		Assert.True(PlayerAnimatorMenu.Activo);
		Assert.False(PlayerAnimator.Activo);
		Input.SetTouches(WalkRight);
		Host.Run(0.1f);
		Assert.True(PlayerAnimator.Activo);
		Assert.False(PlayerAnimatorMenu.Activo);
	}
}

/// <summary>The hero's sprite animation.</summary>
public class HeroSpriteAnimation : Scene
{
	static GameObject Hero<T>() where T : Component, new()
	{
		GameObject hero = new GameObject("Player");
		// Gravity is off so the velocity set by Moving stays as it is for the animator to read.
		hero.AddComponent<Rigidbody>().useGravity = false;
		hero.AddComponent<Renderer>();
		Wire(hero.AddComponent<T>());
		return hero;
	}

	/// <summary>
	/// Sets the velocity, runs one 60 fps frame by default and returns the current texture.
	/// </summary>
	static string Moving(GameObject hero, float x, float y, float seconds = 1 / 60f)
	{
		hero.rigidbody.velocity = new Vector3(x, y, 0);
		Host.Run(seconds);
		return Texture(hero);
	}

	[Fact]
	public void HeroSpriteAnimation_TexturesFollowTheVelocityAndFacing()
	{
		// PlayerAnimator animates only while its static Activo is set; without it the texture
		// stays null, as the next test shows.
		PlayerAnimator.Activo = true;
		GameObject hero = Hero<PlayerAnimator>();
		Assert.Equal("right1", Moving(hero, 3, 0));
		Assert.Equal(new[] { "right1", "right2", "right1", "right2" }, Shown(hero, 0.5f).Take(4));
		// Facing right stores the key "D"; turning left stores "I" and deletes "D".
		Assert.True(PlayerPrefs.HasKey("D"));
		Assert.StartsWith("left", Moving(hero, -3, 0));
		Assert.True(PlayerPrefs.HasKey("I"));
		Assert.False(PlayerPrefs.HasKey("D"));
		Assert.Equal("jumpUpLeft", Moving(hero, 0, 5));
		Assert.Equal("jumpDownLeft", Moving(hero, 0, -5));
		// An x speed of 0.2 counts as idle and keeps the last facing, so the picture is idleLeft.
		Assert.Equal("idleLeft", Moving(hero, 0.2f, 0));
		Assert.Equal("jumpUpRight", Moving(hero, 3, 5));
		Assert.Equal("idleRight", Moving(hero, 0, 0));
	}

	[Fact]
	public void PlayerAnimatorWaitsWhileItIsNotActive()
	{
		GameObject hero = Hero<PlayerAnimator>();
		Assert.Null(Moving(hero, 3, 0, 0.5f));
	}

	[Fact]
	public void PlayerAnimatorJetAnimatesWithoutTheFlag()
	{
		GameObject hero = Hero<PlayerAnimatorJet>();
		Assert.Equal("left1", Moving(hero, -3, 0));
		// Another 0.15 s of walking left moves on from left1 to left2.
		Assert.Equal("left2", Moving(hero, -3, 0, 0.15f));
		Assert.True(PlayerPrefs.HasKey("I"));
		Assert.Equal("idleLeft", Moving(hero, 0, 0));
		Assert.Equal("jumpDownLeft", Moving(hero, 0, -5));
		Assert.Equal("jumpUpRight", Moving(hero, 3, 5));
		Assert.True(PlayerPrefs.HasKey("D"));
	}
}

/// <summary>The menu's and the shop's hero loops.</summary>
public class MenuAndShopHeroLoops : Scene
{
	static GameObject Hero<T>() where T : Component, new()
	{
		GameObject hero = new GameObject("Player");
		hero.AddComponent<Renderer>();
		Wire(hero.AddComponent<T>());
		return hero;
	}

	/// <summary>The counter grows by 0.1 a frame at frameSpeed 6 and 60 frames a second.</summary>
	static string At(GameObject hero, ref int frame, int counterTenths)
	{
		// Runs only the frames between the last count and the target, for example from 3 to 7 it
		// runs 4/60 s, then records the new count.
		Host.Run((counterTenths - frame) / 60f);
		frame = counterTenths;
		return Texture(hero);
	}

	static void PlaysTheLoop(GameObject hero)
	{
		// The expected loop faces right on imagen1 and imagen2, turns left by count 14.2 (imagen4,
		// key "I"), faces right again on imagen1 at 28.5, waves with saludar and saludar2, and is
		// back on imagen1 at 54.3.
		int frame = 0;
		Assert.Equal("imagen1", At(hero, ref frame, 3));
		Assert.True(PlayerPrefs.HasKey("D"));
		Assert.Equal("imagen2", At(hero, ref frame, 7));
		Assert.Equal("imagen4", At(hero, ref frame, 142));
		Assert.True(PlayerPrefs.HasKey("I"));
		Assert.False(PlayerPrefs.HasKey("D"));
		Assert.Equal("imagen6", At(hero, ref frame, 160));
		Assert.Equal("imagen1", At(hero, ref frame, 285));
		Assert.True(PlayerPrefs.HasKey("D"));
		Assert.Equal("saludar", At(hero, ref frame, 365));
		Assert.Equal("saludar2", At(hero, ref frame, 375));
		Assert.Equal("saludar", At(hero, ref frame, 538));
		Assert.Equal("imagen1", At(hero, ref frame, 543));
	}

	[Fact]
	public void MenuAndShopHeroLoops_TheMenuHeroTurnsAndWaves()
	{
		// The menu loop runs only with PlayerAnimatorMenu.Activo set; the shop loop runs without
		// setting its flag.
		PlayerAnimatorMenu.Activo = true;
		PlaysTheLoop(Hero<PlayerAnimatorMenu>());
	}

	[Fact]
	public void TheShopHeroLoopRunsWithItsScene() => PlaysTheLoop(Hero<PlayerAnimatorShop>());

	[Fact]
	public void TheLoopsHoldWhileTheirFlagIsOff()
	{
		GameObject menu = Hero<PlayerAnimatorMenu>();
		GameObject shop = Hero<PlayerAnimatorShop>();
		Host.Run(0.2f);
		// The shop flag is static and shared by all tests, so the finally block restores it even
		// when an assert fails.
		PlayerAnimatorShop.Activo = false;
		try
		{
			// With its flag off for 1 s, the shop hero stays on imagen3 and the menu hero never
			// gets a texture.
			Host.Run(1);
			Assert.Null(Texture(menu));
			Assert.Equal("imagen3", Texture(shop));
		}
		finally
		{
			PlayerAnimatorShop.Activo = true;
		}
	}
}
