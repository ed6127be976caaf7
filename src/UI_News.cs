/*
 * Plays a news item as a scrolling ticker. OpenNews sets the label text and tweens the message
 * from x 700 past the far side of the mask. It schedules the text reveal one second later and
 * CloseNews shortly after the scroll ends.
 */
using UnityEngine;

public class UI_News : MonoBehaviour 
	{
		[SerializeField] UILabel contentLabel;
		[SerializeField] Animator animator;
		[SerializeField] UIPanel panel;
		float closeTime = 0;
		public NewsObject news;

	int textWidth = 0;
	int spaceToEnd = 0;

	 [SerializeField] TweenPosition Msg;
	[SerializeField] UIPanel Mask;

	public UILabel textNews; 

		public void OpenNews (NewsObject _news){

			animator.SetTrigger("open");
			contentLabel.text = "" + _news.ContentText;

			textWidth = contentLabel.width;

			((UnityEngine.Behaviour)Msg).enabled = true;
			Msg.from.x = 700;
			// The end position covers the mask width plus the text width plus 500, so the whole
			// text leaves view before the tween stops.
			Msg.to.x = -( Mask.GetViewSize().x + textWidth + spaceToEnd + 500f);
			// textWidth / 200 is integer division, so a width of 450 gives 2 and closeTime is 7
			// seconds. The close fires 0.4 seconds after the tween finishes.
			closeTime = 5 + textWidth / 200;
			Msg.duration = closeTime;
			Msg.ResetToBeginning();
			Msg.PlayForward();

			Invoke("ActivateText", 1f);
			Invoke ("CloseNews", closeTime + 0.4f);
		}

			public void CloseNews()
			{
				animator.SetTrigger ("close");
				if (textNews != null) {
						((UnityEngine.Behaviour)textNews).enabled = false;
				}

			}

		void ActivateText(){
			if (textNews != null) {
				((UnityEngine.Behaviour)textNews).enabled = true;
			}
		}




}
