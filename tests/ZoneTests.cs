/*
 * Tests the trigger-zone scripts. Zone makes a trigger object at the origin, named after its
 * script, and wires the script with the given fields. Visit puts a gravity-free body with the
 * given tag at the zone's position and steps once; Leave moves it to (100, 100) and steps again.
 * The tests check what each zone shows, hides, animates, moves or pushes while a body is inside
 * and after it leaves.
 */
using UnityEngine;
using Xunit;

/// <summary>The trigger zones.</summary>
public class TriggerZones : Scene
{
	static GameObject Zone<T>(out T script, params object[] fields) where T : Component
	{
		GameObject zone = Make(typeof(T).Name, "Untagged", 0, 0, trigger: true);
		script = Script<T>(zone, fields);
		return zone;
	}

	[Fact]
	public void TriggerZones_ShowWhileThePlayerIsInside()
	{
		GameObject zone = Zone(out ActivarEntrarDesactivar script);
		Hidden(script.Activar);
		// An Enemigo inside the zone shows nothing; a Player shows Activar while inside and hides
		// it on leaving.
		GameObject enemy = Visit(zone, "Enemigo");
		Assert.False(script.Activar.activeSelf);
		Leave(enemy);
		GameObject player = Visit(zone, "Player");
		Assert.True(script.Activar.activeSelf);
		Leave(player);
		Assert.False(script.Activar.activeSelf);
	}

	[Fact]
	public void ZonesShowAndHideWhatTheyName()
	{
		GameObject stay = Zone(out ActivarEntrar entrar);
		GameObject any = Zone(out ActivarEntrarCualquier cualquier, "Tag", "Caja");
		GameObject gui = Zone(out ActivarEntrarGui toggle);
		GameObject tutorial = Zone(out ActivarEntrarTutorial guide, "animacion", "Salir");
		foreach (GameObject g in new[] { entrar.Activar, cualquier.Activar, toggle.Activar, guide.Activar })
			Hidden(g);
		guide.Activar.AddComponent<Animation>();
		GameObject player = Visit(stay, "Player");
		Assert.True(entrar.Activar.activeSelf && toggle.Activar.activeSelf && guide.Activar.activeSelf);
		Assert.False(cualquier.Activar.activeSelf || toggle.Desactivar.activeSelf);
		// ActivarEntrar shows Activar again on the next step while the Player is still inside.
		Hidden(entrar.Activar);
		Host.Frame(0.02f);
		Assert.True(entrar.Activar.activeSelf);
		// On leaving, the GUI zone swaps Activar for Desactivar, and the tutorial zone plays Salir
		// and hides its object within 0.45 s.
		Leave(player);
		Assert.True(toggle.Desactivar.activeSelf);
		Assert.False(toggle.Activar.activeSelf);
		Assert.Contains("animation: Activar plays Salir", Printed);
		Assert.True(guide.Activar.activeSelf);
		Host.Run(0.45f);
		Assert.False(guide.Activar.activeSelf);
		// The Tag field set to Caja lets this zone react to a Caja body.
		Visit(any, "Caja");
		Assert.True(cualquier.Activar.activeSelf);
	}

	[Fact]
	public void ZonesAnimateWhatTheyName()
	{
		GameObject enable = Zone(out ActivarAnimacionEntrar activar);
		Zone(out AnimacionEntrar animar);
		// The Animation starts disabled, so a visit must enable it.
		activar.Activar.AddComponent<Animation>().enabled = false;
		animar.animado.AddComponent<Animation>().clip = new AnimationClip { name = "Abrir" };
		Visit(enable, "Player");
		Assert.True(activar.Activar.animation.enabled);
		Assert.Contains("animation: animado plays Abrir", Printed);
	}

	[Fact]
	public void ThePlatformLetsThePlayerThroughFromBelow()
	{
		GameObject zone = Zone(out PlataformaPorAbajo platform);
		platform.Caja.AddComponent<BoxCollider>();
		GameObject player = Visit(zone, "Player");
		// The platform's box turns into a trigger while the Player is inside and back into a solid
		// after the Player leaves.
		Assert.True(platform.Caja.collider.isTrigger);
		Leave(player);
		Assert.False(platform.Caja.collider.isTrigger);
	}

	[Fact]
	public void ZonesMoveAndPush()
	{
		GameObject teleport = Zone(out Teletransporte tele, "TargetX", 20f, "TargetY", 5f);
		// The AudioSource lets the teleport sound print; the Player lands on TargetX and TargetY
		// with z 0.
		teleport.AddComponent<AudioSource>();
		GameObject player = Visit(teleport, "Player");
		Assert.Equal(new Vector3(20, 5, 0), player.transform.position);
		Assert.Contains("sound: Teletransporte plays TELETRANSPORTE", Printed);

		GameObject lift = Zone(out CrearFuerza fuerza, "velocidad", 50, "objeto", "Player");
		// The lift is moved onto the Player's new spot at (20, 5), so after 0.2 s the Player is
		// rising faster than 5.
		lift.transform.position = new Vector3(20, 5, 0);
		Host.Run(0.2f);
		Assert.True(player.rigidbody.velocity.y > 5);

		GameObject pushed = Make("Globo");
		pushed.transform.position = new Vector3(-20, 0, 0);
		pushed.AddComponent<Rigidbody>().useGravity = false;
		ForceApplier applier = Script<ForceApplier>(pushed, "potencia", 100f, "potencia2", 200f);
		// potencia 100 and potencia2 200; after a trigger caja, a trigger caja2 and a solid caja,
		// the velocity is expected to be (0, 6, 2).
		Touch(pushed, "caja", trigger: true);
		Touch(pushed, "caja2", trigger: true);
		Touch(pushed, "caja");
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(0, 6, 2), pushed.rigidbody.velocity);
	}
}
