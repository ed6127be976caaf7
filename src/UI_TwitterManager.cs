/*
 * Decides when tweets appear and disappear during a round. Round begin sets initialized.
 * FixedUpdate then counts timeBetweenTweets down while neither fighter has a full gauge, opens a
 * tweet through UFE's show event at zero, and counts timeToClose down to hide it. Tweet refills
 * one shared TwitterObject and sets timeToClose from the text length. A close request with nothing
 * open sets inAchievement, which blocks new tweets until ReOpenTwitter.
 */
using UnityEngine;

public class TwitterManager : MonoBehaviour 
	{

	TweetsGenerator tweetManager;

		[Header("Twitter Configuration")]
		public float timeBetweenTweets;

		public float twitterScrollSpeed;
		public float twitterMinimumDuration;

		public float timeAdjustment = 0;
		/// <summary>
		/// Holds the inspector interval so CloseTwitter can restart the countdown after each tweet.
		/// </summary>
		float timeBetweenTweetsMax;
	    float timeToClose;
		UFE ufe;
		bool initialized;
		bool twitterOpen;

		TwitterObject twitterObject;
		bool inAchievement;

		void Start()
				{
				tweetManager = new TweetsGenerator();
				twitterObject = new TwitterObject();
				ufe = FindObjectOfType(typeof(UFE)) as UFE;
				ufe.OnRoundBegins += Initialize;
				ufe.OnFigherDie += Finalize;
				timeBetweenTweetsMax = timeBetweenTweets;
				}

		void FixedUpdate() 
			{
			if (initialized == true) 
				{
					if (CheckGUTSActive()==true)
					{
						// The != 0 test makes the open fire once. After the timer is set to 0,
						// neither branch runs until CloseTwitter restores the interval.
						if(timeBetweenTweets > 0)
						{
							timeBetweenTweets = timeBetweenTweets - Time.deltaTime;
						}

						else if(timeBetweenTweets != 0)
						{
							timeBetweenTweets = 0f;
							OpenTwitter(Tweet ());
						}
					}

					// timeToClose is set by every Tweet call, even when OpenTwitter then declines
					// to show it, so the close countdown still runs.
					if (timeToClose > 0)
					{
						timeToClose -= Time.deltaTime;
					}

					else if(timeToClose != 0)
					{
						timeToClose = 0f;
						CloseTwitter();
					}
				}
			}

		bool CheckGUTSActive()
			{
				if (ufe.GetControlsScript (1).myInfo.hasMaxGauge == false &&
					ufe.GetControlsScript (2).myInfo.hasMaxGauge == false) {

						return true;

				}

					return false;
			}

		void Initialize(int newInt)
			{
			initialized = true;
			}
		void Finalize(GutsCharacterInfo winner, GutsCharacterInfo loser)
			{
			timeToClose = 0f;
			CloseTwitter ();
			initialized = false;
			}

		public void OpenTwitter(TwitterObject _tweet)
			{
				if (Singleton<FlowControl>.instance.GetTwitterIndicator() == true &&
					inAchievement == false && twitterOpen == false) {
			ufe.FireTwitterShow(_tweet);
			twitterOpen = true;
				}
			}


		public void ReOpenTwitter()
			{
			if (inAchievement == true) {
				inAchievement = false;
			}

				// Both branches request a tweet; the only difference is that the pending countdown
				// is zeroed first.
				if(timeBetweenTweets != 0)
					{
						timeBetweenTweets = 0f;
						OpenTwitter(Tweet ());
					}

					else
					{
						OpenTwitter(Tweet ());
					}

			}

		public void CloseTwitter()
			{
				if (twitterOpen == true) 
				{
					ufe.FireTwitterHide ();
					twitterOpen = false;
					timeBetweenTweets = timeBetweenTweetsMax;
				} else {
					// A close with no tweet open is treated as an achievement taking the slot,
					// which blocks OpenTwitter.
					inAchievement = true;
				}
			}


	public TwitterObject Tweet()
		{
			twitterObject.ContentText = tweetManager.GetTweetTextRandom();

			twitterObject.authorText = tweetManager.GetTweetAuthorLast();
			CalculateTimeToClose(twitterObject.ContentText);

			// The object carries the duration before timeAdjustment; only the internal close
			// countdown gets the adjustment.
			twitterObject.time = timeToClose;
			
			timeToClose = timeToClose + timeAdjustment;

			return twitterObject;

		}

		void CalculateTimeToClose(string _content)
			{
			// Duration grows with text length: 140 characters at a scroll speed of 20 give 140 ×
			// 0.5 = 70 seconds. The division is float because the speed is a float. Results below
			// twitterMinimumDuration are raised to that minimum.
			timeToClose = (_content.Length * (10/twitterScrollSpeed));

			if (timeToClose < twitterMinimumDuration) 
			{
				timeToClose = twitterMinimumDuration;
			}
			}
		}

public class TwitterObject
	{
		public float time;
		public string authorText;
		public string ContentText;
	}
