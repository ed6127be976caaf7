/*
 * Tests of player input: joining from the keyboard and from pads, rebinding on the controls page,
 * loading those bindings back after a restart, and pausing when a pad is unplugged. Each test
 * starts with StartGame, then drives the game with key and pad presses, running frames between
 * them so the game's updates see each press. A pad press without a device goes to the pad field,
 * so Attach must come first. EngineLoop.Reset inside a test stands for a restart: the save folder
 * is deleted only on Dispose, so saved bindings come back from it.
 */
using InControl;
using UnityEngine;
using Xunit;

public class InputTests : EngineTest
{
	/// <summary>
	/// The device the last Attach made; PressPad(control) presses on it, and a later Attach
	/// replaces it here while the earlier pad stays attached.
	/// </summary>
	InputDevice pad;

	[Fact]
	public void ASecondPlayerJoinsFromAPadBesideTheKeyboardPlayer()
	{
		GutsPlayerManager manager = StartGame().gutsPlayerManager;
		// Counts the manager's device connections; the test expects one for the keyboard join and
		// one for the pad.
		int connects = 0;
		manager.OnDeviceConnect += () => connects++;

		GutsPlayer first = JoinFromKeyboard(manager);
		pad = Attach();
		PressPad(InputControlType.ActionA);

		Assert.Equal(2, manager.players.Count);
		GutsPlayer second = manager.players[1];
		Assert.Equal(2, second.playerControl_ID);
		Assert.True(manager.hasPlayer02);
		Assert.False(second.isKeyboard);
		Assert.Same(pad, second.Actions.Device);
		Assert.Equal(2, connects);
		// B is held and not released, so on the next frame only the pad's player, not the
		// keyboard's, reads it as cancel.
		pad.GetControl(InputControlType.ActionB).UpdateWithState(true);
		EngineLoop.Step();
		Assert.True(second.CancelWasPressed());
		Assert.False(first.CancelWasPressed());
	}

	[Fact]
	public void ActionsReboundOnTheControlsPageTakeTheNextKeyAndAreLoadedBackAfterARestart()
	{
		FlowControl flow = StartGame();
		GutsPlayer player = JoinFromKeyboard(flow.gutsPlayerManager);
		GameObject settings = OpenSettings(flow);
		Press(KeyCode.Return);
		// G starts rebinding row 0 and the next key, 4, takes it; after the frames below, S moves
		// to row 1, where G starts again and Return takes it.
		Press(KeyCode.G);
		Press(KeyCode.Alpha4);
		EngineLoop.Run(15);
		Press(KeyCode.S);
		Press(KeyCode.G);
		Press(KeyCode.Return);

		Assert.True(FightReads(player, KeyCode.Alpha4, InputControlType.ActionA));
		Assert.False(FightReads(player, KeyCode.G, InputControlType.ActionA));
		Assert.True(FightReads(player, KeyCode.Return, InputControlType.ActionB));
		Assert.Equal("4", RowLabel(settings, 0));
		Assert.Equal("Return", RowLabel(settings, 1));

		// A restart: the engine is emptied but the save folder stays, so the rebinding above must
		// load back from it.
		EngineLoop.Reset();
		flow = StartGame();
		player = JoinFromKeyboard(flow.gutsPlayerManager);
		Assert.True(FightReads(player, KeyCode.Alpha4, InputControlType.ActionA));
		Assert.False(FightReads(player, KeyCode.G, InputControlType.ActionA));
		Assert.True(FightReads(player, KeyCode.Return, InputControlType.ActionB));
		Assert.True(FightReads(player, KeyCode.H, InputControlType.KeyReturn));
		settings = OpenSettings(flow);
		Press(KeyCode.Return);
		Assert.Equal("4", RowLabel(settings, 0));
		Assert.Equal("Return", RowLabel(settings, 1));
		// The legend beside the page shows the rebound key as well as the row does.
		Assert.Equal("4", settings.transform.Find("Controls/Legend/P1/img_btnactionA/Key").GetComponent<UILabel>().text);
	}

	[Fact]
	public void UnpluggingThePlayersPadPausesTheMenuAndAsksForAPadUntilOneJoins()
	{
		FlowControl flow = StartGame();
		GutsPlayerManager manager = flow.gutsPlayerManager;
		// The main menu, opened from its title screen by the pad's player.
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
		EngineLoop.Run(180);
		pad = Attach();
		PressPad(InputControlType.ActionA);
		Assert.True(manager.hasPlayer01);
		// The second press leaves the title screen; the frames after it let the main menu open.
		PressPad(InputControlType.ActionA);
		EngineLoop.Run(150);
		Assert.True(Object.FindObjectOfType<GeneralManager>().mainMenuMgr.gameObject.activeSelf);
		ControllerDisconnectManager disconnect = Object.FindObjectOfType<ControllerDisconnectManager>();
		GameObject prompt = disconnect.disconnectAnimator.gameObject;
		// Checked before unplugging, so the later 0 can only come from the disconnect.
		Assert.Equal(1f, Time.timeScale);

		InputManager.DetachDevice(pad);
		EngineLoop.Run(5);
		Assert.False(manager.hasPlayer01);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(prompt.activeSelf);
		Assert.True(disconnect.disconnectAnimator.GetBool("Player1"));

		// Plugged in again, the pad is a new device; its first press brings player 1 back.
		pad = Attach();
		PressPad(InputControlType.ActionA);
		EngineLoop.Run(2);
		Assert.True(manager.hasPlayer01);
		Assert.Same(pad, manager.players[0].Actions.Device);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(prompt.activeSelf);
	}

	[Fact]
	public void AThirdPadOnTheMainMenuFindsBothSlotsTakenAndJoinsNoOne()
	{
		GutsPlayerManager manager = StartGame().gutsPlayerManager;
		JoinFromKeyboard(manager);
		pad = Attach();
		PressPad(InputControlType.ActionA);
		// The first pad stays attached; the third one presses here, and the second player keeps
		// slot 2.
		pad = Attach();
		PressPad(InputControlType.ActionA);
		Assert.Equal(2, manager.players.Count);
		Assert.Equal(2, manager.players[1].playerControl_ID);
	}

	[Fact]
	public void ButtonsTurnedRoundOnTheControlsPageAreLoadedBackTheSameAfterARestart()
	{
		FlowControl flow = StartGame();
		JoinFromKeyboard(flow.gutsPlayerManager);
		OpenSettings(flow);
		Press(KeyCode.Return);
		// Row 0 (A) takes H, then row 1 (B), now holding G's action, takes T: A, B and X go round.
		Press(KeyCode.G);
		Press(KeyCode.H);
		EngineLoop.Run(15);
		Press(KeyCode.S);
		Press(KeyCode.G);
		Press(KeyCode.T);
		EngineLoop.Run(15);

		// The restart checks that all three turned-round bindings were saved, not only the last
		// one.
		EngineLoop.Reset();
		flow = StartGame();
		GutsPlayer player = JoinFromKeyboard(flow.gutsPlayerManager);
		Assert.True(FightReads(player, KeyCode.H, InputControlType.ActionA));
		Assert.True(FightReads(player, KeyCode.T, InputControlType.ActionB));
		Assert.True(FightReads(player, KeyCode.G, InputControlType.ActionX));
	}

	[Fact]
	public void TheControlsPageIgnoresKeysAndButtonsItDoesNotBind()
	{
		FlowControl flow = StartGame();
		GutsPlayer keyboardPlayer = JoinFromKeyboard(flow.gutsPlayerManager);
		pad = Attach();
		PressPad(InputControlType.ActionA);
		GutsPlayer padPlayer = flow.gutsPlayerManager.players[1];
		GameObject settings = OpenSettings(flow);
		Press(KeyCode.Return);
		BindingController[] controllers = settings.GetComponents<BindingController>();

		// Escape (the keyboard's Command) is not a key the page binds: row 0 still waits, and nothing is saved.
		Press(KeyCode.G);
		Press(KeyCode.Escape);
		// State 1 is the row still waiting for a key, so Escape neither bound nor cancelled it.
		Assert.Equal(1, controllers[0].navigationState);
		Assert.Same(keyboardPlayer.Actions.ActionA, keyboardPlayer.inputRef[InputControlType.ActionA]);
		// A pad binds only its eight buttons: the D-pad and Start are refused, a bumper is taken.
		PressPad(InputControlType.ActionA);
		PressPad(InputControlType.DPadUp);
		PressPad(InputControlType.Start);
		Assert.Equal(1, controllers[1].navigationState);
		Assert.Same(padPlayer.Actions.ActionA, padPlayer.inputRef[InputControlType.ActionA]);
		// Nothing is saved for the pad until a button it accepts is taken.
		Assert.False(flow.GetData().bindingControllers.ContainsKey("binding_2_controller"));
		PressPad(InputControlType.RightBumper);
		Assert.Equal(0, controllers[1].navigationState);
		Assert.Same(padPlayer.Actions.RightBumper, padPlayer.inputRef[InputControlType.ActionA]);
		Assert.True(flow.GetData().bindingControllers.ContainsKey("binding_2_controller"));
		// The keyboard row never got a key it binds, so no keyboard entry is saved.
		Assert.False(flow.GetData().bindingControllers.ContainsKey("binding_1_keyboard"));
	}

	FlowControl StartGame()
	{
		// One step after taking the instance, so its first frame has run before the test presses
		// anything.
		FlowControl flow = Singleton<FlowControl>.instance;
		EngineLoop.Step();
		return flow;
	}

	GutsPlayer JoinFromKeyboard(GutsPlayerManager manager)
	{
		// G is held for one frame; the 20 frames let the join finish, and the newest player is
		// last in the list.
		Press(KeyCode.G);
		EngineLoop.Run(20);
		return manager.players[manager.players.Count - 1];
	}

	// The settings section of the main menu as GeneralManager opens it, on its list with the controls page first.
	GameObject OpenSettings(FlowControl flow)
	{
		flow.mainNavigationState = MainNavigation.Config;
		GeneralManager general = new GameObject("GeneralManager").AddComponent<GeneralManager>();
		general.initialized = true;
		GameObject section = new GameObject("MenuSettings");
		// The section stays inactive until its manager's fields are set and ControlsMenu has built
		// the rows under it, so it is switched on whole.
		section.SetActive(false);
		MenuSettingsManager settings = section.AddComponent<MenuSettingsManager>();
		settings.menuGO = new GameObject("SettingsMenu");
		settings.settingsOptions = new[] { MenuSettingsManager.MenuSettingsOptions.buttonSettings, MenuSettingsManager.MenuSettingsOptions.audioSettings };
		ControlsMenu.Build(section.transform);
		section.SetActive(true);
		EngineLoop.Run(20);
		return section;
	}

	static string RowLabel(GameObject settings, int row)
	{
		// The Key label of player 1's row, as the page shows it.
		return settings.transform.Find("Controls/P1Bindings/Row" + row + "/Key").GetComponent<UILabel>().text;
	}

	// Holds the key for a frame and asks the fight's input controller whether the control is down.
	static bool FightReads(GutsPlayer player, KeyCode key, InputControlType control)
	{
		// A new controller on each call, pointed at the player, reads what a fight would.
		GutsInputController fight = player.gameObject.AddComponent<GutsInputController>();
		fight.Device = player;
		// SetKey holds the key, unlike PressKey; it is released after the read and two frames run
		// so the release is seen before the next check.
		Input.SetKey(key, true);
		EngineLoop.Step();
		bool pressed = fight.ReadInput(new InputReferences { engineRelatedButton = control, inputType = InputType.Button }).button;
		Input.SetKey(key, false);
		EngineLoop.Run(2);
		return pressed;
	}

	static void Press(KeyCode key)
	{
		Input.PressKey(key);
		// Two frames after the one-frame press, so the game reacts before the next step of the
		// test.
		EngineLoop.Run(2);
	}

	InputDevice Attach()
	{
		// Marked as an Xbox One controller.
		InputDevice device = new InputDevice("Pad") { DeviceClass = InputDeviceClass.Controller, DeviceStyle = InputDeviceStyle.XboxOne };
		InputManager.AttachDevice(device);
		return device;
	}

	void PressPad(InputControlType control)
	{
		PressPad(pad, control, 1);
	}
}
