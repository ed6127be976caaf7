/*
 * Defines an InControl action set whose actions stand for gamepad buttons, two directional pads
 * built from paired actions, and a long list of single keyboard keys. The constructor creates the
 * actions by name but adds no bindings. The static factories build a fresh set and attach default
 * bindings for either a keyboard layout or a game controller. GetAction translates a controller
 * control type back into the action bound to it, and AnyButtonWasPressed polls a chosen group of
 * actions for a press on the current frame. Several actions share physical inputs, so one press
 * can fire more than one of them.
 */
using System;
using InControl;

[Serializable]
public class GutsPlayerActions : PlayerActionSet
{
	/// <summary>
	/// auxiliar is created in the constructor under the name "Auxiliar", but none of the factories
	/// here give it a default binding, AnyButtonWasPressed does not read it and GetAction never
	/// returns it.
	/// </summary>
	public PlayerAction auxiliar;

	/// <summary>
	/// The four direction actions must exist before Direction is built, because
	/// CreateTwoAxisPlayerAction receives the action objects themselves; building it earlier would
	/// pass nulls. Every name string given to CreatePlayerAction differs from the others, keeping
	/// each action distinct within the set.
	/// </summary>
	public GutsPlayerActions()
	{
		ActionA = CreatePlayerAction("ActionA");
		ActionB = CreatePlayerAction("ActionB");
		ActionX = CreatePlayerAction("ActionX");
		ActionY = CreatePlayerAction("ActionY");
		LeftTrigger = CreatePlayerAction("LeftTrigger");
		RightTrigger = CreatePlayerAction("RightTrigger");
		LeftBumper = CreatePlayerAction("LeftBumper");
		RightBumper = CreatePlayerAction("RightBumper");
		Command = CreatePlayerAction("Command");
		Start = CreatePlayerAction("Start");
		Left = CreatePlayerAction("Left");
		Right = CreatePlayerAction("Right");
		Up = CreatePlayerAction("Up");
		Down = CreatePlayerAction("Down");
		// Left and Right form the horizontal axis and Down and Up the vertical one, so holding
		// Right and Up together yields a vector pointing right and up.
		Direction = CreateTwoAxisPlayerAction(Left, Right, Down, Up);
		RightStickLeft = CreatePlayerAction("RightStickLeft");
		RightStickRight = CreatePlayerAction("RightStickRight");
		RightStickUp = CreatePlayerAction("RightStickUp");
		RightStickDown = CreatePlayerAction("RightStickDown");
		// Up and Down are passed in the same order as Direction, so the vertical sign of
		// RightStickDirection matches Direction.
		RightStickDirection = CreateTwoAxisPlayerAction(RightStickLeft, RightStickRight, RightStickDown, RightStickUp);

		// KeyboardActions only assigns properties on this instance, so it can run here before
		// auxiliar, Skip, Confirm and Cancel are created.
		KeyboardActions();

		auxiliar = CreatePlayerAction("Auxiliar");
		Skip = CreatePlayerAction("Skip");
		Confirm = CreatePlayerAction("Confirm");
		Cancel = CreatePlayerAction("Cancel");
	}

	/// <summary>
	/// The face buttons, triggers, bumpers, Command and Start mirror controller controls;
	/// CreateWithJoystickBindings binds each to the InputControlType of the same name, and Start
	/// also takes Options.
	/// </summary>
	public PlayerAction ActionA { get; set; }

	public PlayerAction ActionB { get; set; }

	public PlayerAction ActionX { get; set; }

	public PlayerAction ActionY { get; set; }

    /// <summary>
    /// Skip, Confirm and Cancel have no input of their own: both factories bind them to inputs also
    /// bound to ActionY, ActionA or Start, and ActionB or Command.
    /// </summary>
    public PlayerAction Skip { get; set; }

    public PlayerAction Confirm { get; set; }

    public PlayerAction Cancel { get; set; }

	public PlayerAction LeftTrigger { get; set; }

	public PlayerAction RightTrigger { get; set; }

	public PlayerAction LeftBumper { get; set; }

	public PlayerAction RightBumper { get; set; }

	public PlayerAction Command { get; set; }

	public PlayerAction Start { get; set; }

	/// <summary>
	/// Left, Right, Up and Down are the inputs Direction combines, so reading Direction gives their
	/// joint two-axis value.
	/// </summary>
	public PlayerAction Left { get; set; }

	public PlayerAction Right { get; set; }

	public PlayerAction Up { get; set; }

	public PlayerAction Down { get; set; }

	/// <summary>
	/// The right-stick actions get bindings only from CreateWithJoystickBindings, so on the
	/// keyboard layout RightStickDirection stays at zero.
	/// </summary>
	public PlayerAction RightStickLeft { get; set; }

	public PlayerAction RightStickRight { get; set; }

	public PlayerAction RightStickUp { get; set; }

	public PlayerAction RightStickDown { get; set; }

	public PlayerTwoAxisAction Direction { get; set; }

	public PlayerTwoAxisAction RightStickDirection { get; set; }

	/// <summary>
	/// Keyboard simulation
	/// </summary>
	public PlayerAction Key01 { get; set; }
	public PlayerAction Key02 { get; set; }
	public PlayerAction Key03 { get; set; }
	public PlayerAction Key04 { get; set; }
	public PlayerAction Key05 { get; set; }
	public PlayerAction Key06 { get; set; }
	public PlayerAction Key07 { get; set; }
	public PlayerAction Key08 { get; set; }
	public PlayerAction Key09 { get; set; }
	public PlayerAction Key00 { get; set; }

	/// <summary>
	/// KeyT, KeyY, KeyU and KeyI are declared but not created by KeyboardActions or the
	/// constructor, so they stay null unless assigned from outside; the same holds for KeyA, KeyS,
	/// KeyD, KeyG, KeyH, KeyJ, KeyK and KeyCedilha. Those letters are the keys the first keyboard
	/// layout binds to pad actions instead.
	/// </summary>
	public PlayerAction KeyQ { get; set; }
	public PlayerAction KeyE { get; set; }
	public PlayerAction KeyR { get; set; }
	public PlayerAction KeyT { get; set; }
	public PlayerAction KeyY { get; set; }
	public PlayerAction KeyU { get; set; }
	public PlayerAction KeyI { get; set; }
	public PlayerAction KeyO { get; set; }
	public PlayerAction KeyP { get; set; }

	public PlayerAction KeyA { get; set; }
	public PlayerAction KeyS { get; set; }
	public PlayerAction KeyD { get; set; }
	public PlayerAction KeyF { get; set; }
	public PlayerAction KeyG { get; set; }
	public PlayerAction KeyH { get; set; }
	public PlayerAction KeyJ { get; set; }
	public PlayerAction KeyK { get; set; }
	public PlayerAction KeyL { get; set; }

	public PlayerAction KeyZ { get; set; }
	public PlayerAction KeyX { get; set; }
	public PlayerAction KeyC { get; set; }
	public PlayerAction KeyV { get; set; }
	public PlayerAction KeyB { get; set; }
	public PlayerAction KeyN { get; set; }
	public PlayerAction KeyM { get; set; }

	public PlayerAction KeyCedilha { get; set; }
	public PlayerAction KeyBackquote { get; set; }
	public PlayerAction KeyMinus { get; set; }
	public PlayerAction KeyEquals { get; set; }
	public PlayerAction KeyBackspace { get; set; }
	public PlayerAction KeyTab { get; set; }
	public PlayerAction KeyLeftBracket { get; set; }
	public PlayerAction KeyRightBracket { get; set; }
	public PlayerAction KeyBackslash { get; set; }
	public PlayerAction KeySemicolon { get; set; }
	public PlayerAction KeyQuote { get; set; }
	public PlayerAction KeyComma { get; set; }
	public PlayerAction KeyPeriod { get; set; }
	public PlayerAction KeySlash { get; set; }
	public PlayerAction KeySpace { get; set; }

	public PlayerAction KeyInsert { get; set; }
	public PlayerAction KeyDelete { get; set; }
	public PlayerAction KeyHome { get; set; }
	public PlayerAction KeyEnd { get; set; }
	public PlayerAction KeyPageUp { get; set; }
	public PlayerAction KeyPageDown { get; set; }

	public PlayerAction KeyPadDivide { get; set; }
	public PlayerAction KeyPadMultiply { get; set; }
	public PlayerAction KeyPadPlus { get; set; }
	/// <summary>
	/// KeyPadMinus is created and read by AnyButtonWasPressed but gets no default binding in the
	/// first keyboard layout.
	/// </summary>
	public PlayerAction KeyPadMinus { get; set; }

	public PlayerAction KeyLeftArrow { get; set; }
	public PlayerAction KeyRightArrow { get; set; }
	public PlayerAction KeyUpArrow { get; set; }
	public PlayerAction KeyDownArrow { get; set; }

	public PlayerAction KeyPad00 { get; set; }
	public PlayerAction KeyPad01 { get; set; }
	public PlayerAction KeyPad02 { get; set; }
	public PlayerAction KeyPad03 { get; set; }
	public PlayerAction KeyPad04 { get; set; }
	public PlayerAction KeyPad05 { get; set; }
	public PlayerAction KeyPad06 { get; set; }
	public PlayerAction KeyPad07 { get; set; }
	public PlayerAction KeyPad08 { get; set; }
	public PlayerAction KeyPad09 { get; set; }

	/// <summary>
	/// Creates one action per key property apart from the letters noted above, naming each after
	/// its property. It runs once from the constructor, and the factories depend on that because
	/// they call AddDefaultBinding on these properties.
	/// </summary>
	public void KeyboardActions()
	{
		Key01 = CreatePlayerAction("Key01");
		Key02 = CreatePlayerAction("Key02");
		Key03 = CreatePlayerAction("Key03");
		Key04 = CreatePlayerAction("Key04");
		Key05 = CreatePlayerAction("Key05");
		Key06 = CreatePlayerAction("Key06");
		Key07 = CreatePlayerAction("Key07");
		Key08 = CreatePlayerAction("Key08");
		Key09 = CreatePlayerAction("Key09");
		Key00 = CreatePlayerAction("Key00");

		KeyQ = CreatePlayerAction("KeyQ");
		KeyE = CreatePlayerAction("KeyE");
		KeyR = CreatePlayerAction("KeyR");

		KeyO = CreatePlayerAction("KeyO");
		KeyP = CreatePlayerAction("KeyP");
		KeyF = CreatePlayerAction("KeyF");
		KeyL = CreatePlayerAction("KeyL");

		KeyZ = CreatePlayerAction("KeyZ");
		KeyX = CreatePlayerAction("KeyX");
		KeyV = CreatePlayerAction("KeyV");
		KeyB = CreatePlayerAction("KeyB");
		KeyN = CreatePlayerAction("KeyN");
		KeyM = CreatePlayerAction("KeyM");

		KeyC = CreatePlayerAction("KeyC");
		KeyBackquote = CreatePlayerAction("KeyBackquote");
		KeyMinus = CreatePlayerAction("KeyMinus");
		KeyEquals = CreatePlayerAction("KeyEquals");
		KeyBackspace = CreatePlayerAction("KeyBackspace");
		KeyLeftBracket = CreatePlayerAction("KeyLeftBracket");
		KeyRightBracket = CreatePlayerAction("KeyRightBracket");

		KeyBackslash = CreatePlayerAction("KeyBackslash");
		KeySemicolon = CreatePlayerAction("KeySemicolon");
		KeyQuote = CreatePlayerAction("KeyQuote");
		KeyComma = CreatePlayerAction("KeyComma");
		KeyPeriod = CreatePlayerAction("KeyPeriod");
		KeySlash = CreatePlayerAction("KeySlash");
		KeySpace = CreatePlayerAction("KeySpace");

		KeyInsert = CreatePlayerAction("KeyInsert");
		KeyDelete = CreatePlayerAction("KeyDelete");
		KeyHome = CreatePlayerAction("KeyHome");
		KeyEnd = CreatePlayerAction("KeyEnd");
		KeyPageUp = CreatePlayerAction("KeyPageUp");
		KeyPageDown = CreatePlayerAction("KeyPageDown");
		KeyPadDivide = CreatePlayerAction("KeyPadDivide");
		KeyPadMultiply = CreatePlayerAction("KeyPadMultiply");
		KeyPadPlus = CreatePlayerAction("KeyPadPlus");
		KeyPadMinus = CreatePlayerAction("KeyPadMinus");

		KeyLeftArrow = CreatePlayerAction("KeyLeftArrow");
		KeyRightArrow = CreatePlayerAction("KeyRightArrow");
		KeyUpArrow = CreatePlayerAction("KeyUpArrow");
		KeyDownArrow = CreatePlayerAction("KeyDownArrow");

		KeyTab = CreatePlayerAction("KeyTab");

		KeyPad00 = CreatePlayerAction("KeyPad00");
		KeyPad01 = CreatePlayerAction("KeyPad01");
		KeyPad02 = CreatePlayerAction("KeyPad02");
		KeyPad03 = CreatePlayerAction("KeyPad03");
		KeyPad04 = CreatePlayerAction("KeyPad04");
		KeyPad05 = CreatePlayerAction("KeyPad05");
		KeyPad06 = CreatePlayerAction("KeyPad06");
		KeyPad07 = CreatePlayerAction("KeyPad07");
		KeyPad08 = CreatePlayerAction("KeyPad08");
		KeyPad09 = CreatePlayerAction("KeyPad09");
	}

	public static GutsPlayerActions CreateWithFirstKeyboardBindings()
	{
		GutsPlayerActions gutsPlayerActions = new GutsPlayerActions ();

		// Each array holds a single Key, so every binding in this layout fires on one key.
		gutsPlayerActions.ActionA.AddDefaultBinding(new Key[]{ Key.G });
		gutsPlayerActions.ActionB.AddDefaultBinding(new Key[]{ Key.H });
		gutsPlayerActions.ActionX.AddDefaultBinding(new Key[]{ Key.T });
		gutsPlayerActions.ActionY.AddDefaultBinding(new Key[]{ Key.Y });
		gutsPlayerActions.LeftTrigger.AddDefaultBinding(new Key[]{ Key.U });
		gutsPlayerActions.RightTrigger.AddDefaultBinding(new Key[]{ Key.I });
		gutsPlayerActions.LeftBumper.AddDefaultBinding(new Key[]{ Key.J });
		gutsPlayerActions.RightBumper.AddDefaultBinding(new Key[]{ Key.K });
		gutsPlayerActions.Command.AddDefaultBinding(new Key[]{ Key.Escape });
		gutsPlayerActions.Start.AddDefaultBinding(new Key[]{ Key.Return });
		gutsPlayerActions.Skip.AddDefaultBinding (new Key[] { Key.Y });
        gutsPlayerActions.Confirm.AddDefaultBinding (new Key[] { Key.G });
        // A second AddDefaultBinding adds another source rather than replacing the first, so
        // Confirm answers to either G or Return.
        gutsPlayerActions.Confirm.AddDefaultBinding (new Key[] { Key.Return });
        gutsPlayerActions.Cancel.AddDefaultBinding (new Key[] { Key.H });
        gutsPlayerActions.Cancel.AddDefaultBinding (new Key[] { Key.Escape });
        // WASD drive Up, Down, Left and Right and therefore Direction; the arrow keys are bound
        // only to the arrow key actions, so they do not move Direction.
        gutsPlayerActions.Up.AddDefaultBinding(new Key[]{ Key.W });
		gutsPlayerActions.Down.AddDefaultBinding(new Key[]{ Key.S });
		gutsPlayerActions.Left.AddDefaultBinding(new Key[]{ Key.A });
		gutsPlayerActions.Right.AddDefaultBinding(new Key[]{ Key.D });

		gutsPlayerActions.Key01.AddDefaultBinding(new Key[]{ Key.Key1 });
		gutsPlayerActions.Key02.AddDefaultBinding(new Key[]{ Key.Key2 });
		gutsPlayerActions.Key03.AddDefaultBinding(new Key[]{ Key.Key3 });
		gutsPlayerActions.Key04.AddDefaultBinding(new Key[]{ Key.Key4 });
		gutsPlayerActions.Key05.AddDefaultBinding(new Key[]{ Key.Key5 });
		gutsPlayerActions.Key06.AddDefaultBinding(new Key[]{ Key.Key6 });
		gutsPlayerActions.Key07.AddDefaultBinding(new Key[]{ Key.Key7 });
		gutsPlayerActions.Key08.AddDefaultBinding(new Key[]{ Key.Key8 });
		gutsPlayerActions.Key09.AddDefaultBinding(new Key[]{ Key.Key9 });
		gutsPlayerActions.Key00.AddDefaultBinding(new Key[]{ Key.Key0 });

		gutsPlayerActions.KeyQ.AddDefaultBinding(new Key[]{ Key.Q });
		gutsPlayerActions.KeyE.AddDefaultBinding(new Key[]{ Key.E });
		gutsPlayerActions.KeyR.AddDefaultBinding(new Key[]{ Key.R });
		gutsPlayerActions.KeyO.AddDefaultBinding(new Key[]{ Key.O });
		gutsPlayerActions.KeyP.AddDefaultBinding(new Key[]{ Key.P });
		gutsPlayerActions.KeyF.AddDefaultBinding(new Key[]{ Key.F });
		gutsPlayerActions.KeyL.AddDefaultBinding(new Key[]{ Key.L });
		gutsPlayerActions.KeyZ.AddDefaultBinding(new Key[]{ Key.Z });
		gutsPlayerActions.KeyX.AddDefaultBinding(new Key[]{ Key.X });
		gutsPlayerActions.KeyC.AddDefaultBinding(new Key[]{ Key.C });
		gutsPlayerActions.KeyV.AddDefaultBinding(new Key[]{ Key.V });
		gutsPlayerActions.KeyB.AddDefaultBinding(new Key[]{ Key.B });
		gutsPlayerActions.KeyN.AddDefaultBinding(new Key[]{ Key.N });
		gutsPlayerActions.KeyM.AddDefaultBinding(new Key[]{ Key.M });

		gutsPlayerActions.KeyBackquote.AddDefaultBinding(new Key[]{ Key.Backquote });
		gutsPlayerActions.KeyMinus.AddDefaultBinding(new Key[]{ Key.Minus });
		gutsPlayerActions.KeyEquals.AddDefaultBinding(new Key[]{ Key.Equals });
		gutsPlayerActions.KeyBackspace.AddDefaultBinding(new Key[]{ Key.Backspace });
		gutsPlayerActions.KeyTab.AddDefaultBinding(new Key[]{ Key.Tab });
		gutsPlayerActions.KeyLeftBracket.AddDefaultBinding(new Key[]{ Key.LeftBracket });
		gutsPlayerActions.KeyRightBracket.AddDefaultBinding(new Key[]{ Key.RightBracket });
		gutsPlayerActions.KeyBackslash.AddDefaultBinding(new Key[]{ Key.Backslash });
		gutsPlayerActions.KeySemicolon.AddDefaultBinding(new Key[]{ Key.Semicolon });
		gutsPlayerActions.KeyQuote.AddDefaultBinding(new Key[]{ Key.Quote });
		gutsPlayerActions.KeyComma.AddDefaultBinding(new Key[]{ Key.Comma });
		gutsPlayerActions.KeyPeriod.AddDefaultBinding(new Key[]{ Key.Period });
		gutsPlayerActions.KeySlash.AddDefaultBinding(new Key[]{ Key.Slash });
		gutsPlayerActions.KeySpace.AddDefaultBinding(new Key[]{ Key.Space });

		gutsPlayerActions.KeyInsert.AddDefaultBinding(new Key[]{ Key.Insert });
		gutsPlayerActions.KeyDelete.AddDefaultBinding(new Key[]{ Key.Delete });
		gutsPlayerActions.KeyHome.AddDefaultBinding(new Key[]{ Key.Home });
		gutsPlayerActions.KeyEnd.AddDefaultBinding(new Key[]{ Key.End });
		gutsPlayerActions.KeyPageUp.AddDefaultBinding(new Key[]{ Key.PageUp });
		gutsPlayerActions.KeyPageDown.AddDefaultBinding(new Key[]{ Key.PageDown });
		gutsPlayerActions.KeyPadDivide.AddDefaultBinding(new Key[]{ Key.PadDivide });
		gutsPlayerActions.KeyPadMultiply.AddDefaultBinding(new Key[]{ Key.PadMultiply });
		gutsPlayerActions.KeyPadPlus.AddDefaultBinding(new Key[]{ Key.PadPlus });

		gutsPlayerActions.KeyLeftArrow.AddDefaultBinding(new Key[]{ Key.LeftArrow });
		gutsPlayerActions.KeyRightArrow.AddDefaultBinding(new Key[]{ Key.RightArrow });
		gutsPlayerActions.KeyUpArrow.AddDefaultBinding(new Key[]{ Key.UpArrow });
		gutsPlayerActions.KeyDownArrow.AddDefaultBinding(new Key[]{ Key.DownArrow });

		gutsPlayerActions.KeyPad00.AddDefaultBinding(new Key[]{ Key.Pad0 });
		gutsPlayerActions.KeyPad01.AddDefaultBinding(new Key[]{ Key.Pad1 });
		gutsPlayerActions.KeyPad02.AddDefaultBinding(new Key[]{ Key.Pad2 });
		gutsPlayerActions.KeyPad03.AddDefaultBinding(new Key[]{ Key.Pad3 });
		gutsPlayerActions.KeyPad04.AddDefaultBinding(new Key[]{ Key.Pad4 });
		gutsPlayerActions.KeyPad05.AddDefaultBinding(new Key[]{ Key.Pad5 });
		gutsPlayerActions.KeyPad06.AddDefaultBinding(new Key[]{ Key.Pad6 });
		gutsPlayerActions.KeyPad07.AddDefaultBinding(new Key[]{ Key.Pad7 });
		gutsPlayerActions.KeyPad08.AddDefaultBinding(new Key[]{ Key.Pad8 });
		gutsPlayerActions.KeyPad09.AddDefaultBinding(new Key[]{ Key.Pad9 });

		return gutsPlayerActions;
	}

	/// <summary>
	/// Returns a set whose actions are created, but this factory adds no default bindings, so those
	/// actions stay idle until bindings are added some other way.
	/// </summary>
	public static GutsPlayerActions CreateWithSecondKeyboardBindings()
	{
		GutsPlayerActions gutsPlayerActions = new GutsPlayerActions ();

		return gutsPlayerActions;
	}

	/// <summary>
	/// Builds a set for a game controller, binding each button action to the InputControlType of
	/// the matching name.
	/// </summary>
	public static GutsPlayerActions CreateWithJoystickBindings()
	{
		GutsPlayerActions gutsPlayerActions = new GutsPlayerActions ();
		gutsPlayerActions.ActionA.AddDefaultBinding( InputControlType.ActionA );
		gutsPlayerActions.ActionB.AddDefaultBinding( InputControlType.ActionB );
		gutsPlayerActions.ActionX.AddDefaultBinding( InputControlType.ActionX );
		gutsPlayerActions.ActionY.AddDefaultBinding( InputControlType.ActionY );
        	// Skip, Confirm and Cancel reuse the Y, A and B buttons, so pressing A reports a press
        	// on both ActionA and Confirm.
        	gutsPlayerActions.Skip.AddDefaultBinding( InputControlType.ActionY );
        	gutsPlayerActions.Confirm.AddDefaultBinding( InputControlType.ActionA );
        	gutsPlayerActions.Cancel.AddDefaultBinding( InputControlType.ActionB );
		gutsPlayerActions.LeftTrigger.AddDefaultBinding( InputControlType.LeftTrigger );
		gutsPlayerActions.RightTrigger.AddDefaultBinding( InputControlType.RightTrigger );
		gutsPlayerActions.LeftBumper.AddDefaultBinding( InputControlType.LeftBumper );
		gutsPlayerActions.RightBumper.AddDefaultBinding( InputControlType.RightBumper );
		gutsPlayerActions.Command.AddDefaultBinding( InputControlType.Command );
		// Start accepts both Options and Start, so the same action responds on controllers that
		// report either control type.
		gutsPlayerActions.Start.AddDefaultBinding( InputControlType.Options );
		gutsPlayerActions.Start.AddDefaultBinding( InputControlType.Start );

		gutsPlayerActions.Up.AddDefaultBinding( InputControlType.LeftStickUp );
		gutsPlayerActions.Down.AddDefaultBinding( InputControlType.LeftStickDown );
		gutsPlayerActions.Left.AddDefaultBinding( InputControlType.LeftStickLeft );
		gutsPlayerActions.Right.AddDefaultBinding( InputControlType.LeftStickRight );
		gutsPlayerActions.RightStickUp.AddDefaultBinding( InputControlType.RightStickUp );
		gutsPlayerActions.RightStickDown.AddDefaultBinding( InputControlType.RightStickDown );
		gutsPlayerActions.RightStickLeft.AddDefaultBinding( InputControlType.RightStickLeft );
		gutsPlayerActions.RightStickRight.AddDefaultBinding( InputControlType.RightStickRight );
	
		// The d-pad adds a second source to each direction action, so Direction responds to either
		// the left stick or the d-pad.
		gutsPlayerActions.Up.AddDefaultBinding( InputControlType.DPadUp );
		gutsPlayerActions.Down.AddDefaultBinding( InputControlType.DPadDown );
		gutsPlayerActions.Left.AddDefaultBinding( InputControlType.DPadLeft );
		gutsPlayerActions.Right.AddDefaultBinding( InputControlType.DPadRight );

		return gutsPlayerActions;
	}

	/// <summary>
	/// Maps a controller control type to the action the joystick factory binds it to. The mapping
	/// is many-to-one where that factory binds two controls to one action: DPadUp and LeftStickUp
	/// both return Up, and Options and Start both return Start. Skip, Confirm, Cancel, auxiliar and
	/// the key actions are never returned.
	/// </summary>
	public PlayerAction GetAction( InputControlType inputControlType )
	{
		switch ( inputControlType )
		{
		case InputControlType.ActionA:
			return ActionA;
		case InputControlType.ActionB:
			return ActionB;
		case InputControlType.ActionX:
			return ActionX;
		case InputControlType.ActionY:
			return ActionY;
		case InputControlType.LeftTrigger:
			return LeftTrigger;
		case InputControlType.RightTrigger:
			return RightTrigger;
		case InputControlType.LeftBumper:
			return LeftBumper;
		case InputControlType.RightBumper:
			return RightBumper;
		case InputControlType.Command:
			return Command;
		case InputControlType.Options:
			return Start;
		case InputControlType.Start:
			return Start;
		case InputControlType.LeftStickUp:
			return Up;
		case InputControlType.LeftStickDown:
			return Down;
		case InputControlType.LeftStickLeft:
			return Left;
		case InputControlType.LeftStickRight:
			return Right;
		case InputControlType.RightStickUp:
			return RightStickUp;
		case InputControlType.RightStickDown:
			return RightStickDown;
		case InputControlType.RightStickLeft:
			return RightStickLeft;
		case InputControlType.RightStickRight:
			return RightStickRight;
		case InputControlType.DPadUp:
			return Up;
		case InputControlType.DPadDown:
			return Down;
		case InputControlType.DPadLeft:
			return Left;
		case InputControlType.DPadRight:
			return Right;
		// Any other InputControlType, such as LeftStickButton, lands here with a plain
		// System.Exception, so callers must pass only the listed types or catch it.
		default:
			throw new Exception( "Unknown action" );
		}
	}

	/// <summary>
	/// Reports whether any of a fixed group of actions went from released to pressed on the current
	/// frame. The group covers the face buttons, Start, bumpers, triggers, the four directions and
	/// most key actions, but not Command, Skip, Confirm, Cancel, auxiliar or the right-stick
	/// actions. So on the first keyboard layout Escape alone returns false, being bound only to
	/// Command and Cancel, while Return returns true through Start.
	/// </summary>
	public Boolean AnyButtonWasPressed()
	{
		// Every action read here is created in the constructor, so no read hits a null property,
		// and the chain stops at the first pressed action.
		return ( ActionA.WasPressed ||
		ActionB.WasPressed ||
		ActionX.WasPressed ||
		ActionY.WasPressed ||
		Start.WasPressed ||
		RightBumper.WasPressed ||
		LeftBumper.WasPressed ||
		Left.WasPressed ||
		Right.WasPressed ||
		Up.WasPressed ||
		Down.WasPressed ||
		LeftTrigger.WasPressed ||
		RightTrigger.WasPressed ||
		( KeySpace.WasPressed || Key00.WasPressed || Key01.WasPressed || Key02.WasPressed || Key03.WasPressed || Key04.WasPressed || Key05.WasPressed || Key06.WasPressed || Key07.WasPressed || Key08.WasPressed || Key09.WasPressed || KeyPad00.WasPressed || KeyPad01.WasPressed || KeyPad02.WasPressed || KeyPad03.WasPressed || KeyPad04.WasPressed || KeyPad05.WasPressed || KeyPad06.WasPressed || KeyPad07.WasPressed || KeyPad08.WasPressed || KeyPad09.WasPressed || KeyBackspace.WasPressed || KeyDownArrow.WasPressed || KeyUpArrow.WasPressed || KeyLeftArrow.WasPressed || KeyRightArrow.WasPressed || KeyQ.WasPressed || KeyE.WasPressed || KeyR.WasPressed || KeyO.WasPressed || KeyL.WasPressed || KeyF.WasPressed || KeyZ.WasPressed || KeyX.WasPressed || KeyC.WasPressed || KeyV.WasPressed || KeyB.WasPressed || KeyN.WasPressed || KeyM.WasPressed || KeyBackquote.WasPressed || KeyMinus.WasPressed || KeyEquals.WasPressed || KeyLeftBracket.WasPressed || KeyRightBracket.WasPressed || KeyBackslash.WasPressed || KeySemicolon.WasPressed || KeyQuote.WasPressed || KeyComma.WasPressed || KeyPeriod.WasPressed || KeySlash.WasPressed || KeySpace.WasPressed || KeyInsert.WasPressed || KeyDelete.WasPressed || KeyHome.WasPressed || KeyEnd.WasPressed || KeyPageUp.WasPressed || KeyPageDown.WasPressed || KeyPadDivide.WasPressed || KeyPadMultiply.WasPressed || KeyPadPlus.WasPressed || KeyPadMinus.WasPressed || KeyTab.WasPressed ));
	}
}
