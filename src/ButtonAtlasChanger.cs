/*
 * Keeps NGUI button prompts matching each player's input device. Start records each prompt
 * sprite's authored name and child label. CheckAtlasSwaps then runs again on every connect or
 * disconnect event from the player manager. For each player it picks a PlayStation, Xbox or PC
 * atlas, then either restores a controller sprite or shows a blank key cap whose label holds a key
 * name. The authored sprite name tells which control a prompt stands for, so it is read once
 * before any swap overwrites it. An optional pause set does the same for whichever player last
 * opened the pause or how-to-play screen.
 */
using InControl;
using UnityEngine;

public class ButtonAtlasChanger : MonoBehaviour
{
	[HeaderAttribute("Configurations")]
	public bool bindingButtons;

	public UISprite[] buttonSpritesP1;

	public UISprite[] buttonSpritesP2;

	private string[] buttonSpriteNamesP1;

	private string[] buttonSpriteNamesP2;

	/// <summary>
	/// Atlas chosen per player slot, index 0 for player one and 1 for player two; the controller
	/// swaps read it, so it has to be set before they run.
	/// </summary>
	private UIAtlas[] currentAtlas = new UIAtlas[2];

	private GutsPlayerManager gutsPlayerManager;

	public UIAtlas atlasPlaystation;

	public UIAtlas atlasXbox;

	public UIAtlas atlasPc;

	/// <summary>
	/// Blank key-cap sprite in the PC atlas; keyboard prompts show it and put the key text on the
	/// child label.
	/// </summary>
	private string keyboardBg = "img_greybg2";

	[HeaderAttribute("Pause Options")]
	public bool usesPause;

	private PauseManager pauseManager;

	public UISprite[] buttonSpritesPause;

	private string[] buttonSpriteNamesPause;

	private UILabel[] buttonLabelsPause;

	private UILabel[] buttonLabelsP1;

	private UILabel[] buttonLabelsP2;

	/// <summary>
	/// Player whose prompts the pause set shows; it is kept from the last OnPause and is also used
	/// by the delayed refresh after a device connects.
	/// </summary>
	private int lastPlayerPaused;

	public HowToPlayManager howToPlay;

	/// <summary>
	/// Toggled only in the fallback branches of CheckAtlasSwaps: hidden when the other player holds
	/// the keyboard, shown otherwise; player two's branches leave it alone while player one is
	/// disconnected.
	/// </summary>
	public GameObject specialForKeyboardLabel;

	private void Start()
	{
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
		// Must run before CheckAtlasSwaps, because keyboard swaps replace spriteName with
		// keyboardBg and the authored names have to be captured first.
		SetupSpriteNames();
		CheckAtlasSwaps();
		if (gutsPlayerManager != null)
		{
			gutsPlayerManager.OnDeviceConnect += OnDeviceConnect;
			gutsPlayerManager.OnDeviceDisconnect += OnDeviceDisconnect;
			gutsPlayerManager.OnDeviceCleanDisconnect += OnDeviceCleanDisconnect;
			gutsPlayerManager.OnDeviceCleanReconnect += OnDeviceCleanReconnect;
		}
		if (usesPause)
		{
			pauseManager = Object.FindObjectOfType<PauseManager>();
			if (pauseManager != null)
			{
				pauseManager.OnEnterScreen += OnPause;
			}
			// The how-to-play screen is used as the trigger only when the scene has no
			// PauseManager.
			if (pauseManager == null && howToPlay != null)
			{
				howToPlay.OnEnterScreen += CheckAtlasPauseSwaps;
			}
		}
	}

	private void OnDestroy()
	{
		if (gutsPlayerManager != null)
		{
			gutsPlayerManager.OnDeviceConnect -= OnDeviceConnect;
			gutsPlayerManager.OnDeviceDisconnect -= OnDeviceDisconnect;
			gutsPlayerManager.OnDeviceCleanDisconnect -= OnDeviceCleanDisconnect;
			gutsPlayerManager.OnDeviceCleanReconnect -= OnDeviceCleanReconnect;
		}
		if (usesPause)
		{
			if (pauseManager != null)
			{
				pauseManager.OnEnterScreen -= OnPause;
			}
			if (howToPlay != null)
			{
				howToPlay.OnEnterScreen -= CheckAtlasPauseSwaps;
			}
		}
	}

	public void CheckAtlasSwaps()
	{
		// Without a player manager nothing is swapped and the prompts keep their authored sprites.
		if (!(gutsPlayerManager != null))
		{
			return;
		}
		// Player one connected and listed: the atlas follows its device style, and the PC atlas
		// means keyboard prompts.
		if (!gutsPlayerManager.p1Disconnected && gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players.Count > 0)
		{
			UpdatePlayerAtlas(0);
			for (int i = 0; i < buttonSpritesP1.Length; i++)
			{
				if (currentAtlas[0] == atlasPc)
				{
					SwapToKeyboard(buttonSpritesP1[i], i, 0);
				}
				else
				{
					SwapToController(buttonSpritesP1[i], i, 0);
				}
			}
		}
		else if (!gutsPlayerManager.p2Disconnected && gutsPlayerManager.players.Count == 2 && gutsPlayerManager.players[1].isKeyboard)
		{
			// Player one is not usable, but player two is the second of exactly two players and on
			// keyboard. Player one's prompts then show Xbox controller sprites, so the keyboard
			// hint is hidden.
			currentAtlas[0] = atlasXbox;
			if (specialForKeyboardLabel != null)
			{
				specialForKeyboardLabel.gameObject.SetActive(value: false);
			}
			for (int j = 0; j < buttonSpritesP1.Length; j++)
			{
				SwapToController(buttonSpritesP1[j], j, 0);
			}
		}
		else
		{
			// Every other case, including no players at all, falls back to keyboard prompts with
			// the default key letters.
			if (specialForKeyboardLabel != null)
			{
				specialForKeyboardLabel.gameObject.SetActive(value: true);
			}
			for (int k = 0; k < buttonSpritesP1.Length; k++)
			{
				SwapToKeyboard(buttonSpritesP1[k], k, 0);
			}
		}
		// Player two mirrors player one, with hasPlayer02 and currentAtlas[1].
		if (!gutsPlayerManager.p2Disconnected && gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players.Count > 0)
		{
			UpdatePlayerAtlas(1);
			for (int l = 0; l < buttonSpritesP2.Length; l++)
			{
				if (currentAtlas[1] == atlasPc)
				{
					SwapToKeyboard(buttonSpritesP2[l], l, 1);
				}
				else
				{
					SwapToController(buttonSpritesP2[l], l, 1);
				}
			}
		}
		else if (gutsPlayerManager.p1Disconnected || (gutsPlayerManager.players.Count > 0 && gutsPlayerManager.players[0].isKeyboard))
		{
			// Player two is absent while player one is disconnected or on keyboard, so player two
			// gets Xbox prompts. The label is touched only while player one is connected, and
			// because this half runs second, its setting overrides player one's.
			currentAtlas[1] = atlasXbox;
			if (specialForKeyboardLabel != null && !gutsPlayerManager.p1Disconnected)
			{
				specialForKeyboardLabel.gameObject.SetActive(value: false);
			}
			for (int m = 0; m < buttonSpritesP2.Length; m++)
			{
				SwapToController(buttonSpritesP2[m], m, 1);
			}
		}
		else
		{
			if (specialForKeyboardLabel != null && !gutsPlayerManager.p1Disconnected)
			{
				specialForKeyboardLabel.gameObject.SetActive(value: true);
			}
			for (int n = 0; n < buttonSpritesP2.Length; n++)
			{
				SwapToKeyboard(buttonSpritesP2[n], n, 1);
			}
		}
	}

	private void SetupSpriteNames()
	{
		// The name and label arrays match the sprite arrays index for index. Null sprite slots
		// leave null entries, which the swaps never read because they return early on a null
		// sprite.
		buttonSpriteNamesP1 = new string[buttonSpritesP1.Length];
		buttonLabelsP1 = new UILabel[buttonSpritesP1.Length];
		for (int i = 0; i < buttonSpritesP1.Length; i++)
		{
			if (buttonSpritesP1[i] != null)
			{
				buttonSpriteNamesP1[i] = buttonSpritesP1[i].spriteName;
				buttonLabelsP1[i] = buttonSpritesP1[i].gameObject.GetComponentInChildren<UILabel>();
			}
		}
		buttonSpriteNamesP2 = new string[buttonSpritesP2.Length];
		buttonLabelsP2 = new UILabel[buttonSpritesP2.Length];
		for (int j = 0; j < buttonSpritesP2.Length; j++)
		{
			if (buttonSpritesP2[j] != null)
			{
				buttonSpriteNamesP2[j] = buttonSpritesP2[j].spriteName;
				buttonLabelsP2[j] = buttonSpritesP2[j].gameObject.GetComponentInChildren<UILabel>();
			}
		}
		if (usesPause)
		{
			buttonSpriteNamesPause = new string[buttonSpritesPause.Length];
			buttonLabelsPause = new UILabel[buttonSpritesPause.Length];
			for (int k = 0; k < buttonSpritesPause.Length; k++)
			{
				if (buttonSpritesPause[k] != null)
				{
					buttonSpriteNamesPause[k] = buttonSpritesPause[k].spriteName;
					buttonLabelsPause[k] = buttonSpritesPause[k].gameObject.GetComponentInChildren<UILabel>();
				}
			}
		}
	}

	private void SwapToKeyboard(UISprite sprite, int index, int player)
	{
		if (!(sprite != null))
		{
			return;
		}
		sprite.atlas = atlasPc;
		sprite.spriteName = keyboardBg;
		UILabel uILabel;
		InputControlType controlType;
		if (player == 0)
		{
			uILabel = buttonLabelsP1[index];
			controlType = FilterInputControlType(buttonSpriteNamesP1[index]);
		}
		else
		{
			uILabel = buttonLabelsP2[index];
			controlType = FilterInputControlType(buttonSpriteNamesP2[index]);
		}
		// A listed player slot (slot 0 needs at least one player, slot 1 needs exactly two) that
		// has this control in inputRef gets its first binding's abbreviated name, or the default
		// letter. A listed slot without the control keeps its text. An unlisted slot gets the
		// default letter. Example: authored "img_btnLB" maps to LeftBumper, giving "J" by default
		// or "LB" from a binding named "Left Bumper".
		if (uILabel != null)
		{
			if ((gutsPlayerManager.players.Count > 0 && player == 0) || (gutsPlayerManager.players.Count == 2 && player == 1))
			{
				if (gutsPlayerManager.players[player].inputRef.ContainsKey(controlType))
				{
					if (bindingButtons)
					{
						uILabel.text = FilterAbbreviation(gutsPlayerManager.players[player].inputRef[controlType].Bindings[0].Name.ToString());
					}
					else
					{
						uILabel.text = TranslateDefaultBinding(controlType, player);
					}
				}
			}
			else
			{
				uILabel.text = TranslateDefaultBinding(controlType, player);
			}
		}
	}

	private void SwapToController(UISprite sprite, int index, int player)
	{
		if (!(sprite != null))
		{
			return;
		}
		// Uses the atlas chosen earlier for this player. With bindingButtons the sprite follows
		// the bound action; otherwise the authored sprite comes back, undoing a keyboard swap.
		sprite.atlas = currentAtlas[player];
		if (player == 0)
		{
			if (bindingButtons)
			{
				SwapControllerWithBinding(buttonSpriteNamesP1[index], player, sprite);
			}
			else
			{
				sprite.spriteName = buttonSpriteNamesP1[index];
			}
		}
		else if (bindingButtons)
		{
			SwapControllerWithBinding(buttonSpriteNamesP2[index], player, sprite);
		}
		else
		{
			sprite.spriteName = buttonSpriteNamesP2[index];
		}
		// Clears the key text left by an earlier keyboard swap; sprites without a child UILabel
		// are skipped.
		if (player == 0)
		{
			if (buttonLabelsP1[index] != null)
			{
				buttonLabelsP1[index].text = string.Empty;
			}
		}
		else if (buttonLabelsP2[index] != null)
		{
			buttonLabelsP2[index].text = string.Empty;
		}
	}

	private void SwapControllerWithBinding(string _buttonSpriteName, int player, UISprite sprite)
	{
		// The authored sprite name gives the control type, and that control's inputRef entry
		// supplies an action Name that is mapped back to a sprite. An unlisted slot or an unbound
		// control leaves the sprite name as it is.
		InputControlType key = FilterInputControlType(_buttonSpriteName);
		if ((gutsPlayerManager.players.Count > 0 && player == 0) || (gutsPlayerManager.players.Count == 2 && player == 1))
		{
			if (gutsPlayerManager.players[player].inputRef.ContainsKey(key))
			{
				sprite.spriteName = FilterControllerBinding(gutsPlayerManager.players[player].inputRef[key].Name);
			}
		}
	}

	private void SwapToKeyboardPause(UISprite sprite, int index, int player)
	{
		if (!(sprite != null))
		{
			return;
		}
		// Same label rules as SwapToKeyboard, but one shared pause array serves whichever player
		// is passed.
		sprite.atlas = atlasPc;
		sprite.spriteName = keyboardBg;
		UILabel uILabel = buttonLabelsPause[index];
		InputControlType key = FilterInputControlType(buttonSpriteNamesPause[index]);
		if (uILabel != null)
		{
			if ((gutsPlayerManager.players.Count > 0 && player == 0) || (gutsPlayerManager.players.Count == 2 && player == 1))
			{
				if (gutsPlayerManager.players[player].inputRef.ContainsKey(key))
				{
					if (bindingButtons)
					{
						uILabel.text = FilterAbbreviation(gutsPlayerManager.players[player].inputRef[key].Bindings[0].Name.ToString());
					}
					else
					{
						uILabel.text = TranslateDefaultBinding(key, player);
					}
				}
			}
			else
			{
				uILabel.text = TranslateDefaultBinding(key, player);
			}
		}
	}

	private void SwapToControllerPause(UISprite sprite, int index, int player)
	{
		if (!(sprite != null))
		{
			return;
		}
		sprite.atlas = currentAtlas[player];
		if (bindingButtons)
		{
			SwapControllerWithBinding(buttonSpriteNamesPause[index], player, sprite);
		}
		else
		{
			sprite.spriteName = buttonSpriteNamesPause[index];
		}
		if (buttonLabelsPause[index] != null)
		{
			buttonLabelsPause[index].text = string.Empty;
		}
	}

	private InputControlType FilterInputControlType(string buttonSpriteName)
	{
		// Face buttons, bumpers and triggers map to their own control. Every other name, known or
		// not, maps to ActionA, so those prompts take ActionA's binding or the letter "G".
		return buttonSpriteName switch
		{
			"img_analog" => InputControlType.ActionA, 
			"img_arrow" => InputControlType.ActionA, 
			"img_bbutton" => InputControlType.ActionA, 
			"img_btnactionX" => InputControlType.ActionX, 
			"img_btnactionY" => InputControlType.ActionY, 
			"img_btnactionB" => InputControlType.ActionB, 
			"img_btnactionA" => InputControlType.ActionA, 
			"img_greybg" => InputControlType.ActionA, 
			"img_btnLB" => InputControlType.LeftBumper, 
			"img_btnRB" => InputControlType.RightBumper, 
			"img_btnLT" => InputControlType.LeftTrigger, 
			"img_btnRT" => InputControlType.RightTrigger, 
			"img_btnL3" => InputControlType.ActionA, 
			"img_btnR3" => InputControlType.ActionA, 
			_ => InputControlType.ActionA, 
		};
	}

	private void OnDeviceConnect()
	{
		// Invoke waits in scaled time and would not fire while timeScale is 0, so a paused game
		// refreshes at once; otherwise the refresh waits 0.1 seconds. The pause refresh uses an
		// unscaled-time coroutine, so it runs in both cases.
		if (Time.timeScale == 0f)
		{
			CheckAtlasSwaps();
		}
		else
		{
			Invoke("CheckAtlasSwaps", 0.1f);
		}
		if (usesPause)
		{
			StartCoroutine(CheckAtlasPauseCoroutine(0.1f));
		}
	}

	private System.Collections.IEnumerator CheckAtlasPauseCoroutine(float waitTime)
	{
		yield return new WaitForSecondsRealtime(waitTime);
		CheckAtlasPauseSwaps();
	}

	private void OnDeviceDisconnect()
	{
		CheckAtlasSwaps();
	}

	private void OnDeviceCleanDisconnect(int playerNum)
	{
		CheckAtlasSwaps();
	}

	private void OnDeviceCleanReconnect(int playerNum)
	{
		CheckAtlasSwaps();
	}

	private void UpdatePlayerAtlas(int player)
	{
		// Unlisted slots keep their previous atlas. Device style is checked before isKeyboard, and
		// any other non-keyboard device gets the Xbox atlas.
		if ((gutsPlayerManager.players.Count > 0 && player == 0) || (gutsPlayerManager.players.Count == 2 && player == 1))
		{
			if (gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStation2 || gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStation3 || gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStation4 || gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStationMove || gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStationVita)
			{
				currentAtlas[player] = atlasPlaystation;
			}
			else if (gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.Xbox360 || gutsPlayerManager.players[player].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.XboxOne)
			{
				currentAtlas[player] = atlasXbox;
			}
			else if (gutsPlayerManager.players[player].isKeyboard)
			{
				currentAtlas[player] = atlasPc;
			}
			else
			{
				currentAtlas[player] = atlasXbox;
			}
		}
	}

	private string TranslateDefaultBinding(InputControlType type, int player)
	{
		// Fixed keyboard letters per control, the same for both players; controls not listed give
		// an empty label.
		return type switch
		{
			InputControlType.ActionA => "G", 
			InputControlType.ActionB => "H", 
			InputControlType.ActionX => "T", 
			InputControlType.ActionY => "Y", 
			InputControlType.LeftTrigger => "U", 
			InputControlType.RightTrigger => "I", 
			InputControlType.LeftBumper => "J", 
			InputControlType.RightBumper => "K", 
			InputControlType.Command => "Esc", 
			InputControlType.Start => "Return", 
			_ => string.Empty, 
		};
	}

	private string FilterAbbreviation(string original)
	{
		// Shortens binding names to fit a key cap: "Pad 3" becomes "3" and "Left Trigger" becomes
		// "LT"; any other name passes through unchanged.
		return original switch
		{
			"Pad 1" => "1", 
			"Pad 2" => "2", 
			"Pad 3" => "3", 
			"Pad 4" => "4", 
			"Pad 5" => "5", 
			"Pad 6" => "6", 
			"Pad 7" => "7", 
			"Pad 8" => "8", 
			"Right Trigger" => "RT", 
			"Left Trigger" => "LT", 
			"Right Bumper" => "RB", 
			"Left Bumper" => "LB", 
			_ => original, 
		};
	}

	private string FilterControllerBinding(string original)
	{
		// Maps an action name to its button sprite, e.g. "RightTrigger" gives "img_btnRT"; unknown
		// names fall back to the A button sprite.
		return original switch
		{
			"ActionA" => "img_btnactionA", 
			"ActionX" => "img_btnactionX", 
			"ActionY" => "img_btnactionY", 
			"ActionB" => "img_btnactionB", 
			"RightTrigger" => "img_btnRT", 
			"LeftTrigger" => "img_btnLT", 
			"RightBumper" => "img_btnRB", 
			"LeftBumper" => "img_btnLB", 
			_ => "img_btnactionA", 
		};
	}

	private void OnPause(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
	{
		// Recorded before the check, so later refreshes target this player even when the early
		// return skips the swap now.
		lastPlayerPaused = _player;
		if ((_player == 0 && !gutsPlayerManager.hasPlayer01) || (_player == 1 && !gutsPlayerManager.hasPlayer02))
		{
			return;
		}
		CheckAtlasPauseSwaps();
	}

	private void CheckAtlasPauseSwaps()
	{
		// With no players at all, every pause prompt is keyboard style with the default letters,
		// since unlisted slots fall back to TranslateDefaultBinding.
		if (gutsPlayerManager.players.Count > 0)
		{
			UpdatePlayerAtlas(lastPlayerPaused);
			for (int i = 0; i < buttonSpritesPause.Length; i++)
			{
				if (currentAtlas[lastPlayerPaused] == atlasPc)
				{
					SwapToKeyboardPause(buttonSpritesPause[i], i, lastPlayerPaused);
				}
				else
				{
					SwapToControllerPause(buttonSpritesPause[i], i, lastPlayerPaused);
				}
			}
		}
		else
		{
			for (int j = 0; j < buttonSpritesPause.Length; j++)
			{
				SwapToKeyboardPause(buttonSpritesPause[j], j, lastPlayerPaused);
			}
		}
	}
}
