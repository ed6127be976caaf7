/*
 * Steps an optional Animator by hand from DoFixedUpdate using the fixed time step; Awake disables
 * the Animator so Unity does not update it on its own. Root motion is turned off in network games.
 */
using UnityEngine;

public class ProjectAnimController : MonoBehaviour {
	[SerializeField]
	private Animator anim;
	private bool hasAnim;

	void Awake () {
		hasAnim = (anim != null);
		if (hasAnim) {
			anim.enabled = false;
			anim.cullingMode = AnimatorCullingMode.AlwaysAnimate;
			if (FindObjectOfType<UFE>().gameMode == GameMode.NetworkGame) {
				anim.applyRootMotion = false;
			}
		}
	}

	public void StopAnimation() {
		if (hasAnim) {
			anim.StopPlayback();
		}
	}


	public void SetTrigger(string trigger) {
		if (hasAnim) {
			anim.SetTrigger(trigger);
		}
	}

	public void DoFixedUpdate () {
		if(hasAnim) {
			anim.Update(Time.fixedDeltaTime);
		}
	}
}
