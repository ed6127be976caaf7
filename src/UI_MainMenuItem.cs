/*
 * Drives one main-menu button. Awake caches the button's Animator and child UILabel.
 * SetContentName maps a menu entry to a localized text row and writes that text to the label.
 * Highlight, Select and Block set Animator parameters, and each of them is skipped when no
 * Animator was found, so the item still works without one.
 */
using UnityEngine;

public class UI_MainMenuItem : MonoBehaviour {
	
	Animator itemAnimator;
	UILabel contentLabel;
	LanguageManager lang;

	/* OPTIMIZACIÓN DE ANIMATOR X NOMBRE DE ANIM */
	readonly int a_highlighted= Animator.StringToHash("Highlighted");
	readonly int a_pressed= Animator.StringToHash("Pressed");
	readonly int a_lockanim= Animator.StringToHash("LockAction");
	/// <summary>
	/// Locked is a bool that stays set, while LockAction is a one-shot trigger. Block sets both.
	/// </summary>
	readonly int a_islocked= Animator.StringToHash("Locked");
	
	
	/// <summary>
	/// The null checks keep any reference already held, so a lookup done earlier by SetContentName
	/// is not repeated.
	/// </summary>
	void Awake(){
		if(itemAnimator== null)
			itemAnimator = GetComponent<Animator>();
		
		if(contentLabel== null)
			contentLabel= GetComponentInChildren<UILabel>();

	
	}
	
	public void SetContentName(MainMenuManager.MainMenuSelectables _menu ) {

		// The LanguageManager is created on the first call and reused for later calls on this
		// item.
		if (lang == null) {
			lang = new LanguageManager ();
		}

		// The label is searched for here too because SetContentName can be called from another
		// component's Awake, and Unity does not order Awake calls across objects. For Wishlist a
		// missing label is not searched for, so that entry's text stays unset.
		if (contentLabel == null && _menu != MainMenuManager.MainMenuSelectables.Wishlist) {
			contentLabel= GetComponentInChildren<UILabel>();
		}

		string textIndex;
		// Each menu entry maps to a row key in the language table. An entry with no case here,
		// Wishlist included, falls to the default branch.
		switch (_menu) {
		case MainMenuManager.MainMenuSelectables.Online:
			textIndex = "btn_online";
			break;
		case MainMenuManager.MainMenuSelectables.Versus:
			textIndex = "btn_local";
			break;
		case MainMenuManager.MainMenuSelectables.Story:
			textIndex = "btn_story";
			break;
		case MainMenuManager.MainMenuSelectables.GutsWarmUp:
			textIndex = "btn_warm";
			break;
		case MainMenuManager.MainMenuSelectables.Vip:
			textIndex = "btn_vip";
			break;
		case MainMenuManager.MainMenuSelectables.SoloShow:
			textIndex = "btn_solo";
			break;
		case MainMenuManager.MainMenuSelectables.Exit:
			textIndex = "btn_exit";
			break;
		case MainMenuManager.MainMenuSelectables.Options:
			textIndex = "btn_options";
			break;
		case MainMenuManager.MainMenuSelectables.SpinOff:
			textIndex = "btn_spin";
			break;
		case MainMenuManager.MainMenuSelectables.HowToPlay:
			textIndex = "btn_howtoplay";
			break;
		case MainMenuManager.MainMenuSelectables.Tutorial:
			textIndex = "btn_tuto";
			break;
		default:
			textIndex = string.Empty;
			break;
		}

		// The text is written only when a label exists. Otherwise the chosen key is not looked up
		// at all.
		if (contentLabel != null) {
			contentLabel.text = lang.UIGetRow (textIndex)._TEXT;

		}
	}
	
	public void Highlight( bool highlighted ) {
		
		if(itemAnimator!=null)
			itemAnimator.SetBool(a_highlighted, highlighted);
	}
	
	
	public void Select(){
		if(itemAnimator!=null)
			itemAnimator.SetBool(a_pressed, true);
	}
	
	/// <summary>
	/// Setting the bool as well as the trigger keeps the locked state after the one-shot lock
	/// animation has played.
	/// </summary>
	public void Block(){
		if(itemAnimator!= null){
			itemAnimator.SetBool(a_islocked, true);
			itemAnimator.SetTrigger(a_lockanim);
		}
	
	}
	
	
	
}
