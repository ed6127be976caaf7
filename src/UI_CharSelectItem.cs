/*
 * Drives one character tile on the character-select grid. It shows which player's cursor icon sits
 * on the tile and sets Animator parameters for the highlighted, pressed, normal and locked looks.
 * The screen controller calls Highlight when a cursor moves on or off the tile, Select and
 * Deselect when a pick is confirmed or undone, and BlockChar to lock the tile. Each entry point
 * fetches the Animator again if it is still null. Once OnBlock has run, _blocked stops Deselect
 * from resetting the tile.
 */
using UnityEngine;

public class UI_CharSelectItem : MonoBehaviour {


	/// <summary>
	/// Cursor icons indexed by player number. Index 2 is shown in place of index 1 for player 1 in
	/// SinglePlayer_IA or Unknown mode, so three entries are needed there.
	/// </summary>
	public GameObject[]			playerIconObject = new GameObject[3];
	public Animator 			playerIconAnimator;

	/// <summary>
	/// When set, gaining a highlight plays Disabled instead of lighting the tile, and losing the
	/// highlight locks the tile through OnBlock.
	/// </summary>
	public bool					isLocked;

	private Animator 			itemAnimator;
	private bool 				_isHighlighted;
	/// <summary>
	/// Set by OnBlock and never cleared here, so a locked tile stays out of Deselect's reach.
	/// </summary>
	private bool 				_blocked;

	/// <summary>
	/// Parameter names are hashed once per instance, so later SetBool and SetTrigger calls skip the
	/// string lookup.
	/// </summary>
	int a_highlighted 	= Animator.StringToHash ("Highlighted");
	int a_pressed		= Animator.StringToHash ("Pressed");
	int a_normal		= Animator.StringToHash ("Normal");
	int a_lockanim		= Animator.StringToHash ("LockAction");
	int a_islocked		= Animator.StringToHash ("Locked");
	int a_Disabled 		= Animator.StringToHash ("Disabled");
	int a_p1Call 		= Animator.StringToHash ("player1Call");
	int a_p2Call 		= Animator.StringToHash ("player2Call");
	int a_CPUCall 		= Animator.StringToHash ("CPUCall");

	void Awake () {
		itemAnimator = gameObject.GetComponent<Animator>();
	}

	void OnEnable () {
		if (itemAnimator == null) itemAnimator = gameObject.GetComponent<Animator>();
		// Every enable starts with the highlight off, so a reactivated tile does not show a stale
		// highlight.
		itemAnimator.SetBool (a_highlighted, false);
	}


	public void Highlight (int player, bool highlighted, int index) {
		print ("Highlight " + highlighted);
		print ("player " + player);
		print ("index " + index);
		_isHighlighted = highlighted;

		if (itemAnimator == null) itemAnimator = gameObject.GetComponent<Animator>();

		// In SinglePlayer_IA or Unknown mode, player 1's cursor uses icon 2 and icon 1 is hidden,
		// so the two icons never show together.
		if (player == 1 && (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || Singleton<FlowControl>.instance.gameMode == GameModeType.Unknown)) {
			playerIconObject [2].SetActive (highlighted);
			if (playerIconObject [1].activeSelf) {
				playerIconObject [1].SetActive (false);
			}
		} else {

			// In other modes the player's own icon is toggled. The length check keeps a two-icon
			// array from reading index 2.
			if (playerIconObject.Length > 2 && playerIconObject [2].activeSelf) {
				playerIconObject [1].SetActive (false);
			}
			playerIconObject [player].SetActive (highlighted);
		}

		// Only a gained highlight plays a call animation: player 0 gets player1Call and any other
		// player gets player2Call.
		if (highlighted) {
			if (player == 0) {
				playerIconAnimator.SetTrigger (a_p1Call);
			} else {
				playerIconAnimator.SetTrigger (a_p2Call);
			}
		}

		if (itemAnimator != null) {
			if (highlighted) {

				// In story mode, player 1's cursor never lights the tile. A locked tile clears
				// Highlighted and Locked and plays Disabled instead.
				if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode && player == 1) {
					itemAnimator.SetBool (a_highlighted, false);
				} else if (isLocked) {
					itemAnimator.SetBool (a_highlighted, false);
					itemAnimator.SetBool (a_islocked, false);
					itemAnimator.SetTrigger (a_Disabled);
				} else {
					itemAnimator.SetBool (a_highlighted, true);
				}

			} else {
					// In the multiplayer modes the tile stays lit while any cursor icon on it is
					// still active, for example when P1 leaves a tile that P2 still sits on. In
					// other modes _open stays false and the tile goes dark or locks.
					bool _open = false;
					if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus
					    || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal
					    || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked
					) {
						for (int i = 0; i < playerIconObject.Length; i++) {
							if (playerIconObject [i].activeSelf) {
								_open = true;
								break;
							}
						}
					}
					if (!_open) {
						if (isLocked) {
							OnBlock ();
						} else {
							itemAnimator.SetBool (a_highlighted, false);
						}
					}
			}
		}
	}

	public void Select (int player) {
		if (itemAnimator == null) itemAnimator = gameObject.GetComponent<Animator>();
		if (itemAnimator != null) {
			itemAnimator.SetTrigger (a_pressed);
		}
	}

	public void Reset () 
	{
		for (int i = 0; i < playerIconObject.Length; i++) {
			playerIconObject [i].SetActive (false);
		}
	}

	public void Deselect (int player) {

		// A blocked tile ignores Deselect, so the Normal trigger cannot override the lock
		// animation.
		if (_blocked) return;

		if (itemAnimator == null) itemAnimator = gameObject.GetComponent<Animator>();
		if (itemAnimator != null) {
			itemAnimator.SetTrigger (a_normal);
		}
	}

	public void BlockChar (int _index) {
		// OnBlock is run 0.1 s later by its method name through Invoke, so renaming OnBlock breaks
		// this call without a compile error.
		Invoke ("OnBlock", 0.1f);
	}

	private void OnBlock () {
		if (itemAnimator == null) itemAnimator = gameObject.GetComponent<Animator>();
		if (itemAnimator != null) {
			itemAnimator.SetBool (a_islocked, true);
			itemAnimator.SetTrigger (a_lockanim);
			_blocked = true;
		}
	}

}
