// The controls page of the settings menu (scene files are not written): the two BindingControllers, each player's
// UI_BindingScreen with its twelve UI_BindingItem rows, and a ButtonAtlasChanger legend that shows what each control is bound to.
using UnityEngine;

public static class ControlsMenu
{
	// The eight controls a pad can rebind, by the sprite names ButtonAtlasChanger reads them from.
	static readonly string[] controlSprites = { "img_btnactionA", "img_btnactionB", "img_btnactionX", "img_btnactionY",
		"img_btnLT", "img_btnRT", "img_btnLB", "img_btnRB" };

	// parent is the settings section (the object with MenuSettingsManager that GeneralManager shows and hides):
	// the BindingControllers go on it, where AudioUIMenuSettings looks for them (add that after this call).
	public static void Build(Transform parent)
	{
		for (int id = 0; id < 2; id++)
		{
			BindingController controller = parent.gameObject.AddComponent<BindingController>();
			controller.controllerID = id;
			controller.isMenu = true;
		}

		Transform page = Child(parent, "Controls");
		Transform atlases = Child(page, "Atlases");
		UIAtlas xbox = Child(atlases, "Xbox").gameObject.AddComponent<UIAtlas>();
		UIAtlas playstation = Child(atlases, "PlayStation").gameObject.AddComponent<UIAtlas>();
		UIAtlas keyboard = Child(atlases, "Keyboard").gameObject.AddComponent<UIAtlas>();

		for (int id = 0; id < 2; id++)
		{
			Transform panel = Child(page, "P" + (id + 1) + "Bindings");
			UI_BindingScreen screen = panel.gameObject.AddComponent<UI_BindingScreen>();
			screen.controlID = id;
			screen.xboxAtlas = xbox;
			screen.ps4Atlas = playstation;
			screen.keyboardAtlas = keyboard;
			screen.slider = Child(panel, "Scroll").gameObject.AddComponent<UISlider>();
			// Rows 0-7: face buttons, triggers, bumpers; 8-11: the keyboard's four directions.
			screen.displayButtons = new UI_BindingItem[12];
			for (int row = 0; row < 12; row++)
			{
				Transform item = Child(panel, "Row" + row);
				item.gameObject.AddComponent<Animator>();
				UI_BindingItem binding = item.gameObject.AddComponent<UI_BindingItem>();
				binding.keyboardKeyLabel = Child(item, "Key").gameObject.AddComponent<UILabel>();
				binding.keyboardObj = binding.keyboardKeyLabel.gameObject;
				binding.iconSprite = Child(item, "Icon").gameObject.AddComponent<UISprite>();
				binding.joystickObj = binding.iconSprite.gameObject;
				screen.displayButtons[row] = binding;
			}
		}

		Transform legend = Child(page, "Legend");
		ButtonAtlasChanger changer = legend.gameObject.AddComponent<ButtonAtlasChanger>();
		changer.bindingButtons = true;
		changer.atlasXbox = xbox;
		changer.atlasPlaystation = playstation;
		changer.atlasPc = keyboard;
		changer.buttonSpritesP1 = LegendSprites(Child(legend, "P1"));
		changer.buttonSpritesP2 = LegendSprites(Child(legend, "P2"));
	}

	// One sprite per control, each with the label that shows a keyboard key.
	static UISprite[] LegendSprites(Transform parent)
	{
		UISprite[] sprites = new UISprite[controlSprites.Length];
		for (int i = 0; i < sprites.Length; i++)
		{
			Transform button = Child(parent, controlSprites[i]);
			sprites[i] = button.gameObject.AddComponent<UISprite>();
			sprites[i].spriteName = controlSprites[i];
			Child(button, "Key").gameObject.AddComponent<UILabel>();
		}
		return sprites;
	}

	static Transform Child(Transform parent, string name)
	{
		Transform child = new GameObject(name).transform;
		child.SetParent(parent, false);
		return child;
	}
}
