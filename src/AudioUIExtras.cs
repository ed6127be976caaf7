/*
 * Plays the extras menu's music and UI sounds in answer to events raised by a LateralBar found in
 * the scene. Awake loads the ui_menu sound bank, and Start subscribes the handlers and starts the
 * menu music. OnDestroy unsubscribes, stops the music and unloads the bank. Every UI handler posts
 * the inherited menuAudioEvent and changes only the switch it sets in menuSwitchGroup.
 */
using UnityEngine;
using Thunder;

/// 
/// Controls the Sounds of the extras
/// 

public class AudioUIExtras : AudioUIController {

	/// <summary>
	/// Found once in Start; when it is null no UI sounds are wired, but the menu music still plays.
	/// </summary>
	private LateralBar lateralBar;

	/// <summary>
	/// Loading the bank in Awake means it is in place before Start posts the first event.
	/// </summary>
	private void Awake()
 	{
		AkBankManager.LoadBank("ui_menu", false, false);
	}
	
	private void Start ()
	{

		// FindObjectOfType returns the first active LateralBar it finds, and only that one is
		// wired.
		lateralBar = FindObjectOfType<LateralBar>();

		if(lateralBar != null)
		{
			lateralBar.OnAudioOnBuy 		+= new LateralBar.AudioUI(lateralBar_OnAudioOnBuy);
			lateralBar.OnAudioOnChange 		+= new LateralBar.AudioUI(lateralBar_OnAudioOnChange);
			lateralBar.OnAudioOnChangeSubMenu 		+= new LateralBar.AudioUI(lateralBar_OnAudioOnChangeSubmenu);
			lateralBar.OnAudioOnDeselect 	+= new LateralBar.AudioUI(lateralBar_OnAudioOnDeselect);
			lateralBar.OnAudioOnEnter 		+= new LateralBar.AudioUI(lateralBar_OnAudioOnEnter);
			lateralBar.OnAudioOnExit 		+= new LateralBar.AudioUI(lateralBar_OnAudioOnExit);
			lateralBar.OnAudioOnSelect 		+= new LateralBar.AudioUI(lateralBar_OnAudioOnSelect);
			lateralBar.OnAudioOnBuyNoMoney 	+= new LateralBar.AudioUI(lateralBar_OnAudioOnBuyNoMoney);

			lateralBar.OnPlayCutsceneVideo	+= new LateralBar.VideoCutsceneEvent(LateralBar_OnPlayCutsceneVideo);
			lateralBar.OnStopCutsceneAudio	+= new LateralBar.AudioCutsceneEvent(LateralBar_OnStopCutsceneAudio);
		}

		PlayEvent(musicExtraMenu);

	}



	/// <summary>
	/// Restarts the menu music when cutscene audio stops, pairing with the stop in
	/// LateralBar_OnPlayCutsceneVideo.
	/// </summary>
	private void LateralBar_OnStopCutsceneAudio (int navigationIndex)
	{
		PlayEvent(musicExtraMenu);

	}

	/// <summary>
	/// Stops the menu music while a cutscene video plays.
	/// </summary>
	private void LateralBar_OnPlayCutsceneVideo (int navigationIndex)
	{
		StopEvent(musicExtraMenu, 1);
	}

	/// <summary>
	/// Exit and Deselect both set backMenuSwitchName, so those two actions sound the same.
	/// </summary>
	private void lateralBar_OnAudioOnSelect()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
	}

	private void lateralBar_OnAudioOnExit()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
	}

	private void lateralBar_OnAudioOnEnter()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
	}

	private void lateralBar_OnAudioOnDeselect()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
	}

	private void lateralBar_OnAudioOnChange()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);

	}

	private void lateralBar_OnAudioOnChangeSubmenu()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, stageSelectSwitchName);
	}

	private void lateralBar_OnAudioOnBuy()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, acceptsSwitchName);
	}

	/// <summary>
	/// Pairs with lateralBar_OnAudioOnBuy: that handler sets the accept switch, this one the refuse
	/// switch.
	/// </summary>
	private void lateralBar_OnAudioOnBuyNoMoney()
	{
		PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, refuseSwitchName);
	}

	/// <summary>
	/// Removing a newly built delegate works because delegates compare equal by target and method;
	/// the null check mirrors the one in Start.
	/// </summary>
	private void OnDestroy()
	{
		if(lateralBar != null)
		{
			lateralBar.OnAudioOnBuy 		-= new LateralBar.AudioUI(lateralBar_OnAudioOnBuy);
			lateralBar.OnAudioOnChange 		-= new LateralBar.AudioUI(lateralBar_OnAudioOnChange);
			lateralBar.OnAudioOnChangeSubMenu -= new LateralBar.AudioUI(lateralBar_OnAudioOnChangeSubmenu);
			lateralBar.OnAudioOnDeselect 	-= new LateralBar.AudioUI(lateralBar_OnAudioOnDeselect);
			lateralBar.OnAudioOnEnter 		-= new LateralBar.AudioUI(lateralBar_OnAudioOnEnter);
			lateralBar.OnAudioOnExit 		-= new LateralBar.AudioUI(lateralBar_OnAudioOnExit);
			lateralBar.OnAudioOnSelect 		-= new LateralBar.AudioUI(lateralBar_OnAudioOnSelect);
			lateralBar.OnAudioOnBuyNoMoney 	-= new LateralBar.AudioUI(lateralBar_OnAudioOnBuyNoMoney);

			lateralBar.OnPlayCutsceneVideo		-= new LateralBar.VideoCutsceneEvent(LateralBar_OnPlayCutsceneVideo);
			lateralBar.OnStopCutsceneAudio		-= new LateralBar.AudioCutsceneEvent(LateralBar_OnStopCutsceneAudio);
		}
		// The music is stopped and the bank unloaded even when no LateralBar was found, since
		// Start plays the music in either case.
		StopEvent(musicExtraMenu, 0);
		AkBankManager.UnloadBank("ui_menu");
	}

}
