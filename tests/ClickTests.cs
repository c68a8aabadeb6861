/*
 * Each clickable script is put on its own object at a chosen x with an AudioSource, its fields are
 * set by name, and then Click at world coordinates checks which linked objects are shown or hidden
 * and which sounds play. The pause menu test runs one sequence: pause, wait for time to slow down,
 * resume, pause again, then leave to "Menu".
 */
using UnityEngine;
using Xunit;

/// <summary>The objects a click acts on.</summary>
public class ClickableObjects : Scene
{
	/// <summary>
	/// Every test here clicks, so the constructor sets up a main camera first.
	/// </summary>
	public ClickableObjects() => MainCamera();

	/// <summary>
	/// Names the object after the script type and passes the name/value field pairs on to Script.
	/// </summary>
	static T Button<T>(float x, params object[] fields) where T : Component
	{
		GameObject button = Make(typeof(T).Name, "Untagged", x, 0);
		button.AddComponent<AudioSource>();
		return Script<T>(button, fields);
	}

	[Fact]
	public void ClickableObjects_AClickShowsAndHidesWhatTheButtonNames()
	{
		ActivarFondoShop fondo = Button<ActivarFondoShop>(0);
		Hidden(fondo.Visible);
		// A click at (0, 3) misses the button at the origin, so everything keeps its starting
		// state.
		Click(0, 3);
		Assert.False(fondo.Visible.activeSelf);
		Assert.True(fondo.Invisible.activeSelf);
		// A click on the button shows Visible and hides both Invisible and Invisible2.
		Click(0, 0);
		Assert.True(fondo.Visible.activeSelf);
		Assert.False(fondo.Invisible.activeSelf || fondo.Invisible2.activeSelf);
	}

	[Fact]
	public void ClicksHideAtOnceOrShowAfterTheirTime()
	{
		// activar and animar both sit at x -2, and a click at (-2, 0) is expected to show
		// activar's Objeto after its 1 s and animar's animado only after its 2 s.
		ActivarObjetoPulsar activar = Button<ActivarObjetoPulsar>(-2, "tiempo", 1f);
		BorrarObjetoPulsar borrar = Button<BorrarObjetoPulsar>(0);
		DesactivarObjetoPulsar desactivar = Button<DesactivarObjetoPulsar>(2);
		AnimacionPulsar animar = Button<AnimacionPulsar>(-2, "tiempo", 2);
		Hidden(activar.Objeto);
		Click(-2, 0);
		Assert.False(activar.Objeto.activeSelf || animar.animado.activeSelf);
		Host.Run(1.1f);
		Assert.True(activar.Objeto.activeSelf);
		Assert.False(animar.animado.activeSelf);
		Host.Run(1);
		Assert.True(animar.animado.activeSelf);
		// Before their clicks, the objects of borrar and desactivar are still shown; each click
		// then hides its object at once.
		Assert.True(borrar.Objeto.activeSelf && desactivar.Objeto.activeSelf);
		Click(0, 0);
		Click(2, 0);
		Assert.False(borrar.Objeto.activeSelf || desactivar.Objeto.activeSelf);
	}

	[Fact]
	public void TheShopArrowAndTheErrorButtonSound()
	{
		ShopFlecha arrow = Button<ShopFlecha>(0);
		sonarerror error = Button<sonarerror>(2);
		// The clips are named so their plays can be found in Printed as "sound: <object> plays
		// <clip>".
		arrow.Sonido2.AddComponent<AudioSource>().clip = new AudioClip { name = "pasar" };
		error.ERROR.AddComponent<AudioSource>().clip = new AudioClip { name = "error" };
		foreach (GameObject g in new[] { arrow.Visible, arrow.Visible2, arrow.Visible3 })
			Hidden(g);
		Click(0, 0);
		Assert.True(arrow.Visible.activeSelf && arrow.Visible2.activeSelf && arrow.Visible3.activeSelf);
		// A click on the arrow shows its three Visible objects, hides both Invisible objects and
		// also hides the arrow itself.
		Assert.False(arrow.Invisible.activeSelf || arrow.Invisible2.activeSelf || arrow.gameObject.activeSelf);
		Assert.Contains("sound: Sonido2 plays pasar", Printed);
		// The arrow click must not play the error clip; that clip plays only after the click on
		// sonarerror at x 2.
		Assert.DoesNotContain("plays error", Printed);
		Click(2, 0);
		Assert.Contains("sound: ERROR plays error", Printed);
	}
}

/// <summary>The pause menu.</summary>
public class PauseMenu : Scene
{
	[Fact]
	public void PauseMenu_PauseResumeAndLeave()
	{
		MainCamera();
		GameObject pauseButton = Make("Pausa", "Untagged", -2, 0);
		// The Renderer lets the test check that pausing hides the pause button.
		pauseButton.AddComponent<Renderer>();
		PausarNivel pause = Script<PausarNivel>(pauseButton, "animacion", "Entrar");
		// Hidden returns the sign, and the sign gets an Animation so the "Entrar" play is recorded
		// in Printed.
		Hidden(pause.Cartel).AddComponent<Animation>();
		// PausarBack gets the same sign and the pause button so it can hide one and show the other
		// again.
		PausarBack back = Script<PausarBack>(Make("Volver", "Untagged", 0, 0), "Cartel", pause.Cartel, "animacion", "Salir", "Pausar", pauseButton);
		PausaExit exit = Script<PausaExit>(Make("Salir", "Untagged", 2, 0), "nivel", "Menu");
		Click(-2, 0);
		Assert.True(pause.Cartel.activeSelf);
		Assert.Contains("animation: Cartel plays Entrar", Printed);
		Assert.False(pauseButton.renderer.enabled);
		// Time keeps its normal scale on the click and drops to 0.0001 only after 0.3 s, when
		// pause.This is also hidden.
		Assert.Equal(1, Time.timeScale);
		Host.Run(0.3f);
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.False(pause.This.activeSelf);
		// Resuming brings timeScale back to 1 and shows and enables the pause button again.
		Click(0, 0);
		Assert.Equal(1, Time.timeScale);
		Assert.True(pauseButton.activeSelf && pauseButton.renderer.enabled);
		Click(-2, 0);
		Host.Run(0.3f);
		// The "Volar" key is stored just before leaving; the exit button is expected to delete it,
		// restore timeScale, load "Menu" and remove the exit and back objects.
		PlayerPrefs.SetInt("Volar", 1);
		Click(2, 0);
		Assert.Equal(1, Time.timeScale);
		Assert.False(PlayerPrefs.HasKey("Volar"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(exit == null && back == null);
	}
}
