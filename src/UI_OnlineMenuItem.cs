/*
 * Passes an online menu button's highlight and selection state to bool parameters on its Animator,
 * and does nothing when there is no Animator.
 */
using UnityEngine;

public class UI_OnlineMenuItem : MonoBehaviour
{
	Animator buttonAnimator;

	int a_highlighted = Animator.StringToHash("Highlighted");
	int a_selected = Animator.StringToHash("Selected");

	void Awake()
	{
		buttonAnimator = GetComponent<Animator>();
	}

	public void Highlight(bool highlighted)
	{
		if(buttonAnimator != null)
		{
			buttonAnimator.SetBool(a_highlighted, highlighted);
		}
	}

	public void Select()
	{
		if(buttonAnimator != null)
		{
			buttonAnimator.SetBool(a_selected, true);
		}
	}
}
