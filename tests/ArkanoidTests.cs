using UnityEngine;
using Xunit;

/// <summary>Job 12: the Arkanoid minigame.</summary>
public class ArkanoidMinigame : Scene
{
	readonly GameObject paddle, ball;
	readonly ArkanoidBola bola;

	public ArkanoidMinigame()
	{
		paddle = Make("Paleta", "Untagged", 2, -5);
		paddle.AddComponent<Rigidbody2D>();
		paddle.AddComponent<Rigidbody>().useGravity = false;
		paddle.AddComponent<AudioSource>();
		Wire(paddle.AddComponent<ArkanoidPlayerControls>());
		ball = Make("Bola", "Untagged", 0, 3);
		ball.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		ball.AddComponent<Rigidbody2D>().isKinematic = true;
		ball.AddComponent<AudioSource>();
		bola = Script<ArkanoidBola>(ball, "PuntosNecesarios", 2, "fuerza", 1f, "playerObject", paddle);
		Hidden(bola.Cartelmuerte);
		Hidden(bola.Cartelganar);
	}

	[Fact]
	public void ArkanoidMinigame_TheBallLaunchesAndBricksScore()
	{
		Player.puntos = 5;
		Host.Frame();
		Assert.Equal(0, Player.puntos);
		Assert.Equal(new Vector3(2, 0, 0), ball.transform.position);
		Host.Run(2.9f);
		Assert.True(ball.rigidbody2D.isKinematic);
		Host.Run(0.2f);
		Assert.False(ball.rigidbody2D.isKinematic);
		Assert.Equal(new Vector2(2, 6), ball.rigidbody2D.velocity);
		GameObject brick = Make("Ladrillo", "Untagged", 0, 5);
		brick.AddComponent<ArkanoidGolpeado>().golpes = 2;
		Touch(brick, "Bola");
		Assert.NotNull(brick);
		Assert.Equal(0, Player.puntos);
		Touch(brick, "Bola");
		Assert.True(brick == null);
		Assert.Equal(1, Player.puntos);
		Assert.False(bola.Cartelganar.activeSelf);
		Player.puntos = 2;
		Host.Frame();
		Assert.True(bola.Cartelganar.activeSelf);
		Assert.False(bola.Gui.activeSelf || bola.VIDAS.activeSelf);
	}

	[Fact]
	public void EveryHitSpeedsTheBallUpByFuerza()
	{
		ball.rigidbody2D.isKinematic = false;
		ball.rigidbody2D.velocity = new Vector2(3, -4);
		Touch(ball, "Ladrillo");
		Assert.Equal(new Vector2(4, -5), ball.rigidbody2D.velocity);
	}

	[Fact]
	public void ALostBallCostsALifeAndRelaunches()
	{
		Muerte.Vidas = 1;
		Host.Run(3.1f);
		ball.transform.position = new Vector3(0, -9, 0);
		Host.Frame();
		Assert.Equal(0, Muerte.Vidas);
		Assert.Equal(new Vector3(2, 0, 0), ball.transform.position);
		Assert.True(ball.rigidbody2D.isKinematic);
		Host.Run(3.1f);
		Assert.False(ball.rigidbody2D.isKinematic);
		Assert.False(bola.Cartelmuerte.activeSelf);
	}

	[Fact]
	public void ALostBallWithNoLivesShowsTheLossSign()
	{
		Muerte.Vidas = 2;
		new GameObject("Reglas").AddComponent<BorrarVidas>();
		Host.Run(3.1f);
		ball.transform.position = new Vector3(0, -9, 0);
		Host.Frame();
		Assert.True(bola.Cartelmuerte.activeSelf);
		Assert.False(bola.Gui.activeSelf || bola.VIDAS.activeSelf);
		Assert.Contains("sound: Bola plays MORIR", Printed);
	}

	[Fact]
	public void ThePaddleMovesByTheTouchZones()
	{
		Input.SetTouches(new Vector2(300, 300));
		Host.Run(0.5f);
		Assert.InRange(paddle.rigidbody2D.velocity.x, 14, 14.8f);
		Input.SetTouches(new Vector2(100, 300));
		Host.Frame();
		Assert.Equal(-0.8f, paddle.rigidbody2D.velocity.x, 3);
		Input.SetTouches(new Vector2(300, 1000));
		Host.Frame();
		Assert.Equal(-0.8f, paddle.rigidbody2D.velocity.x, 3);
		Input.SetTouches();
		Host.Frame();
		Assert.Equal(0, paddle.rigidbody2D.velocity.x);
	}
}
