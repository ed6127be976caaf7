/*
 * Sets this object's Animator playback speed back to 1.
 */
using UnityEngine;

public class ResetSpeedAnim : MonoBehaviour
{
	public void ResetSpeedAnimator ()
	{
		GetComponent<Animator>().speed = 1;
	}

}
