/*
 * Keeps a row of UI_MainMenuItem buttons in step with the MainMenuManager found in the scene.
 * Awake subscribes to the manager's selection, screen and exit-popup events and fills each
 * button's text. The handlers move the highlight, play the pressed state, and open or close the
 * exit popup. OnDestroy removes exactly the subscriptions Awake made, and lastIndex carries the
 * highlighted item from one event to the next.
 */
using UnityEngine;

public class UI_MainMenuScreen : MonoBehaviour {


	[Header("Selectables")]
	public UI_MainMenuItem[] mainMenuItems;

	[Header("Popup Exit")]
	[Space(3)]
	public Animator popupExitAnimator;

	MainMenuManager mainMenuManager;

	readonly int a_popupOpen=Animator.StringToHash("PopupOpen");
	readonly int a_popupClose=Animator.StringToHash("PopupClose");

	/// <summary>
	/// Index of the currently highlighted item. It starts at 0, so the first item is the one
	/// cleared and re-highlighted before any change event arrives.
	/// </summary>
	int lastIndex;
	void Awake () {

		mainMenuManager = FindObjectOfType<MainMenuManager>();

		if(mainMenuManager!=null) {
			mainMenuManager.OnChangeSelected += OnChangeSelected;
			mainMenuManager.OnSelectButton += OnSelectButton;
			mainMenuManager.OnEnterScreen += OnEnterScreen;
			mainMenuManager.OnExitScreen += OnExitScreen;
			mainMenuManager.OnClosePopupCall += mainMenuManager_OnClosePopupCall;
			mainMenuManager.OnExitCall += mainMenuManager_OnExitCall;
		}else
			print("No Manager in UI_MainMenuScreen");

		SetContentButtonName();
	}

	/// <summary>
	/// The popup is opened and closed with triggers, so each call plays its transition once.
	/// </summary>
	void mainMenuManager_OnExitCall() {
		popupExitAnimator.SetTrigger(a_popupOpen);
	}

	void mainMenuManager_OnClosePopupCall() {
		popupExitAnimator.SetTrigger(a_popupClose);
	}
	/// <summary>
	/// Items and mainMenuSelectables are paired by position, so item i shows the text for entry i.
	/// The selectables array therefore needs at least as many entries as mainMenuItems.
	/// </summary>
	void SetContentButtonName() {
		for(int i=0;i<mainMenuItems.Length;i++){
			mainMenuItems[i].SetContentName(mainMenuManager.mainMenuSelectables[i]);
		}
	}

	/// <summary>
	/// The old item is always cleared, but only an in-range index moves the highlight. For example,
	/// with four items, lastIndex 2 and _index 5, item 2 is cleared, nothing is highlighted, and
	/// lastIndex stays 2.
	/// </summary>
	public void OnChangeSelected(int _index) {
		mainMenuItems[lastIndex].Highlight(false);

		if(_index < mainMenuItems.Length) {
			mainMenuItems[_index].Highlight(true);
			lastIndex= _index;
		}
	}

	/// <summary>
	/// Exit entries do not play the pressed animation, and an index past the item array is ignored.
	/// </summary>
	public void OnSelectButton(int _index, MainMenuManager.MainMenuSelectables menuType) {
		if(menuType != MainMenuManager.MainMenuSelectables.Exit && _index < mainMenuItems.Length)
			mainMenuItems[_index].Select();
	}

	/// <summary>
	/// _index is not read. The highlight is rebuilt from lastIndex, so coming back to this screen
	/// restores the item that was selected before leaving it.
	/// </summary>
	public void OnEnterScreen( int _index ) {
		for(int i=0; i< mainMenuManager.mainMenuSelectables.Length && i< mainMenuItems.Length;i++){
			mainMenuItems[i].Highlight(false);

		}

		for(int i=0;i< mainMenuItems.Length;i++){
			mainMenuItems[i].Highlight(false);
		}
		mainMenuItems[lastIndex].Highlight(true);
	}

	public void OnExitScreen( int _index ) {

	}

	/// <summary>
	/// Removing the handlers stops the manager from calling into this destroyed component.
	/// </summary>
	void OnDestroy(){
		if(mainMenuManager != null) {
			mainMenuManager.OnChangeSelected -= OnChangeSelected;
			mainMenuManager.OnSelectButton -= OnSelectButton;
			mainMenuManager.OnEnterScreen -= OnEnterScreen;
			mainMenuManager.OnExitScreen -= OnExitScreen;
			mainMenuManager.OnClosePopupCall -= mainMenuManager_OnClosePopupCall;
			mainMenuManager.OnExitCall -= mainMenuManager_OnExitCall;
		}else
			print("No Manager in UI_MainMenuScreen");

	}
}
