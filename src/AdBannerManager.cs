/*
 * Cycles two independent lists of animators, showing one entry per side at a time and advancing
 * each side on its own interval. Start finds the UFE object and hooks DoUpdate into its OnUpdate
 * event, so the rotation advances only when that event fires. OnDestroy removes the hook.
 */
using UnityEngine;


public class AdBannerManager : MonoBehaviour {

	protected UFE ufe;

	public Animator[] leftSide= new Animator[0];
	public Animator[] rightSide= new Animator[0];

	private float timerRight;
	private float timerLeft;

	private int indiceLeft;
	private int indiceRight;

	public float limitTimer_Left=1f;
	public float limitTimer_Right = 1f;

	void Start () 
		{
		ufe = FindObjectOfType(typeof(UFE)) as UFE;
		ufe.OnUpdate += DoUpdate;
		}

	void DoUpdate ()
		{
		float _delta = Time.deltaTime;

		timerLeft += _delta;
		timerRight += _delta;

		if (timerLeft >= limitTimer_Left && leftSide.Length > 0) 
			{
			// Subtracting the interval keeps the overshoot instead of dropping it: with a limit of
			// 1 and a timer of 1.3, 0.3 carries into the next period.
			timerLeft = timerLeft - limitTimer_Left;
			indiceLeft++;

			// With three entries, index 2 steps to 3, entry 2 is hidden, and the index wraps to 0,
			// so entry 0 is shown next.
			if (indiceLeft >= leftSide.Length) 
				{
				leftSide[indiceLeft-1].gameObject.SetActive(false);
				indiceLeft = 0;
				} 
			else 
				{
				leftSide[indiceLeft-1].gameObject.SetActive(false);
				}

			leftSide [indiceLeft].gameObject.SetActive (true);
			}

		if (timerRight >= limitTimer_Right && rightSide.Length > 0) 
			{
			timerRight = timerRight - limitTimer_Right;
			indiceRight++;

			if (indiceRight >= rightSide.Length) 
				{
				rightSide[indiceRight-1].gameObject.SetActive(false);
				indiceRight = 0;
				} 
			else 
				{
				rightSide[indiceRight-1].gameObject.SetActive(false);
				}

			rightSide [indiceRight].gameObject.SetActive (true);
			}
		}

    void OnDestroy()
		{
		ufe.OnUpdate -= DoUpdate;
		}
}
