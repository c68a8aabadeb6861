/*
 * These tests build an Arkanoid field in the constructor and drive it frame by frame with Host.Run
 * and Host.Frame, checking score, lives, signs, ball state and paddle speed. The field has a
 * paddle with ArkanoidPlayerControls and a kinematic ball whose ArkanoidBola is linked to the
 * paddle and needs 2 points. The rally test follows one timeline: the ball rests at the paddle's
 * x, is launched about 3 s later, breaks a brick, is lost when a touch drags the paddle away, and
 * is relaunched to break the last brick. The tests set the static Player.puntos and Muerte.Vidas
 * themselves before they assert on them.
 */
using UnityEngine;
using Xunit;

/// <summary>The Arkanoid minigame.</summary>
public class ArkanoidMinigame : Scene
{
	/// <summary>
	/// xUnit creates a new class instance for every test, so each test gets a fresh paddle and ball
	/// from the constructor.
	/// </summary>
	readonly GameObject paddle, ball;
	readonly ArkanoidBola bola;

	public ArkanoidMinigame()
	{
		// The paddle starts at x 2, so the rally test expects the resting ball at (2, 0, 0) after
		// the first frame.
		paddle = Make("Paleta", "Untagged", 2, -5);
		paddle.transform.localScale = new Vector3(4, 1, 1);
		paddle.AddComponent<Rigidbody2D>();
		paddle.AddComponent<AudioSource>();
		Wire(paddle.AddComponent<ArkanoidPlayerControls>());
		ball = Make("Bola", "Untagged", 0, 3);
		ball.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		// A bounciness of 1 lets the ball rebound off walls and bricks without losing speed.
		ball.collider.sharedMaterial = new PhysicMaterial { bounciness = 1 };
		// The ball stays kinematic while it waits on the paddle; the rally test expects it still
		// kinematic at 2.9 s and launched by 3.1 s.
		ball.AddComponent<Rigidbody2D>().isKinematic = true;
		ball.AddComponent<AudioSource>();
		// The field values are given as name/value pairs; PuntosNecesarios 2 matches the two
		// bricks, so the second broken brick brings the win sign.
		bola = Script<ArkanoidBola>(ball, "PuntosNecesarios", 2, "fuerza", 1f, "playerObject", paddle);
		// Both signs start hidden so the tests can see when the game turns them on.
		Hidden(bola.Cartelmuerte);
		Hidden(bola.Cartelganar);
	}

	/// <summary>
	/// Makes a named object at (x, y) scaled to width by height, used for walls, ceiling, bricks
	/// and ground.
	/// </summary>
	static GameObject Box(string name, float x, float y, float width, float height)
	{
		GameObject box = Make(name, "Untagged", x, y);
		box.transform.localScale = new Vector3(width, height, 1);
		return box;
	}

	[Fact]
	public void ArkanoidMinigame_ARallyBreaksTheBricksAndALostBallCostsALife()
	{
		// Side walls at x ±6.5 and a ceiling at y 8.5 keep the ball inside the field.
		Box("Pared", -6.5f, 0, 1, 20);
		Box("Pared", 6.5f, 0, 1, 20);
		Box("Techo", 0, 8.5f, 14, 1);
		GameObject first = Box("Ladrillo", 4, 5, 2, 1), second = Box("Ladrillo", 4, 7, 2, 1);
		// The chained assignment gives both bricks one hit each, so any brick the ball touches
		// breaks and scores.
		first.AddComponent<ArkanoidGolpeado>().golpes = second.AddComponent<ArkanoidGolpeado>().golpes = 1;
		Muerte.Vidas = 2;
		// Puntos is set to 5 so the assert after the first frame shows that the minigame resets
		// the score to 0.
		Player.puntos = 5;
		Host.Frame();
		Assert.Equal(0, Player.puntos);
		Assert.Equal(new Vector3(2, 0, 0), ball.transform.position);
		// Runs the clock to just before the launch (2.9 s) and then past it (3.1 s); the ball
		// starts with velocity (2, 6).
		Host.Run(2.9f);
		Assert.True(ball.rigidbody2D.isKinematic);
		Host.Run(0.2f);
		Assert.Equal(new Vector2(2, 6), ball.rigidbody2D.velocity);
		Host.Run(0.7f);
		Assert.True(first == null);
		Assert.Equal(1, Player.puntos);
		// After the first brick breaks, the ball is expected to head back down at (3, -7).
		Assert.Equal(new Vector2(3, -7), ball.rigidbody2D.velocity);
		// A touch at (100, 300) falls in the left zone, so the paddle moves left for 0.6 s and
		// misses the falling ball.
		Input.SetTouches(new Vector2(100, 300));
		Host.Run(0.6f);
		Input.SetTouches();
		Host.Run(1.2f);
		// Losing the ball costs one life, puts the ball back at the paddle's x at y 0, and makes
		// it kinematic again until the next launch.
		Assert.Equal(1, Muerte.Vidas);
		Assert.Equal(new Vector3(paddle.transform.position.x, 0, 0), ball.transform.position);
		Assert.True(ball.rigidbody2D.isKinematic);
		Host.Run(3.1f);
		Assert.False(ball.rigidbody2D.isKinematic);
		Assert.False(bola.Cartelganar.activeSelf);
		// Five seconds is long enough for the ball to reach the second brick; this makes 2 points,
		// shows the win sign and hides the GUI, lives and loss sign while lives stay at 1.
		Host.Run(5);
		Assert.True(second == null);
		Assert.Equal(2, Player.puntos);
		Assert.True(bola.Cartelganar.activeSelf);
		Assert.False(bola.Gui.activeSelf || bola.VIDAS.activeSelf || bola.Cartelmuerte.activeSelf);
		Assert.Equal(1, Muerte.Vidas);
	}

	/// <summary>
	/// With golpes 2 the first touch from "Bola" leaves the brick and the score alone, and the
	/// second destroys it and adds one point.
	/// </summary>
	[Fact]
	public void ABrickTakesGolpesHitsThenScores()
	{
		GameObject brick = Make("Ladrillo", "Untagged", 0, 5);
		brick.AddComponent<ArkanoidGolpeado>().golpes = 2;
		Touch(brick, "Bola");
		Assert.NotNull(brick);
		Assert.Equal(0, Player.puntos);
		Touch(brick, "Bola");
		// The comparison with null goes through Unity's equality operator, which is true for a
		// destroyed object.
		Assert.True(brick == null);
		Assert.Equal(1, Player.puntos);
	}

	/// <summary>
	/// BorrarVidas is added before the run; with it in the scene, a ball dropped below the paddle
	/// brings the loss sign, the MORIR sound and hidden GUI and lives rather than a relaunch.
	/// </summary>
	[Fact]
	public void ALostBallWithNoLivesShowsTheLossSign()
	{
		Muerte.Vidas = 2;
		new GameObject("Reglas").AddComponent<BorrarVidas>();
		// Waits past the 3 s launch so the ball is in play before it is moved to y -9, below the
		// paddle at y -5.
		Host.Run(3.1f);
		ball.transform.position = new Vector3(0, -9, 0);
		Host.Frame();
		Assert.True(bola.Cartelmuerte.activeSelf);
		Assert.False(bola.Gui.activeSelf || bola.VIDAS.activeSelf);
		Assert.Contains("sound: Bola plays MORIR", Printed);
	}

	/// <summary>
	/// The touch zones match the hero's: (300, 300) speeds right up to 14–14.8 within 0.5 s, and
	/// (100, 300) from a positive speed gives -0.8 in one frame.
	/// </summary>
	[Fact]
	public void ThePaddleMovesByTheTouchZones()
	{
		Input.SetTouches(new Vector2(300, 300));
		Host.Run(0.5f);
		Assert.InRange(paddle.rigidbody2D.velocity.x, 14, 14.8f);
		Input.SetTouches(new Vector2(100, 300));
		Host.Frame();
		Assert.Equal(-0.8f, paddle.rigidbody2D.velocity.x, 3);
		// A touch at (300, 1000) lies outside every zone, so the speed stays at -0.8; with no
		// touch at all it falls to 0.
		Input.SetTouches(new Vector2(300, 1000));
		Host.Frame();
		Assert.Equal(-0.8f, paddle.rigidbody2D.velocity.x, 3);
		Input.SetTouches();
		Host.Frame();
		Assert.Equal(0, paddle.rigidbody2D.velocity.x);
		// With ground below and propulsion 50, a touch at (800, 300) is expected to give an upward
		// speed of 5 after 0.1 s.
		Box("Suelo", 0, -8, 40, 1);
		paddle.GetComponent<ArkanoidPlayerControls>().propulsion = 50;
		Input.SetTouches(new Vector2(800, 300));
		Host.Run(0.1f);
		Assert.Equal(5, paddle.rigidbody2D.velocity.y, 3);
	}
}
