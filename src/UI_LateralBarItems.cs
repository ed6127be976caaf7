/*
 * Drives one lateral-bar item's Animator through highlight, press, lock, unlock, blocked and
 * no-coins states by setting hashed parameters. Every public call first resolves the Animator, on
 * this object or else in its children. It then re-enables the Animator when it is not active and
 * enabled, so calls that arrive before Awake or while the Animator is disabled still take effect.
 * Locking is deferred by 0.1 seconds; the other changes apply at once.
 */
using UnityEngine;

public class UI_LateralBarItems : MonoBehaviour 
{
	// VARIABLES
	private Animator itemAnimator;

	/// <summary>
	/// Parameter names are hashed once per instance. They must match the controller's parameter
	/// names exactly, or the Animator ignores the call.
	/// </summary>
	private int a_highlighted = Animator.StringToHash("Highlighted");
	private int a_ForcedHighlighted = Animator.StringToHash("ForcedHighlighted");
	private int a_pressed = Animator.StringToHash("Pressed");
	protected int a_Locked = Animator.StringToHash("Locked");
	protected int a_LockAction = Animator.StringToHash("LockAction");
	protected int a_HighlightBlocked = Animator.StringToHash("HighlightBlocked");
	protected int a_NoCoins = Animator.StringToHash("NoCoins");
	protected int a_Disabled = Animator.StringToHash("Disabled");
	protected int a_Normal = Animator.StringToHash("Normal");


	// AWAKE
	void Awake () 
	{
		FindAnimators();
	}

	// KEEP ANIMATORS
	private void FindAnimators()
	{
		if(itemAnimator == null)	itemAnimator = GetComponent<Animator>();
	
		// If both lookups fail, itemAnimator stays null and every method skips its Animator work.
		if(itemAnimator == null) 	itemAnimator = GetComponentInChildren<Animator>();
	}

	// HIGHLIGHT
	public void Highlight(bool highlighted)
	{
		FindAnimators();

		if(itemAnimator != null)
		{
			if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
			itemAnimator.SetBool(a_highlighted, highlighted);
		}
	}

	// SELECT
	public void Select()
	{
		FindAnimators();

		if(itemAnimator != null)
		{
			if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
			itemAnimator.SetBool(a_pressed, true);
		}
	}

	public void ForcedHighlighted()
	{
		FindAnimators();

		if(itemAnimator != null)
		{
			if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
			itemAnimator.SetBool(a_highlighted, true);
			itemAnimator.SetTrigger(a_ForcedHighlighted);
		}
	}

	// DISABLED
	public void HighlightBlocked(bool highlighted)
	{
		FindAnimators();

		if(highlighted)
		{
			if(itemAnimator != null)
			{
				if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
				itemAnimator.SetTrigger(a_Disabled);
				itemAnimator.SetBool(a_HighlightBlocked, highlighted);
			}
		}
		else
		{
			if(itemAnimator != null)
			{
				if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
				itemAnimator.SetTrigger(a_Disabled);
				itemAnimator.SetBool(a_HighlightBlocked, highlighted);
			}
		}
	}

	// UNLOCK
	public void UnlockedItem()
	{
		FindAnimators();

		if(itemAnimator != null)
		{
			if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
			itemAnimator.SetBool(a_HighlightBlocked, false);
			itemAnimator.SetBool(a_Locked, false);
			itemAnimator.SetTrigger(a_LockAction);
			itemAnimator.SetBool(a_highlighted, true);
		}
	}

	// LOCK
	public void LockItem()
	{
		FindAnimators();

		// Invoke finds the method by name, so renaming LockItemDelayed breaks locking without a
		// compile error. If UnlockedItem is called within 0.1 seconds after LockItem, the unlock
		// applies first and the delayed lock then overrides it.
		Invoke("LockItemDelayed", 0.1f);
	}

	// LOCK DELAY
	void LockItemDelayed()
	{
		if(itemAnimator != null)
		{
			if(!itemAnimator.isActiveAndEnabled) itemAnimator.enabled = true;
			itemAnimator.SetBool(a_highlighted, false);
			itemAnimator.SetBool(a_Locked, true);
			itemAnimator.SetTrigger(a_LockAction);
		}
	}

	// NO COINS
	public void NoCoins()
	{
		FindAnimators();

		if(itemAnimator != null)
		{
			if(!itemAnimator.isActiveAndEnabled)	itemAnimator.enabled = true;
			itemAnimator.SetTrigger(a_NoCoins);
		}
	}
}
