/*
 * Drives one end-game menu button's Animator through a bool for the highlight state and triggers
 * for press and release. Each call does nothing when no Animator is assigned.
 */
using UnityEngine;

public class UI_EndGameItem : MonoBehaviour 
{
	public UILabel label = null;
	public Animator buttonAnimator = null;

	int highlightBool = Animator.StringToHash("Highlighted");
	int normalTrigger = Animator.StringToHash("");
	int selectTrigger = Animator.StringToHash("Pressed");
	int deselectTrigger = Animator.StringToHash("Normal");

	public void Highlight(bool highlighted){
		if(highlighted){
			if(buttonAnimator != null){
				buttonAnimator.SetBool(highlightBool,true);
			}
		}else{
			if(buttonAnimator != null){
				buttonAnimator.SetBool(highlightBool,false);
			}
		}
	}

	public void Select(){
		if(buttonAnimator != null){
			buttonAnimator.SetTrigger(selectTrigger);
		}
	}

	/// <summary>
	/// Fires the Normal trigger but leaves Highlighted true, so the button returns to its
	/// highlighted look.
	/// </summary>
	public void Deselect(){
		if(buttonAnimator != null){
			buttonAnimator.SetTrigger(deselectTrigger);
			buttonAnimator.SetBool(highlightBool,true);
		}
	}
}
