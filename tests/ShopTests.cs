/*
 * Tests the shop scripts that equip costume parts and the scripts that read the choice back. Items
 * are built by Item with their key fields set by name, and their sound objects are given clips
 * named after the field so plays can be counted. A main camera is added for every test so Click
 * can turn world points into screen clicks; the first item sits at x 0 and the second is moved to
 * x 2. Equipped reads the state from the Unequip and Equip objects, and the PlayerPrefs keys are
 * checked after each click.
 */
using UnityEngine;
using Xunit;

/// <summary>The costume shop.</summary>
public class CostumeShop : Scene
{
	/// <summary>
	/// Click needs this camera at (0, 0, -10) to map world points to pixels.
	/// </summary>
	public CostumeShop() => MainCamera();

	static T Item<T>(params object[] fields) where T : Component
	{
		T item = Script<T>(Make(typeof(T).Name), fields);
		// Only the sound fields that the item type declares get an AudioSource; types without
		// Sonido3 are skipped.
		foreach (string sound in new[] { "Sonido", "Sonido3" })
			if (item.GetType().GetField(sound) != null)
				((GameObject)Field(item, sound)).AddComponent<AudioSource>().clip = new AudioClip { name = sound };
		return item;
	}

	/// <summary>
	/// An item counts as equipped when its Unequip object shows and its Equip object is hidden.
	/// </summary>
	static bool Equipped(Component item) => ((GameObject)Field(item, "Unequip")).activeSelf && !((GameObject)Field(item, "Equip")).activeSelf;

	[Fact]
	public void CostumeShop_EquipAndUnequipAHat()
	{
		ShopEquiparHeadNormal hat = Item<ShopEquiparHeadNormal>("PrefsPoner", "Sombrero", "quitar", "Gorra");
		PlayerPrefs.SetInt("Gorra", 1);
		// Keys already set for other items are deleted when the hat is equipped; unequipping
		// deletes Sombrero and sets Normal.
		PlayerPrefs.SetInt("Batman", 1);
		Host.Frame();
		Assert.False(Equipped(hat));
		Click(0, 0);
		// An extra frame after the click lets the item update its Equip and Unequip objects before
		// the check.
		Host.Frame();
		Assert.True(Equipped(hat));
		Assert.False(PlayerPrefs.HasKey("Gorra") || PlayerPrefs.HasKey("Batman"));
		Assert.Contains("sound: Sonido plays Sonido", Printed);
		Click(0, 0);
		Host.Frame();
		Assert.False(Equipped(hat));
		Assert.False(PlayerPrefs.HasKey("Sombrero"));
		Assert.True(PlayerPrefs.HasKey("Normal"));
	}

	[Fact]
	public void MasksKeepTheFixedKeysAndSoundAsTheyAreMeant()
	{
		ShopEquiparMascara mask = Item<ShopEquiparMascara>("PrefsPoner", "Mascara", "quitar", "Antifaz");
		ShopEquiparMascaraNormal plain = Item<ShopEquiparMascaraNormal>("PrefsPoner", "Antifaz", "quitar", "Mascara");
		plain.transform.position = new Vector3(2, 0, 0);
		PlayerPrefs.SetInt("Iron", 1);
		Click(0, 0);
		Host.Frame();
		Assert.True(Equipped(mask));
		// Equipping the mask keeps the Iron key; equipping the plain mask at x 2 unequips the
		// mask.
		Assert.True(PlayerPrefs.HasKey("Iron"));
		Click(2, 0);
		Host.Frame();
		Assert.True(Equipped(plain));
		Assert.False(Equipped(mask));
		Click(2, 0);
		Click(0, 0);
		Click(0, 0);
		// Over the five clicks, Sonido plays three times and Sonido3 once.
		Assert.Equal(3, Times("sound: Sonido plays Sonido"));
		Assert.Equal(1, Times("sound: Sonido3 plays Sonido3"));
	}

	[Fact]
	public void EyesMarkTheirChoiceWithN()
	{
		ShopEquiparOjos eyes = Item<ShopEquiparOjos>("PrefsPoner", "Ojos", "quitar", "Gafas");
		ShopEquiparOjosNormal plain = Item<ShopEquiparOjosNormal>("quitar", "Ojos");
		plain.transform.position = new Vector3(2, 0, 0);
		PlayerPrefs.SetInt("Viernes", 1);
		PlayerPrefs.SetInt("Gafas", 1);
		Host.Frame();
		// Before any click, the plain eyes already show as equipped.
		Assert.True(Equipped(plain));
		Click(0, 0);
		Host.Frame();
		Assert.True(Equipped(eyes));
		Assert.False(Equipped(plain));
		// Equipping the eyes sets N and Normal and deletes Viernes and Gafas; choosing the plain
		// eyes deletes N again.
		Assert.True(PlayerPrefs.HasKey("N") && PlayerPrefs.HasKey("Normal"));
		Assert.False(PlayerPrefs.HasKey("Viernes") || PlayerPrefs.HasKey("Gafas"));
		Click(2, 0);
		Host.Frame();
		Assert.True(Equipped(plain));
		Assert.False(Equipped(eyes));
		Assert.False(PlayerPrefs.HasKey("N"));
		Click(0, 0);
		Click(0, 0);
		Assert.Contains("sound: Sonido3 plays Sonido3", Printed);
		Assert.False(PlayerPrefs.HasKey("N"));
	}

	[Fact]
	public void AnItemNamedByAFixedKeyUnequipsToo()
	{
		// Items whose PrefsPoner is Batman or Iron still unequip on a second click: the eyes leave
		// no N key and play Sonido3 once, and the hat leaves Normal set.
		ShopEquiparOjos eyes = Item<ShopEquiparOjos>("PrefsPoner", "Batman");
		ShopEquiparHeadNormal hat = Item<ShopEquiparHeadNormal>("PrefsPoner", "Iron");
		hat.transform.position = new Vector3(2, 0, 0);
		Click(0, 0);
		Host.Frame();
		Assert.True(Equipped(eyes));
		Click(0, 0);
		Host.Frame();
		Assert.False(Equipped(eyes));
		Assert.False(PlayerPrefs.HasKey("N"));
		Assert.Equal(1, Times("sound: Sonido3 plays Sonido3"));
		Click(2, 0);
		Host.Frame();
		Assert.True(Equipped(hat));
		Click(2, 0);
		Host.Frame();
		Assert.False(Equipped(hat));
		Assert.True(PlayerPrefs.HasKey("Normal"));
	}

	[Fact]
	public void TheHeroWearsTheEquippedItemOnItsFacingSide()
	{
		DesactivarObjetos wearing = Script<DesactivarObjetos>(new GameObject("Sombrero"), "Prefs", "Sombrero");
		PlayerPrefs.SetInt("D", 1);
		Host.Frame();
		Assert.False(wearing.RightObject.activeSelf || wearing.LeftObject.activeSelf);
		PlayerPrefs.SetInt("Sombrero", 1);
		Host.Frame();
		Assert.True(wearing.RightObject.activeSelf);
		Assert.False(wearing.LeftObject.activeSelf);
		PlayerPrefs.DeleteKey("D");
		PlayerPrefs.SetInt("I", 1);
		Host.Frame();
		Assert.True(wearing.LeftObject.activeSelf);
		Assert.False(wearing.RightObject.activeSelf);
	}

	[Fact]
	public void ABadgeShowsOnlyWhenItsKeyExists()
	{
		PlayerPrefs.SetInt("nivel1", 1);
		GameObject won = new GameObject("Estrella1");
		won.AddComponent<Renderer>();
		won.AddComponent<EstrellasMenu>().codigo = "nivel1";
		GameObject missing = new GameObject("Estrella2");
		missing.AddComponent<Renderer>();
		missing.AddComponent<EstrellasMenu>().codigo = "nivel2";
		Host.Frame();
		// Only the badge whose codigo key exists keeps its renderer enabled.
		Assert.True(won.renderer.enabled);
		Assert.False(missing.renderer.enabled);
	}
}
