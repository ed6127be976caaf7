/*
 * Fires the animator's hide trigger whenever any linked HostInterventionScript raises OnWarning,
 * whatever the warning type. Subscriptions made in Start are removed in OnDestroy.
 */
using UnityEngine;

public class CrimsonDisplayManager : MonoBehaviour {
	public Animator anim;

	public HostInterventionScript[] hostIntervention;

	/// <summary>
	/// The hash is computed once, so SetTrigger avoids a string lookup on every warning.
	/// </summary>
	private int a_hide = Animator.StringToHash("hide");

	void Start () {
		for (int i = 0; i < hostIntervention.Length; i++) {
			if (hostIntervention[i] != null) {
				hostIntervention[i].OnWarning += Warning;
			}
		}
	}

	void OnDestroy () {
		for (int i = 0; i < hostIntervention.Length; i++) {
			if (hostIntervention[i] != null) {
				hostIntervention[i].OnWarning -= Warning;
			}
		}
	}

	void Warning (HostInterventionType hostInterventionType) {
		if (anim != null) {
			anim.SetTrigger(a_hide);
		}
	}
}
