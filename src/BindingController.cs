/*
 * Runs a button-remapping screen for one player slot. It watches either a settings menu (in
 * FixedUpdate) or a pause screen (in Update), and while that screen is active it calls
 * NavigateBinding on every tick. navigationState holds a two-state machine. In state 0, Up and
 * Down move index over the rows, and A fixes sourceType from the chosen row and switches to state
 * 1. In state 1, the next recognised press picks a target control from the player's bindedKeys,
 * and ApplyKey rebinds sourceType to it. The frame loop and several timed coroutines share index,
 * isBinding and enterScreen, and the Fire_ methods report each visible change to listeners.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InControl;

/// <summary>
/// One instance serves one controllerID, which indexes the manager's players list. player can stay
/// null for slot 1 when there is no second player, and NavigateBinding does no input handling while
/// it is null.
/// </summary>
public class BindingController : MonoBehaviour {

	public delegate void HandleInputEventsEnter(int _player, int _index);
	public event HandleInputEventsEnter Setup;

	/// <summary>
	/// Listeners get a control type and a row index. Some raisers pass fixed values: selection
	/// changes always send ActionA with the new row, and finish/cancel send ActionA or ActionB with
	/// row 0.
	/// </summary>
	public delegate void HandleInputEvents(InputControlType _defaultType, int _index);
	public event HandleInputEvents OnChangeSelected;
	public event HandleInputEvents OnSelectButton;
	public event HandleInputEvents OnEnterKey;


	public event HandleInputEvents OnFinishBinding;
	public event HandleInputEvents OnCancelBinding;
	/// <summary>
	/// Raised when the screen is first shown, after a device reconnects, and after a reset to
	/// defaults, each time with the player slot and a row.
	/// </summary>
	public event HandleInputEventsEnter OnEnterScreen;
	public event HandleInputEventsEnter OnExitScreen;
	
	/// <summary>
	/// True selects menu mode, driven from FixedUpdate by MenuSettingsManager. It also disables
	/// leaving the screen with B, which only the pause flow handles.
	/// </summary>
	public bool isMenu;
	public InputControlType sourceType;
	public InputControlType targetType;
	public int controllerID;
	public GutsPlayer player;
	public GutsPlayerManager gutsPlayerMananger;

	/// <summary>
	/// Currently highlighted row, kept within 0 to maxIndex - 1 by the Up/Down handling in
	/// NavigateBinding.
	/// </summary>
	public int index = 0;
	/// <summary>
	/// Row count, set by UpdateMaxIndex: 12 for keyboard players (rows 0–11, including the four
	/// D-pad rows) and 8 otherwise (rows 0–7).
	/// </summary>
	public int maxIndex = 8;
	/// <summary>
	/// 0 reads navigation input and 1 waits for the press to bind to sourceType. ApplyKey sets it
	/// back to 0.
	/// </summary>
	public int navigationState = 0;
	/// <summary>
	/// Names for the navigationState values, which are ints.
	/// </summary>
	public static class BindingStates {
		public const int NAVIGATION = 0;
	}
	/// <summary>
	/// Makes the one-time entry work in Update/FixedUpdate run once per visit. Only
	/// ResetEnterScreen clears it, after the player leaves with B.
	/// </summary>
	bool enterScreen;
	/// <summary>
	/// Set by ApplyKey and cleared on the next state-0 pass of NavigateBinding.
	/// </summary>
	bool updated;
	/// <summary>
	/// Lock set by ApplyKey and cleared 0.2 s later by EndBinding. While it is set, state-0
	/// navigation returns early and further ApplyKey calls are ignored.
	/// </summary>
	public bool isBinding;

	PauseManager pausemanager;
	MenuSettingsManager menuSettingsManager;

	void Start ()
	{
		// Taken from the FlowControl singleton. NavigateBinding falls back to FindObjectOfType if
		// this reference is null there.
		gutsPlayerMananger = Singleton<FlowControl>.instance.gutsPlayerManager;
		pausemanager = FindObjectOfType<PauseManager> ();
		menuSettingsManager = FindObjectOfType<MenuSettingsManager> ();

		// The pause manager is optional. Without one, OnPauseEnter is never subscribed and Update
		// never enters pause mode.
		if (pausemanager != null)
		{
			pausemanager.OnEnterScreen += OnPauseEnter;
		}

		gutsPlayerMananger.OnDeviceConnect += OnDeviceConnect;
		
		// With no second player, slot 1 returns here with player left null, so navigation stays
		// inert until SetupOnConnect or OnPauseEnter assigns one.
		if (gutsPlayerMananger != null && gutsPlayerMananger.players.Count >= 1)
		{
			if (!gutsPlayerMananger.hasPlayer02 && controllerID == 1)
			{
				return;
			}
			
			player = gutsPlayerMananger.players [controllerID];
		}
	}
	
	/// <summary>
	/// Runs only while the GameObject is active, because Unity cannot start a coroutine on an
	/// inactive object.
	/// </summary>
	void OnDeviceConnect ()
	{
		if (gameObject.activeSelf)
		{
			StartCoroutine (SetupOnConnectEnumerator ());
		}
	}
	
	IEnumerator SetupOnConnectEnumerator ()
	{
		// Waits 0.1 s of unscaled time before re-reading the player list. The wait elapses even
		// while Time.timeScale is zero, as in a pause.
		yield return new WaitForSecondsRealtime (0.1f);
		
		SetupOnConnect ();
	}
	
	/// <summary>
	/// Re-resolves player for controllerID and recomputes maxIndex from it. It then resets the
	/// selection to row 0 and announces the screen with that row.
	/// </summary>
	void SetupOnConnect ()
	{
		if (gutsPlayerMananger != null && gutsPlayerMananger.players.Count >= 1)
		{
			if (!gutsPlayerMananger.hasPlayer02 && controllerID == 1)
			{
				print ("here.");
				
				return;
			}
			
			player = gutsPlayerMananger.players [controllerID];
		}
		
		// Must come after the player assignment, because maxIndex depends on player.isKeyboard.
		UpdateMaxIndex ();
		
		this.index = 0;
		
		Fire_OnEnterScreen (controllerID, 0);
	}

	void OnDestroy ()
	{
		if (pausemanager != null)
		{
			pausemanager.OnEnterScreen -= OnPauseEnter;
		}
		
		gutsPlayerMananger.OnDeviceConnect -= OnDeviceConnect;
	}
	
	/// <summary>
	/// The pause screen reports which player opened it, and this controller switches to that slot.
	/// The item, navigation and character arguments are not used here.
	/// </summary>
	void OnPauseEnter (int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
	{
		controllerID = _player;
		player = FindObjectOfType<GutsPlayerManager> ().players [controllerID];
	}
	
	void FixedUpdate ()
	{
		// Menu mode: active only while the settings menu shows its button-settings page.
		if (isMenu && menuSettingsManager != null && menuSettingsManager.actualSettings == MenuSettingsManager.MenuSettingsOptions.buttonSettings)
		{
			// The first tick on the page resets the row and player through SetupOnConnect before
			// the entry is announced.
			if (!enterScreen)
			{
				enterScreen = true;
				SetupOnConnect ();
				Fire_OnEnterScreen (controllerID, index);
				UpdateMaxIndex ();
			}
			
			NavigateBinding (player, controllerID);
		}
	}
	
	void Update () {
	
		// Pause mode: active only while the pause manager is in its ButtonConfig state.
		if (pausemanager != null && pausemanager.pauseState == PauseState.ButtonConfig)
		{
			// enterScreen stays true until ResetEnterScreen runs, so the entry event fires once
			// per visit and again after the player leaves with B and returns.
			if (!enterScreen)
			{
				enterScreen = true;
				Fire_OnEnterScreen (controllerID, index);
				UpdateMaxIndex ();
			}

			NavigateBinding (player, controllerID);
		}
	}
	
	/// <summary>
	/// Handles one tick of input for the given player and slot. Callers pass the field player and
	/// controllerID.
	/// </summary>
	void NavigateBinding (GutsPlayer _player, int _playerNum)
	{
		if (_player != null)
		{
			if (navigationState == 0)
			{
				if (updated)
				{
					updated = false;
				}
				
				// Blocks all navigation for the 0.2 s after a rebind, until EndBinding clears the
				// lock.
				if (isBinding)
				{
					return;
				}
				
				if (_player.Actions.Up.WasPressed)
				{
					// Clamps at the top row. Pressing Up on row 0 does nothing and raises no
					// event.
					if (index > 0)
					{
						index--;
						Fire_ChangeSelected (InputControlType.ActionA, index);
						
						Debug.Log (index);
					}
				}
				else if (_player.Actions.Down.WasPressed)
				{
					// Clamps at the last row. With a keyboard (maxIndex 12), Down from row 10 goes
					// to 11 and then stops. With a pad (maxIndex 8), it stops at row 7.
					if (index < (maxIndex - 1))
					{
						index++;
						Fire_ChangeSelected (InputControlType.ActionA, index);
						
						Debug.Log (index);
					}
				}
				
				else if (_player.Actions.ActionA.WasPressed)
				{
					// Only records the source here. The target is read by a later call in state 1,
					// through KeyboardBinding or JoystickBinding.
					navigationState = 1;
						
					// Maps the row to the control being remapped: rows 0–7 give A, B, X, Y,
					// left/right trigger, then left/right bumper. Any other row leaves sourceType
					// at its previous value.
					if (index == 0)
					{
						sourceType = InputControlType.ActionA;
					}
					else if (index == 1)
					{
						sourceType = InputControlType.ActionB;
					}
					else if (index == 2)
					{
						sourceType = InputControlType.ActionX;
					}
					else if (index == 3)
					{
						sourceType = InputControlType.ActionY;
					}
					else if (index == 4)
					{
						sourceType = InputControlType.LeftTrigger;
					}
					else if (index == 5)
					{
						sourceType = InputControlType.RightTrigger;
					}
					else if (index == 6)
					{
						sourceType = InputControlType.LeftBumper;
					}
					else if (index == 7)
					{
						sourceType = InputControlType.RightBumper;
					}
					
					// Rows 8–11 give the D-pad directions. Navigation reaches them only when
					// maxIndex is 12, which means a keyboard player.
					if (index == 8)
					{
						sourceType = InputControlType.DPadUp;
					}
					else if (index == 9)
					{
						sourceType = InputControlType.DPadDown;
					}
					else if (index == 10)
					{
						sourceType = InputControlType.DPadLeft;
					}
					else if (index == 11)
					{
						sourceType = InputControlType.DPadRight;
					}
					
					Fire_SelectButton (sourceType, index);
					
					Debug.Log (sourceType);
				}
				
				else if (_player.Actions.ActionB.WasPressed && !isMenu)
				{
					if (isBinding)
					{
						Fire_FinishBinding ();
					}
					
					// Leaving the screen clears the lock, announces the exit for the current row,
					// and runs the pause manager's MenuMiddleBack. ResetEnterScreen then re-arms
					// entry 0.2 s later.
					isBinding = false;
					Fire_OnExitScreen (_playerNum, index);
					// pausemanager is non-null here. This branch needs isMenu false, so the call
					// came from Update, which only runs NavigateBinding when a pause manager
					// exists.
					StartCoroutine (pausemanager.MenuMiddleBack ());
					StartCoroutine (ResetEnterScreen ());
					
					Debug.Log (sourceType);
				}
				
				else if (_player.Actions.ActionY.WasPressed)
				{
					// Restores default bindings, then re-announces the screen and recomputes the
					// row count so listeners can redraw the restored mapping.
					_player.ResetToDefault ();
					
					Fire_OnEnterScreen (_playerNum, index);
					UpdateMaxIndex ();
				}
			}
			else if (navigationState == 1)
			{
				// The device type of the player in this slot decides which set of presses can
				// serve as a binding target.
				if (gutsPlayerMananger.players [_playerNum].isKeyboard)
				{
					KeyboardBinding (_playerNum);
				}
				else
				{
					JoystickBinding (_playerNum);
				}
			}
		}
		else
		{
			// When the manager reference is null, it is found again with FindObjectOfType so later
			// ticks can resolve players.
			if (gutsPlayerMananger != null)
			{
				if (gutsPlayerMananger.players.Count >= 1)
				{
					if (!gutsPlayerMananger.hasPlayer02 && _playerNum == 1)
					{
						return;
					}
					
					_player = gutsPlayerMananger.players [_playerNum];
				}
			}
			else
			{
				gutsPlayerMananger = FindObjectOfType<GutsPlayerManager> ();
			}
		}
	}
	
	/// <summary>
	/// 12 rows for keyboard players, otherwise 8. A null player also gives 8.
	/// </summary>
	void UpdateMaxIndex ()
	{
		if (player != null && player.isKeyboard)
			maxIndex = 12;
		else
			maxIndex = 8;	
	}
	
	/// <summary>
	/// Reads the press from the field player but takes the target from
	/// players[_playerNum].bindedKeys. Face buttons use entries 0–3, triggers and bumpers 4–7, keys
	/// 9–70 and directions 71–74.
	/// </summary>
	void KeyboardBinding (int _playerNum)
	{
		if (player.Actions.ActionA.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [0].defaultButtonType, index);
		}
		else if (player.Actions.ActionB.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [1].defaultButtonType, index);
		}
		else if (player.Actions.ActionX.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [2].defaultButtonType, index);
		}
		else if (player.Actions.ActionY.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [3].defaultButtonType, index);
		}

		// Starts a second if-chain. If a face button and another bound press both arrive in one
		// tick, both reach ApplyKey, and its isBinding guard makes the second call return.
		if (player.Actions.Up.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [71].defaultButtonType, index);
		}
		else if (player.Actions.Down.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [72].defaultButtonType, index);
		}
		else if (player.Actions.Left.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [73].defaultButtonType, index);
		}
		else if (player.Actions.Right.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [74].defaultButtonType, index);
		}
		
		else if (player.Actions.LeftTrigger.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [4].defaultButtonType, index);
		}
		else if (player.Actions.RightTrigger.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [5].defaultButtonType, index);
		}
		else if (player.Actions.LeftBumper.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [6].defaultButtonType, index);
		}
		else if (player.Actions.RightBumper.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [7].defaultButtonType, index);
		}
		
		else if (player.Actions.Key01.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [9].defaultButtonType, index);
		}
		else if (player.Actions.Key02.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [10].defaultButtonType, index);
		}
		else if (player.Actions.Key03.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [11].defaultButtonType, index);
		}
		else if (player.Actions.Key04.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [12].defaultButtonType, index);
		}
		
		else if (player.Actions.Key05.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [13].defaultButtonType, index);
		}
		else if (player.Actions.Key06.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [14].defaultButtonType, index);
		}
		else if (player.Actions.Key07.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [15].defaultButtonType, index);
		}
		else if (player.Actions.Key08.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [16].defaultButtonType, index);
		}
		
		else if (player.Actions.Key09.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [17].defaultButtonType, index);
		}
		else if (player.Actions.Key00.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [18].defaultButtonType, index);
		}
		else if (player.Actions.KeyQ.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [19].defaultButtonType, index);
		}
		else if (player.Actions.KeyE.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [20].defaultButtonType, index);
		}
		
		else if (player.Actions.KeyR.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [21].defaultButtonType, index);
		}
		else if (player.Actions.KeyO.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [22].defaultButtonType, index);
		}
		else if (player.Actions.KeyP.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [23].defaultButtonType, index);
		}
		else if (player.Actions.KeyF.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [24].defaultButtonType, index);
		}
		
		else if (player.Actions.KeyL.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [25].defaultButtonType, index);
		}
		else if (player.Actions.KeyZ.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [26].defaultButtonType, index);
		}
		else if (player.Actions.KeyX.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [27].defaultButtonType, index);
		}
		else if (player.Actions.KeyC.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [28].defaultButtonType, index);
		}
		
		else if (player.Actions.KeyV.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [29].defaultButtonType, index);
		}
		else if (player.Actions.KeyB.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [30].defaultButtonType, index);
		}
		else if (player.Actions.KeyN.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [31].defaultButtonType, index);
		}
		else if (player.Actions.KeyM.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [32].defaultButtonType, index);
		}

		else if (player.Actions.KeyBackquote.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [33].defaultButtonType, index);
		}
		else if (player.Actions.KeyMinus.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [34].defaultButtonType, index);
		}
		else if (player.Actions.KeyEquals.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [35].defaultButtonType, index);
		}
		else if (player.Actions.KeyBackspace.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [36].defaultButtonType, index);
		}

		else if (player.Actions.KeyTab.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [37].defaultButtonType, index);
		}
		else if (player.Actions.KeyLeftBracket.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [38].defaultButtonType, index);
		}
		else if (player.Actions.KeyRightBracket.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [39].defaultButtonType, index);
		}
		else if (player.Actions.KeyBackslash.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [40].defaultButtonType, index);
		}

		else if (player.Actions.KeySemicolon.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [41].defaultButtonType, index);
		}
		else if (player.Actions.KeyQuote.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [42].defaultButtonType, index);
		}
		else if (player.Actions.Start.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [43].defaultButtonType, index);
		}
		else if (player.Actions.KeyComma.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [44].defaultButtonType, index);
		}

		else if (player.Actions.KeyPeriod.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [45].defaultButtonType, index);
		}
		else if (player.Actions.KeySlash.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [46].defaultButtonType, index);
		}
		else if (player.Actions.KeySpace.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [47].defaultButtonType, index);
		}
		else if (player.Actions.KeyInsert.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [48].defaultButtonType, index);
		}

		else if (player.Actions.KeyDelete.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [49].defaultButtonType, index);
		}
		else if (player.Actions.KeyHome.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [50].defaultButtonType, index);
		}
		else if (player.Actions.KeyEnd.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [51].defaultButtonType, index);
		}
		else if (player.Actions.KeyPageUp.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [52].defaultButtonType, index);
		}

		else if (player.Actions.KeyPageDown.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [53].defaultButtonType, index);
		}
		else if (player.Actions.KeyPadDivide.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [54].defaultButtonType, index);
		}
		else if (player.Actions.KeyPadMultiply.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [55].defaultButtonType, index);
		}
		else if (player.Actions.KeyPadPlus.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [56].defaultButtonType, index);
		}

		else if (player.Actions.KeyLeftArrow.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [57].defaultButtonType, index);
		}
		else if (player.Actions.KeyRightArrow.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [58].defaultButtonType, index);
		}
		else if (player.Actions.KeyUpArrow.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [59].defaultButtonType, index);
		}
		else if (player.Actions.KeyDownArrow.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [60].defaultButtonType, index);
		}

		else if (player.Actions.KeyPad00.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [61].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad01.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [62].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad02.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [63].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad03.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [64].defaultButtonType, index);
		}

		else if (player.Actions.KeyPad04.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [65].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad05.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [66].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad06.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [67].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad07.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [68].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad08.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [69].defaultButtonType, index);
		}
		else if (player.Actions.KeyPad09.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [70].defaultButtonType, index);
		}
	}
	
	/// <summary>
	/// Pads can only pick among the eight buttons in bindedKeys entries 0–7, in the same order as
	/// the first rows of KeyboardBinding.
	/// </summary>
	void JoystickBinding (int _playerNum)
	{
		if (player.Actions.ActionA.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [0].defaultButtonType, index);
		}
		else if (player.Actions.ActionB.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [1].defaultButtonType, index);
		}
		else if (player.Actions.ActionX.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [2].defaultButtonType, index);
		}
		else if (player.Actions.ActionY.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [3].defaultButtonType, index);
		}
		
		else if (player.Actions.LeftTrigger.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [4].defaultButtonType, index);
		}
		else if (player.Actions.RightTrigger.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [5].defaultButtonType, index);
		}
		else if (player.Actions.LeftBumper.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [6].defaultButtonType, index);
		}
		else if (player.Actions.RightBumper.WasPressed)
		{
			ApplyKey (gutsPlayerMananger.players [_playerNum].bindedKeys [7].defaultButtonType, index);
		}
	}
	
	/// <summary>
	/// After 0.2 s of unscaled time, re-arms the entry logic and puts the selection back on row 0
	/// for the next visit.
	/// </summary>
	IEnumerator ResetEnterScreen ()
	{
		yield return new WaitForSecondsRealtime (0.2f);
		
		enterScreen = false;
		
		index = 0;
	}
	
	/// <summary>
	/// Rebinds sourceType to _target and raises OnEnterKey with the row in _id. A call made while
	/// the lock is held does nothing.
	/// </summary>
	void ApplyKey (InputControlType _target, int _id)
	{
		if (isBinding)
		{
			return;
		}
		
		updated = true;
		isBinding = true;
		// Returns to navigation at once. The lock keeps NavigateBinding returning early until
		// EndBinding runs.
		navigationState = 0;
		
		// sourceType still holds the control set from the row when A was pressed in state 0.
		player.RebindKeyNew (sourceType, _target);
		
		Fire_EnterKey (_target, _id);
		
		StartCoroutine (EndBinding ());
	}
	
	/// <summary>
	/// Releases the rebind lock after 0.2 s of unscaled time, so it also expires while the game is
	/// paused.
	/// </summary>
	IEnumerator EndBinding ()
	{
		yield return new WaitForSecondsRealtime (0.2f);
		
		isBinding = false;
	}
	
	/// <summary>
	/// Each Fire_ method checks the event for null first, because raising an event with no
	/// subscribers would throw.
	/// </summary>
	public void Fire_OnEnterScreen (int _player, int _id)
	{
		if (OnEnterScreen != null)
		{
			OnEnterScreen (_player, _id);
		}
	}
	
	public void Fire_OnExitScreen (int _player, int _id)
	{
		if (OnExitScreen != null)
		{
			OnExitScreen (_player, _id);
		}
	}
	
	/// <summary>
	/// Raises Setup with the given player slot and row.
	/// </summary>
	public void Fire_Setup (int _player, int _id)
	{
		if (Setup != null)
		{
			Setup (_player, _id);
		}
	}

	public void Fire_ChangeSelected (InputControlType _defaultType, int _id)
	{
		if (OnChangeSelected != null)
		{
			OnChangeSelected (_defaultType, _id);
		}
	}

	public void Fire_SelectButton (InputControlType _defaultType, int _id)
	{
		if (OnSelectButton != null)
		{
			OnSelectButton (_defaultType, _id);
		}
	}
	
	public void Fire_EnterKey (InputControlType _defaultType, int _id)
	{
		if (OnEnterKey != null)
		{
			OnEnterKey (_defaultType, _id);
		}
	}

	/// <summary>
	/// Always reports ActionA with row 0, whatever row is selected.
	/// </summary>
	public void Fire_FinishBinding ()
	{
		if (OnFinishBinding != null)
		{
			OnFinishBinding (InputControlType.ActionA, 0);
		}
	}

	/// <summary>
	/// Always reports ActionB with row 0.
	/// </summary>
	public void Fire_CancelBinding ()
	{
		if (OnCancelBinding != null)
		{
			OnCancelBinding (InputControlType.ActionB, 0);
		}
	}
}
