/*
 * Keeps one player's control-to-action mapping for the InControl action set, lets it be rebound,
 * and saves or restores it through the FlowControl singleton. Start fills the 78 BindKeys entries,
 * then SetBind builds the control-to-action table, a default snapshot, the reverse
 * action-to-control table, and a name table for the twelve gamepad-style controls. If the save
 * data holds bindings for this player and device type, LoadBind applies them by swapping entries
 * in the two tables. RebindKeyNew and ResetToDefault change the tables, then persist the name
 * table. Actions must be assigned before Start runs, because every step reads from it.
 */
using UnityEngine;
using System.Collections.Generic;
using InControl;
using System.Reflection;

public class GutsPlayer : MonoBehaviour 
{
	/// <summary>
	/// Player number; it is part of the save-data key checked in Start and is passed to
	/// LoadBindings and SaveBindings.
	/// </summary>
	public int playerControl_ID;
	/// <summary>
	/// Chooses the "_keyboard" or "_controller" save suffix, and adds Start or Command as extra
	/// confirm and cancel inputs.
	/// </summary>
	public bool isKeyboard = false;
	
	/// <summary>
	/// Action set this player reads; it is set from outside and destroyed in OnDisable.
	/// </summary>
	public GutsPlayerActions Actions { get; set; }

	/// <summary>
	/// One entry per action; Start fills every index from 0 to 77, and SetBind pairs each index
	/// with a fixed action by position.
	/// </summary>
	public BindKeys[] bindedKeys = new BindKeys[78];
	/// <summary>
	/// Current mapping from a control to the action it fires; SetBind builds it, and LoadBind,
	/// RebindKeyNew and ResetToDefault edit it.
	/// </summary>
	public Dictionary<InControl.InputControlType, InControl.PlayerAction> inputRef = new Dictionary<InControl.InputControlType, InControl.PlayerAction>();

	/// <summary>
	/// Copy of inputRef as SetBind built it; ResetToDefault restores from it, and RebindKeyNew uses
	/// it to find a control's default action.
	/// </summary>
	public Dictionary<InControl.InputControlType, InControl.PlayerAction> inputRefBase = new Dictionary<InControl.InputControlType, InControl.PlayerAction>();

	/// <summary>
	/// Reverse of inputRef, from action to the control firing it; each swap must update both tables
	/// so they stay inverse.
	/// </summary>
	public Dictionary<InControl.PlayerAction, InControl.InputControlType> actionRef = new Dictionary<InControl.PlayerAction, InControl.InputControlType>();
	/// <summary>
	/// Action name for each of the twelve gamepad-style controls; this is the form in which
	/// bindings are saved and loaded.
	/// </summary>
	public Dictionary<InControl.InputControlType, string> inputRefAux = new Dictionary<InControl.InputControlType, string>();

	/// <summary>
	/// Order matters: bindedKeys must be filled before SetBind reads it, and SetBind must run
	/// before LoadBind, because LoadBind swaps entries that SetBind created.
	/// </summary>
	void Start () 
	{
		// Default and target start equal; only RebindKey later moves the target, so the default
		// keeps the original control.
		bindedKeys[0] = new BindKeys(Actions.ActionA, InControl.InputControlType.ActionA, InControl.InputControlType.ActionA);
		bindedKeys[1] = new BindKeys(Actions.ActionB, InControl.InputControlType.ActionB, InControl.InputControlType.ActionB);
		bindedKeys[2] = new BindKeys(Actions.ActionX, InControl.InputControlType.ActionX, InControl.InputControlType.ActionX);
		bindedKeys[3] = new BindKeys(Actions.ActionY, InControl.InputControlType.ActionY, InControl.InputControlType.ActionY);
		bindedKeys[4] = new BindKeys(Actions.LeftTrigger, InControl.InputControlType.LeftTrigger, InControl.InputControlType.LeftTrigger);
		bindedKeys[5] = new BindKeys(Actions.RightTrigger, InControl.InputControlType.RightTrigger, InControl.InputControlType.RightTrigger);
		bindedKeys[6] = new BindKeys(Actions.LeftBumper, InControl.InputControlType.LeftBumper, InControl.InputControlType.LeftBumper);
		bindedKeys[7] = new BindKeys(Actions.RightBumper, InControl.InputControlType.RightBumper, InControl.InputControlType.RightBumper);
		// The auxiliar action has no real control and is keyed under None, which keeps the None
		// key taken in inputRef.
		bindedKeys[8] = new BindKeys(Actions.auxiliar, InControl.InputControlType.None, InControl.InputControlType.None);
		bindedKeys[9] = new BindKeys(Actions.Key01, InControl.InputControlType.Key01, InControl.InputControlType.Key01);
		bindedKeys[10] = new BindKeys(Actions.Key02, InControl.InputControlType.Key02, InControl.InputControlType.Key02);
		bindedKeys[11] = new BindKeys(Actions.Key03, InControl.InputControlType.Key03, InControl.InputControlType.Key03);
		bindedKeys[12] = new BindKeys(Actions.Key04, InControl.InputControlType.Key04, InControl.InputControlType.Key04);
		bindedKeys[13] = new BindKeys(Actions.Key05, InControl.InputControlType.Key05, InControl.InputControlType.Key05);
		bindedKeys[14] = new BindKeys(Actions.Key06, InControl.InputControlType.Key06, InControl.InputControlType.Key06);
		bindedKeys[15] = new BindKeys(Actions.Key07, InControl.InputControlType.Key07, InControl.InputControlType.Key07);
		bindedKeys[16] = new BindKeys(Actions.Key08, InControl.InputControlType.Key08, InControl.InputControlType.Key08);
		bindedKeys[17] = new BindKeys(Actions.Key09, InControl.InputControlType.Key09, InControl.InputControlType.Key09);
		bindedKeys[18] = new BindKeys(Actions.Key00, InControl.InputControlType.Key00, InControl.InputControlType.Key00);
		bindedKeys[19] = new BindKeys(Actions.KeyQ, InControl.InputControlType.KeyQ, InControl.InputControlType.KeyQ);
		bindedKeys[20] = new BindKeys(Actions.KeyE, InControl.InputControlType.KeyE, InControl.InputControlType.KeyE);
		bindedKeys[21] = new BindKeys(Actions.KeyR, InControl.InputControlType.KeyR, InControl.InputControlType.KeyR);
		bindedKeys[22] = new BindKeys(Actions.KeyO, InControl.InputControlType.KeyO, InControl.InputControlType.KeyO);
		bindedKeys[23] = new BindKeys(Actions.KeyP, InControl.InputControlType.KeyP, InControl.InputControlType.KeyP);
		bindedKeys[24] = new BindKeys(Actions.KeyF, InControl.InputControlType.KeyF, InControl.InputControlType.KeyF);
		bindedKeys[25] = new BindKeys(Actions.KeyL, InControl.InputControlType.KeyL, InControl.InputControlType.KeyL);
		bindedKeys[26] = new BindKeys(Actions.KeyZ, InControl.InputControlType.KeyZ, InControl.InputControlType.KeyZ);
		bindedKeys[27] = new BindKeys(Actions.KeyX, InControl.InputControlType.KeyX, InControl.InputControlType.KeyX);
		bindedKeys[28] = new BindKeys(Actions.KeyC, InControl.InputControlType.KeyC, InControl.InputControlType.KeyC);
		bindedKeys[29] = new BindKeys(Actions.KeyV, InControl.InputControlType.KeyV, InControl.InputControlType.KeyV);
		bindedKeys[30] = new BindKeys(Actions.KeyB, InControl.InputControlType.KeyB, InControl.InputControlType.KeyB);
		bindedKeys[31] = new BindKeys(Actions.KeyN, InControl.InputControlType.KeyN, InControl.InputControlType.KeyN);
		bindedKeys[32] = new BindKeys(Actions.KeyM, InControl.InputControlType.KeyM, InControl.InputControlType.KeyM);
		bindedKeys[33] = new BindKeys(Actions.KeyBackquote, InControl.InputControlType.KeyBackquote, InControl.InputControlType.KeyBackquote);
		bindedKeys[34] = new BindKeys(Actions.KeyMinus, InControl.InputControlType.KeyMinus, InControl.InputControlType.KeyMinus);
		bindedKeys[35] = new BindKeys(Actions.KeyEquals, InControl.InputControlType.KeyEquals, InControl.InputControlType.KeyEquals);
		bindedKeys[36] = new BindKeys(Actions.KeyBackspace, InControl.InputControlType.KeyBackspace, InControl.InputControlType.KeyBackspace);
		bindedKeys[37] = new BindKeys(Actions.KeyTab, InControl.InputControlType.KeyTab, InControl.InputControlType.KeyTab);
		bindedKeys[38] = new BindKeys(Actions.KeyLeftBracket, InControl.InputControlType.KeyLeftBracket, InControl.InputControlType.KeyLeftBracket);
		bindedKeys[39] = new BindKeys(Actions.KeyRightBracket, InControl.InputControlType.KeyRightBracket, InControl.InputControlType.KeyRightBracket);
		bindedKeys[40] = new BindKeys(Actions.KeyBackslash, InControl.InputControlType.KeyBackslash, InControl.InputControlType.KeyBackslash);
		bindedKeys[41] = new BindKeys(Actions.KeySemicolon, InControl.InputControlType.KeySemicolon, InControl.InputControlType.KeySemicolon);
		bindedKeys[42] = new BindKeys(Actions.KeyQuote, InControl.InputControlType.KeyQuote, InControl.InputControlType.KeyQuote);
		// Start is the one action whose control differs from its own name: it sits on the Return
		// key.
		bindedKeys[43] = new BindKeys(Actions.Start, InControl.InputControlType.KeyReturn, InControl.InputControlType.KeyReturn);
		bindedKeys[44] = new BindKeys(Actions.KeyComma, InControl.InputControlType.KeyComma, InControl.InputControlType.KeyComma);
		bindedKeys[45] = new BindKeys(Actions.KeyPeriod, InControl.InputControlType.KeyPeriod, InControl.InputControlType.KeyPeriod);
		bindedKeys[46] = new BindKeys(Actions.KeySlash, InControl.InputControlType.KeySlash, InControl.InputControlType.KeySlash);
		bindedKeys[47] = new BindKeys(Actions.KeySpace, InControl.InputControlType.KeySpace, InControl.InputControlType.KeySpace);
		bindedKeys[48] = new BindKeys(Actions.KeyInsert, InControl.InputControlType.KeyInsert, InControl.InputControlType.KeyInsert);
		bindedKeys[49] = new BindKeys(Actions.KeyDelete, InControl.InputControlType.KeyDelete, InControl.InputControlType.KeyDelete);
		bindedKeys[50] = new BindKeys(Actions.KeyHome, InControl.InputControlType.KeyHome, InControl.InputControlType.KeyHome);
		bindedKeys[51] = new BindKeys(Actions.KeyEnd, InControl.InputControlType.KeyEnd, InControl.InputControlType.KeyEnd);
		bindedKeys[52] = new BindKeys(Actions.KeyPageUp, InControl.InputControlType.KeyPageUp, InControl.InputControlType.KeyPageUp);
		bindedKeys[53] = new BindKeys(Actions.KeyPageDown, InControl.InputControlType.KeyPageDown, InControl.InputControlType.KeyPageDown);
		bindedKeys[54] = new BindKeys(Actions.KeyPadDivide, InControl.InputControlType.KeyPadDivide, InControl.InputControlType.KeyPadDivide);
		bindedKeys[55] = new BindKeys(Actions.KeyPadMultiply, InControl.InputControlType.KeyPadMultiply, InControl.InputControlType.KeyPadMultiply);
		bindedKeys[56] = new BindKeys(Actions.KeyPadPlus, InControl.InputControlType.KeyPadPlus, InControl.InputControlType.KeyPadPlus);
		bindedKeys[57] = new BindKeys(Actions.KeyLeftArrow, InControl.InputControlType.KeyLeftArrow, InControl.InputControlType.KeyLeftArrow);
		bindedKeys[58] = new BindKeys(Actions.KeyRightArrow, InControl.InputControlType.KeyRightArrow, InControl.InputControlType.KeyRightArrow);
		bindedKeys[59] = new BindKeys(Actions.KeyUpArrow, InControl.InputControlType.KeyUpArrow, InControl.InputControlType.KeyUpArrow);
		bindedKeys[60] = new BindKeys(Actions.KeyDownArrow, InControl.InputControlType.KeyDownArrow, InControl.InputControlType.KeyDownArrow);
		bindedKeys[61] = new BindKeys(Actions.KeyPad00, InControl.InputControlType.KeyPad00, InControl.InputControlType.KeyPad00);
		bindedKeys[62] = new BindKeys(Actions.KeyPad01, InControl.InputControlType.KeyPad01, InControl.InputControlType.KeyPad01);
		bindedKeys[63] = new BindKeys(Actions.KeyPad02, InControl.InputControlType.KeyPad02, InControl.InputControlType.KeyPad02);
		bindedKeys[64] = new BindKeys(Actions.KeyPad03, InControl.InputControlType.KeyPad03, InControl.InputControlType.KeyPad03);
		bindedKeys[65] = new BindKeys(Actions.KeyPad04, InControl.InputControlType.KeyPad04, InControl.InputControlType.KeyPad04);
		bindedKeys[66] = new BindKeys(Actions.KeyPad05, InControl.InputControlType.KeyPad05, InControl.InputControlType.KeyPad05);
		bindedKeys[67] = new BindKeys(Actions.KeyPad06, InControl.InputControlType.KeyPad06, InControl.InputControlType.KeyPad06);
		bindedKeys[68] = new BindKeys(Actions.KeyPad07, InControl.InputControlType.KeyPad07, InControl.InputControlType.KeyPad07);
		bindedKeys[69] = new BindKeys(Actions.KeyPad08, InControl.InputControlType.KeyPad08, InControl.InputControlType.KeyPad08);
		bindedKeys[70] = new BindKeys(Actions.KeyPad09, InControl.InputControlType.KeyPad09, InControl.InputControlType.KeyPad09);
		bindedKeys[71] = new BindKeys(Actions.Up, InControl.InputControlType.DPadUp, InControl.InputControlType.DPadUp);
		bindedKeys[72] = new BindKeys(Actions.Down, InControl.InputControlType.DPadDown, InControl.InputControlType.DPadDown);
		bindedKeys[73] = new BindKeys(Actions.Left, InControl.InputControlType.DPadLeft, InControl.InputControlType.DPadLeft);
		bindedKeys[74] = new BindKeys(Actions.Right, InControl.InputControlType.DPadRight, InControl.InputControlType.DPadRight);
		// The last three actions sit on the GutsSkip, GutsConfirm and GutsCancel control types
		// rather than on a key.
		bindedKeys[75] = new BindKeys(Actions.Skip, InControl.InputControlType.GutsSkip, InControl.InputControlType.GutsSkip);
		bindedKeys[76] = new BindKeys(Actions.Confirm, InControl.InputControlType.GutsConfirm, InControl.InputControlType.GutsConfirm);
		bindedKeys[77] = new BindKeys(Actions.Cancel, InControl.InputControlType.GutsCancel, InControl.InputControlType.GutsCancel);
		// SetBind rebuilds every table from bindedKeys and gives a fresh default snapshot before
		// any saved bindings are applied.
		SetBind();
		// The save data may not have a bindings dictionary yet; creating an empty one lets
		// ContainsKey run without a null dictionary.
		if(Singleton<FlowControl>.instance.GetData().bindingControllers == null){
			Singleton<FlowControl>.instance.GetData().bindingControllers = new Dictionary<
			string,Dictionary<InControl.InputControlType, string>>();
		}
		// The key joins the prefix, the player number and the device suffix; player 1 on keyboard
		// gives "binding_1_keyboard". Without a saved entry, the defaults from SetBind stay.
		if (Singleton<FlowControl>.instance.GetData().bindingControllers.ContainsKey("binding_" + playerControl_ID + FilterKeyboardController())) {
			LoadBind();
		}
	}
	
	/// <summary>
	/// Returns "_keyboard" when isKeyboard is set and "_controller" otherwise, so keyboard and
	/// controller bindings are stored apart for the same player.
	/// </summary>
	string FilterKeyboardController(){
		if(isKeyboard){
			return "_keyboard";
		}else{
			return "_controller";
		}
	}

	/// <summary>
	/// Replaces inputRefAux with the saved name table, then applies it to the twelve gamepad-style
	/// controls one by one; each call may swap two controls, so later calls see the result of
	/// earlier ones.
	/// </summary>
	void LoadBind(){
		inputRefAux.Clear();
		inputRefAux = Singleton<FlowControl>.instance.LoadBindings(playerControl_ID,FilterKeyboardController());
		
		// Both values only seed the parameters; SetInputRefValue gets its own copies and
		// overwrites them, so nothing comes back through them.
		string _out = string.Empty;
		PropertyInfo prop = null;
		// Only these twelve controls are restored, matching the twelve that SetInputRefAuxBindings
		// records.
		SetInputRefValue(InControl.InputControlType.ActionA,prop,_out);
		SetInputRefValue(InControl.InputControlType.ActionB,prop,_out);
		SetInputRefValue(InControl.InputControlType.ActionX,prop,_out);
		SetInputRefValue(InControl.InputControlType.ActionY,prop,_out);
		SetInputRefValue(InControl.InputControlType.LeftTrigger,prop,_out);
		SetInputRefValue(InControl.InputControlType.RightTrigger,prop,_out);
		SetInputRefValue(InControl.InputControlType.LeftBumper,prop,_out);
		SetInputRefValue(InControl.InputControlType.RightBumper,prop,_out);
		SetInputRefValue(InControl.InputControlType.DPadUp,prop,_out);
		SetInputRefValue(InControl.InputControlType.DPadDown,prop,_out);
		SetInputRefValue(InControl.InputControlType.DPadLeft,prop,_out);
		SetInputRefValue(InControl.InputControlType.DPadRight,prop,_out);
	}
	
	/// <summary>
	/// Resolves the saved action name for one control into the matching PlayerAction on Actions,
	/// and swaps it into place so that inputRef and actionRef stay inverse.
	/// </summary>
	void SetInputRefValue(InControl.InputControlType _inputControlType,PropertyInfo _prop,string _out){
		// Reads the saved action name for this control from the table LoadBind just loaded.
		inputRefAux.TryGetValue(_inputControlType, out _out);
		// The saved string must equal a property name on GutsPlayerActions; the property value is
		// then read from the live Actions instance.
		_prop = typeof(GutsPlayerActions).GetProperty(_out);
		// A name with no matching property leaves this control's binding as it was and only logs a
		// message.
		if(_prop == null){
			print("NULL PROP");
			return;
		}
		// The property is assumed to hold a PlayerAction; the cast ties the saved name back to the
		// real action object.
		InControl.PlayerAction _playerAction = (PlayerAction) _prop.GetValue(Actions, null);
		
		// When the control already fires the saved action, no swap is needed, and skipping it
		// avoids writing an entry over itself.
		if(inputRef[_inputControlType] != _playerAction){
			// This is the swap. The control that fires the stored action now takes this control's
			// current action. For example, if the stored value for ActionA is "ActionB", then
			// the control firing the ActionB action takes inputRef[ActionA]'s action and
			// inputRef[ActionA] becomes the ActionB action.
			InControl.InputControlType _currentControl = actionRef[_playerAction];
			InControl.PlayerAction _oldAction = inputRef[_inputControlType];
			inputRef[_currentControl] = _oldAction;
			inputRef[_inputControlType] = _playerAction;
			actionRef[_oldAction] = _currentControl;
			actionRef[_playerAction] = _inputControlType;
		}
	}
	
	/// <summary>
	/// Maps a name to one of fourteen actions on Actions by exact, case-sensitive comparison.
	/// </summary>
	InControl.PlayerAction StringToAction(string _value){
		if(_value == "ActionA"){
			return Actions.ActionA;
		}else if(_value == "ActionB"){
			return Actions.ActionB;
		}else if(_value == "ActionX"){
			return Actions.ActionX;
		}else if(_value == "ActionY"){
			return Actions.ActionY;
		}else if(_value == "LeftTrigger"){
			return Actions.LeftTrigger;
		}else if(_value == "RightTrigger"){
			return Actions.RightTrigger;
		}else if(_value == "LeftBumper"){
			return Actions.LeftBumper;
		}else if(_value == "RightBumper"){
			return Actions.RightBumper;
		}else if(_value == "Command"){
			return Actions.Command;
		}else if(_value == "Start"){
			return Actions.Start;
		}else if(_value == "Up"){
			return Actions.Up;
		}else if(_value == "Down"){
			return Actions.Down;
		}else if(_value == "Left"){
			return Actions.Left;
		}else if(_value == "Right"){
			return Actions.Right;
		}
		
		// Any other string, including null, falls back to the auxiliar action.
		return Actions.auxiliar;
	}

	/// <summary>
	/// Builds inputRef by giving each bindedKeys entry's current target control the action fixed
	/// for that index, then derives the default snapshot, actionRef and inputRefAux from it.
	/// </summary>
	public void SetBind()
	{
		// Clearing comes first, because Add throws on a key that already exists; the 78 target
		// controls must also be distinct for the same reason.
		inputRef.Clear();

		// Actions are tied to indices here, not to BindKeys.action, so a target swapped by
		// RebindKey moves the action to the other control.
		inputRef.Add(bindedKeys[0].targetButtonType,Actions.ActionA);
		inputRef.Add(bindedKeys[1].targetButtonType,Actions.ActionB);
		inputRef.Add(bindedKeys[2].targetButtonType,Actions.ActionX);
		inputRef.Add(bindedKeys[3].targetButtonType,Actions.ActionY);
		inputRef.Add(bindedKeys[4].targetButtonType,Actions.LeftTrigger);
		inputRef.Add(bindedKeys[5].targetButtonType,Actions.RightTrigger);
		inputRef.Add(bindedKeys[6].targetButtonType,Actions.LeftBumper);
		inputRef.Add(bindedKeys[7].targetButtonType,Actions.RightBumper);
		inputRef.Add(bindedKeys[8].targetButtonType,Actions.auxiliar);
		inputRef.Add(bindedKeys[9].targetButtonType,Actions.Key01);
		inputRef.Add(bindedKeys[10].targetButtonType,Actions.Key02);
		inputRef.Add(bindedKeys[11].targetButtonType,Actions.Key03);
		inputRef.Add(bindedKeys[12].targetButtonType,Actions.Key04);
		inputRef.Add(bindedKeys[13].targetButtonType,Actions.Key05);
		inputRef.Add(bindedKeys[14].targetButtonType,Actions.Key06);
		inputRef.Add(bindedKeys[15].targetButtonType,Actions.Key07);
		inputRef.Add(bindedKeys[16].targetButtonType,Actions.Key08);
		inputRef.Add(bindedKeys[17].targetButtonType,Actions.Key09);
		inputRef.Add(bindedKeys[18].targetButtonType,Actions.Key00);
		inputRef.Add(bindedKeys[19].targetButtonType,Actions.KeyQ);
		inputRef.Add(bindedKeys[20].targetButtonType,Actions.KeyE);
		inputRef.Add(bindedKeys[21].targetButtonType,Actions.KeyR);
		inputRef.Add(bindedKeys[22].targetButtonType,Actions.KeyO);
		inputRef.Add(bindedKeys[23].targetButtonType,Actions.KeyP);
		inputRef.Add(bindedKeys[24].targetButtonType,Actions.KeyF);
		inputRef.Add(bindedKeys[25].targetButtonType,Actions.KeyL);
		inputRef.Add(bindedKeys[26].targetButtonType,Actions.KeyZ);
		inputRef.Add(bindedKeys[27].targetButtonType,Actions.KeyX);
		inputRef.Add(bindedKeys[28].targetButtonType,Actions.KeyC);
		inputRef.Add(bindedKeys[29].targetButtonType,Actions.KeyV);
		inputRef.Add(bindedKeys[30].targetButtonType,Actions.KeyB);
		inputRef.Add(bindedKeys[31].targetButtonType,Actions.KeyN);
		inputRef.Add(bindedKeys[32].targetButtonType,Actions.KeyM);
		inputRef.Add(bindedKeys[33].targetButtonType,Actions.KeyBackquote);
		inputRef.Add(bindedKeys[34].targetButtonType,Actions.KeyMinus);
		inputRef.Add(bindedKeys[35].targetButtonType,Actions.KeyEquals);
		inputRef.Add(bindedKeys[36].targetButtonType,Actions.KeyBackspace);
		inputRef.Add(bindedKeys[37].targetButtonType,Actions.KeyTab);
		inputRef.Add(bindedKeys[38].targetButtonType,Actions.KeyLeftBracket);
		inputRef.Add(bindedKeys[39].targetButtonType,Actions.KeyRightBracket);
		inputRef.Add(bindedKeys[40].targetButtonType,Actions.KeyBackslash);
		inputRef.Add(bindedKeys[41].targetButtonType,Actions.KeySemicolon);
		inputRef.Add(bindedKeys[42].targetButtonType,Actions.KeyQuote);
		inputRef.Add(bindedKeys[43].targetButtonType,Actions.Start);
		inputRef.Add(bindedKeys[44].targetButtonType,Actions.KeyComma);
		inputRef.Add(bindedKeys[45].targetButtonType,Actions.KeyPeriod);
		inputRef.Add(bindedKeys[46].targetButtonType,Actions.KeySlash);
		inputRef.Add(bindedKeys[47].targetButtonType,Actions.KeySpace);
		inputRef.Add(bindedKeys[48].targetButtonType,Actions.KeyInsert);
		inputRef.Add(bindedKeys[49].targetButtonType,Actions.KeyDelete);
		inputRef.Add(bindedKeys[50].targetButtonType,Actions.KeyHome);
		inputRef.Add(bindedKeys[51].targetButtonType,Actions.KeyEnd);
		inputRef.Add(bindedKeys[52].targetButtonType,Actions.KeyPageUp);
		inputRef.Add(bindedKeys[53].targetButtonType,Actions.KeyPageDown);
		inputRef.Add(bindedKeys[54].targetButtonType,Actions.KeyPadDivide);
		inputRef.Add(bindedKeys[55].targetButtonType,Actions.KeyPadMultiply);
		inputRef.Add(bindedKeys[56].targetButtonType,Actions.KeyPadPlus);
		inputRef.Add(bindedKeys[57].targetButtonType,Actions.KeyLeftArrow);
		inputRef.Add(bindedKeys[58].targetButtonType,Actions.KeyRightArrow);
		inputRef.Add(bindedKeys[59].targetButtonType,Actions.KeyUpArrow);
		inputRef.Add(bindedKeys[60].targetButtonType,Actions.KeyDownArrow);
		inputRef.Add(bindedKeys[61].targetButtonType,Actions.KeyPad00);
		inputRef.Add(bindedKeys[62].targetButtonType,Actions.KeyPad01);
		inputRef.Add(bindedKeys[63].targetButtonType,Actions.KeyPad02);
		inputRef.Add(bindedKeys[64].targetButtonType,Actions.KeyPad03);
		inputRef.Add(bindedKeys[65].targetButtonType,Actions.KeyPad04);
		inputRef.Add(bindedKeys[66].targetButtonType,Actions.KeyPad05);
		inputRef.Add(bindedKeys[67].targetButtonType,Actions.KeyPad06);
		inputRef.Add(bindedKeys[68].targetButtonType,Actions.KeyPad07);
		inputRef.Add(bindedKeys[69].targetButtonType,Actions.KeyPad08);
		inputRef.Add(bindedKeys[70].targetButtonType,Actions.KeyPad09);
		inputRef.Add(bindedKeys[71].targetButtonType,Actions.Up);
		inputRef.Add(bindedKeys[72].targetButtonType,Actions.Down);
		inputRef.Add(bindedKeys[73].targetButtonType,Actions.Left);
		inputRef.Add(bindedKeys[74].targetButtonType,Actions.Right);
		inputRef.Add(bindedKeys[75].targetButtonType,Actions.Skip);
		inputRef.Add(bindedKeys[76].targetButtonType,Actions.Confirm);
		inputRef.Add(bindedKeys[77].targetButtonType,Actions.Cancel);

		// A separate dictionary, so later edits to inputRef leave the defaults untouched.
		inputRefBase = new Dictionary<InControl.InputControlType, InControl.PlayerAction>(inputRef);
		
		actionRef.Clear();
		// Each action becomes a key once; if two controls shared an action, Add would throw, so
		// every action must be distinct.
		for(int i = 0; i < bindedKeys.Length;i++){
			actionRef.Add(inputRef[bindedKeys[i].targetButtonType],bindedKeys[i].targetButtonType);
		}
		
		SetInputRefAuxBindings();
	}

	/// <summary>
	/// Restores the default mapping from SetBind, rebuilds the reverse table and the name table
	/// from it, and writes the result to save data.
	/// </summary>
	public void ResetToDefault()
	{
		// A copy, so rebinding after a reset does not change inputRefBase.
		inputRef = new Dictionary<InControl.InputControlType, InControl.PlayerAction>(inputRefBase);

		actionRef.Clear();
		for(int i = 0; i < bindedKeys.Length;i++){
			actionRef.Add(inputRef[bindedKeys[i].targetButtonType],bindedKeys[i].targetButtonType);
		}
		
		SetInputRefAuxBindings();
		
		// Only the twelve-entry name table is saved, and SaveData then writes the data out.
		Singleton<FlowControl>.instance.SaveBindings(playerControl_ID,inputRefAux,FilterKeyboardController());
		Singleton<FlowControl>.instance.SaveData();
	}
	
	/// <summary>
	/// Gives _source the action that _target fires by default, and gives _source's old action to
	/// whichever control held that action. Starting from defaults, RebindKeyNew(ActionA, ActionB)
	/// sets inputRef[ActionA] to the ActionB action and inputRef[ActionB] to the ActionA action,
	/// then saves.
	/// </summary>
	public void RebindKeyNew(InControl.InputControlType _source, InControl.InputControlType _target)
	{
		print("_source " + _source);
		print("_target " + _target);

		InControl.PlayerAction action;
		// The lookup goes through the defaults, so _target names a slot by its original action,
		// not by whatever it fires now.
		inputRefBase.TryGetValue(_target, out action);

		InControl.InputControlType _targetEnum;
		// Finds the control that currently fires that default action, which may differ from
		// _target after earlier swaps.
		actionRef.TryGetValue(action, out _targetEnum);
		InControl.PlayerAction playerAction;
		inputRef.TryGetValue(_source, out playerAction);
		// inputRef[_targetEnum] holds the looked-up action here, so the two lines swap the actions
		// of _source and _targetEnum.
		inputRef[_source] = inputRef[_targetEnum];
		inputRef[_targetEnum] = playerAction;

		// The reverse table is updated for both moved actions. When _source already fires the
		// action, both lines write _source and nothing changes.
		actionRef[playerAction] = _targetEnum;
		actionRef[action] = _source;

		// The name table is rebuilt from the new mapping so that the saved data matches it.
		SetInputRefAuxBindings();
		
		Singleton<FlowControl>.instance.SaveBindings(playerControl_ID,inputRefAux,FilterKeyboardController());
		Singleton<FlowControl>.instance.SaveData();
	}
	
	/// <summary>
	/// Rebuilds the saved form: for each of the twelve gamepad-style controls, the Name of the
	/// action it fires now. LoadBind later resolves these names as GutsPlayerActions property
	/// names.
	/// </summary>
	public void SetInputRefAuxBindings(){
		inputRefAux.Clear();

		// The indexer needs all twelve controls in inputRef, which SetBind gives because
		// bindedKeys covers them.
		inputRefAux.Add(InControl.InputControlType.ActionA,inputRef[InControl.InputControlType.ActionA].Name);
		inputRefAux.Add(InControl.InputControlType.ActionB,inputRef[InControl.InputControlType.ActionB].Name);
		inputRefAux.Add(InControl.InputControlType.ActionX,inputRef[InControl.InputControlType.ActionX].Name);
		inputRefAux.Add(InControl.InputControlType.ActionY,inputRef[InControl.InputControlType.ActionY].Name);
		inputRefAux.Add(InControl.InputControlType.LeftTrigger,inputRef[InControl.InputControlType.LeftTrigger].Name);
		inputRefAux.Add(InControl.InputControlType.RightTrigger,inputRef[InControl.InputControlType.RightTrigger].Name);
		inputRefAux.Add(InControl.InputControlType.LeftBumper,inputRef[InControl.InputControlType.LeftBumper].Name);
		inputRefAux.Add(InControl.InputControlType.RightBumper,inputRef[InControl.InputControlType.RightBumper].Name);
		inputRefAux.Add(InControl.InputControlType.DPadUp,inputRef[InControl.InputControlType.DPadUp].Name);
		inputRefAux.Add(InControl.InputControlType.DPadDown,inputRef[InControl.InputControlType.DPadDown].Name);
		inputRefAux.Add(InControl.InputControlType.DPadLeft,inputRef[InControl.InputControlType.DPadLeft].Name);
		inputRefAux.Add(InControl.InputControlType.DPadRight,inputRef[InControl.InputControlType.DPadRight].Name);
	}
	
	/// <summary>
	/// Swaps target controls between the first entry targeting _source and the first entry
	/// targeting _target in bindedKeys. It leaves inputRef, actionRef and save data as they are;
	/// the swap only counts once SetBind runs again.
	/// </summary>
	public void RebindKey(InControl.InputControlType _source, InControl.InputControlType _target)
	{
		print("_source " + _source);
		print("_target " + _target);

		for(int i = 0; i < bindedKeys.Length;i++){
			// Empty slots are passed over while searching for _source.
			if(bindedKeys[i] == null) continue;
			
			if(_source == bindedKeys[i].targetButtonType){
				for(int j = 0; j < bindedKeys.Length;j++){
					// If no entry targets _target, nothing is swapped; if _source equals _target,
					// the same entry is found and keeps its value.
					if(_target == bindedKeys[j].targetButtonType){
						bindedKeys[i].targetButtonType = _target;
						bindedKeys[j].targetButtonType = _source;
						break;
					}
				}
				// Stops after the first entry targeting _source, whether or not a partner was
				// found.
				break;
			}
		}
	}

	/// <summary>
	/// Frees the action set when the component is disabled; the null check covers a component whose
	/// Actions were never assigned.
	/// </summary>
	void OnDisable()
	{
		if(Actions != null) Actions.Destroy();
	}

	/// <summary>
	/// Confirm is either the ActionA or the Confirm action on any device, and keyboard players may
	/// also use Start, which sits on Return by default.
	/// </summary>
	public bool ConfirmWasPressed(){
		if(!isKeyboard){
			if(Actions.ActionA.WasPressed || Actions.Confirm.WasPressed) return true;
		}else{
			if(Actions.ActionA.WasPressed || Actions.Confirm.WasPressed || Actions.Start.WasPressed) return true;
		}

		return false;
	}

	/// <summary>
	/// Cancel is either the ActionB or the Cancel action on any device, and keyboard players may
	/// also use Command.
	/// </summary>
	public bool CancelWasPressed(){
		if(!isKeyboard){
			if(Actions.ActionB.WasPressed || Actions.Cancel.WasPressed) return true;
		}else{
			if(Actions.ActionB.WasPressed || Actions.Cancel.WasPressed || Actions.Command.WasPressed) return true;
		}

		return false;
	}
}

/// <summary>
/// Pairs an action with its default control and its current target control; SetBind reads only the
/// target.
/// </summary>
[System.Serializable]
public class BindKeys
{
	public InControl.PlayerAction action;
	/// <summary>
	/// Set once at construction; RebindKey never changes it, so it keeps the original control after
	/// swaps.
	/// </summary>
	public InControl.InputControlType defaultButtonType;
	/// <summary>
	/// The control the entry is bound to now; RebindKey swaps it between two entries.
	/// </summary>
	public InControl.InputControlType targetButtonType;

	public BindKeys(InControl.PlayerAction _action, InControl.InputControlType _default, InControl.InputControlType _target)
	{
		action = _action;
		defaultButtonType = _default;
		targetButtonType = _target;
	}
}
