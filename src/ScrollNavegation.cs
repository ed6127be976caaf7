/*
 * Scrolls a scroll view on the same object from gamepad input on each fixed step. Awake takes the
 * player manager from the FlowControl singleton and Start takes the scroll view. FixedUpdate then
 * picks one of two input modes from navigateType: bumper mode reads only the player at playerID,
 * while stick mode polls every player in the list. When a vertical scroll bar is attached, its
 * value stops scrolling at 0 and 1; without one, input scrolls with no bound.
 */
using UnityEngine;

public class ScrollNavegation : NavegationHelper
{

	#region Vars
	/*
	* There is a NavegationHelper class so that all types of Navigation
	* inherits from it is a reference class.
	*/
	public enum NavigateType
	{
		/// <summary>
		/// RightStick mode also reads both triggers, which scroll three times as fast as the stick.
		/// </summary>
		RightStick, BumpersBtns
	};

	private UIScrollView scrollView;

    private UIPanel mPanel;

	private GutsPlayerManager gutsPlayerManager;

	private Vector2 up = new Vector3(0, -1.0f);
	private Vector2 down = new Vector3(0, 1.0f);

    public NavigateType navigateType;
	public int playerID;

	#endregion

	private void Awake()
	{
		// Set in Awake so the manager is ready before any FixedUpdate runs, which means
		// FlowControl's singleton must already exist when this object wakes.
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
	}

	/**
	 * Start function called before the first frame.
	 */
	void Start()
	{
		mPanel = GetComponent<UIPanel>();
		scrollView = GetComponent<UIScrollView>();
	}

	
	/**
	* FixedUpdate function called every fixed frame.
	*/
	void FixedUpdate()
	{
		switch (navigateType)
		{
			case NavigateType.RightStick:
				RightStickNavigate();
				break;

			case NavigateType.BumpersBtns:
				BumpersNavigate();
				break;

			default:
				break;
		}
	}

    /// <summary>
    /// The left bumper wins when both bumpers are held, because the right bumper is only checked in
    /// the else branch. A negative amount is applied only while the bar value is below 1, and a
    /// positive one only while it is above 0.
    /// </summary>
    private void BumpersNavigate()
    {
        if (scrollView.verticalScrollBar != null)
        {
            if (gutsPlayerManager.players[playerID] != null)
            {
                if (gutsPlayerManager.players[playerID].Actions.LeftBumper.IsPressed && scrollView.verticalScrollBar.value < 1f)
                {
                    // Inside FixedUpdate, Time.deltaTime returns the fixed step. With a
                    // scrollWheelFactor of 0.25 and a 0.02 s step, each held step scrolls by
                    // 0.005.
                    scrollView.Scroll(-scrollView.scrollWheelFactor * Time.deltaTime);
                }
                else if (gutsPlayerManager.players[playerID].Actions.RightBumper.IsPressed && scrollView.verticalScrollBar.value > 0f)
                {
                    scrollView.Scroll(scrollView.scrollWheelFactor * Time.deltaTime);
                }
            }
        }
        else
        {
            if (gutsPlayerManager.players[playerID] != null)
            {
                if (gutsPlayerManager.players[playerID].Actions.LeftBumper.IsPressed)
                {
                    scrollView.Scroll(-scrollView.scrollWheelFactor * Time.deltaTime);
                }
                else if (gutsPlayerManager.players[playerID].Actions.RightBumper.IsPressed)
                {
                    scrollView.Scroll(scrollView.scrollWheelFactor * Time.deltaTime);
                }
            }
        }
    }

	/// <summary>
	/// Each player calls Scroll in turn, so two players pushing in the same step add their amounts
	/// together. For each player, the left trigger beats the right trigger, which beats stick up,
	/// then stick down. Only whether the stick value is above 0 matters, not how far it is pushed.
	/// </summary>
	private void RightStickNavigate()
	{
        if (scrollView.verticalScrollBar != null)
        {
            for (int i = 0; i < gutsPlayerManager.players.Count; i++)
            {
                if (gutsPlayerManager.players[i].Actions.LeftTrigger.IsPressed && scrollView.verticalScrollBar.value > 0f)
                {
                    // Triggers scale the amount by 3, giving 0.015 per step instead of 0.005 with
                    // the numbers above.
                    scrollView.Scroll(scrollView.scrollWheelFactor * Time.deltaTime * 3f);
                }
                else if (gutsPlayerManager.players[i].Actions.RightTrigger.IsPressed && scrollView.verticalScrollBar.value < 1f)
                {
                    scrollView.Scroll(-scrollView.scrollWheelFactor * Time.deltaTime * 3f);
                }
                else if (gutsPlayerManager.players[i].Actions.RightStickUp.Value > 0f && scrollView.verticalScrollBar.value > 0f)
                {
                    scrollView.Scroll(scrollView.scrollWheelFactor * Time.deltaTime);
                }
                else if (gutsPlayerManager.players[i].Actions.RightStickDown.Value > 0f && scrollView.verticalScrollBar.value < 1f)
                {
                    scrollView.Scroll(-scrollView.scrollWheelFactor * Time.deltaTime);
                }
            }
        }
        else
        {
            for (int i = 0; i < gutsPlayerManager.players.Count; i++)
            {
                if (gutsPlayerManager.players[i].Actions.LeftTrigger.IsPressed)
                {
                    scrollView.Scroll(scrollView.scrollWheelFactor * Time.deltaTime * 3f);
                }
                else if (gutsPlayerManager.players[i].Actions.RightTrigger.IsPressed)
                {
                    scrollView.Scroll(-scrollView.scrollWheelFactor * Time.deltaTime * 3f);
                }
                else if (gutsPlayerManager.players[i].Actions.RightStickUp.Value > 0f)
                {
                    scrollView.Scroll(scrollView.scrollWheelFactor * Time.deltaTime);
                }
                else if (gutsPlayerManager.players[i].Actions.RightStickDown.Value > 0f)
                {
                    scrollView.Scroll(-scrollView.scrollWheelFactor * Time.deltaTime);
                }
            }
        }
    }
	

}
