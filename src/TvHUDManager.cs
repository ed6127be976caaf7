/*
 * Runs an in-fight TV-style overlay. Start finds UFE and TwitterManager, hooks the round-begin,
 * round-end and fighter-death events, and caches animators for the enabled features. While
 * useTVHUDManager is on and the fight has started, FixedUpdate counts up and asks TwitterManager
 * for a tweet every timeBetweenTweets_Max seconds. Other members show a watermark, a vignette, a
 * timed ad, and toast images in random slots that coroutines later hide. The round-end handler
 * switches the overlay off.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class TvHUDManager : MonoBehaviour 
{
		protected UFE ufe;
		int index = 0;

		public bool useTVHUDManager = true;

  [Space(10f)]
  public bool useWaterMark = false;
  public GameObject watermarkGO = null;
  Animator watermarkAnimator = null;

  [Space(10f)]
  public bool useVignette = false;
  public GameObject vignetteGO = null;
  public float timeBetweenVignette_Max = 0f;
  public string vignetteAudioID = "";
  Animator vignetteAnimator = null;
  float timeBetweenVignette_Current = 0f;

  [Space(10f)]
  public bool useSubliminarAd = false;
  public GameObject subliminarAdGO = null;
  public float timeBetweenAds_Max = 0f;
  public float timeToCloseAd = 0f;
  float timeBetweenAds_Current = 0f;

  [Space(10f)]
  public bool useTweet;
  public string tweetAudioID = "";
  public float timeBetweenTweets_Max = 0f;
  TweetsGenerator tweetManager = null;
  float timeBetweenTweets_Current = 0f;

  [Space(10f)]
  public bool useTostes;
  public Sprite[] tostesSprites;
  public Image[] tostesPoints;
  public AudioClip[] tostesAudioClips;
  public float timeToCloseTostes;
   int currentTostes = 0;

  [Space(10f)]
  public bool useStartGameFedback = false;
  public GameObject startGameFeedbackGO;

		string limbName = "none";
		TwitterManager twitterManager;

		private void Start () 
			{
			ufe = FindObjectOfType(typeof(UFE)) as UFE;
			ufe.OnRoundEnds += FinishGame;
			ufe.OnRoundBegins += StartGameplayTVHUD;
			ufe.OnFigherDie += FinishTwitter;

			twitterManager = FindObjectOfType(typeof(TwitterManager)) as TwitterManager;

			// Animators are cached only when the manager is on at Start. Otherwise they stay null,
			// which DisplayVignette checks before triggering.
			if(useTVHUDManager == true)
			{
			tweetManager = new TweetsGenerator();
			



			if (useWaterMark == true) 
			{
				watermarkAnimator  =  watermarkGO.GetComponent<Animator>() as Animator;
			}

			if (useVignette == true) 
			{
				vignetteAnimator  =  vignetteGO.GetComponentInChildren<Animator>() as Animator;
			}

			timeBetweenTweets_Current = 0;
			timeBetweenAds_Current = 0;
			currentTostes = 0;
			}
			}

	public void StartGameplayTVHUD(int round)
	{
		// Runs at each round start. The round number is ignored, and the feedback object is only
		// turned on if it is hidden.
		if(startGameFeedbackGO.activeSelf == false)
		{
			startGameFeedbackGO.SetActive(true);
		}

	}

		public void FinishTwitter (GutsCharacterInfo winner, GutsCharacterInfo loser)
			{
			twitterManager.CloseTwitter();
			}
		

		void FixedUpdate () 
		{
			if (useTVHUDManager == true) 
			{

				if (ufe.hasFightStarted == true) 
				{
					//Starts countdown to next twitter to show up
						float _delta = Time.deltaTime;

				// The timer resets to 0 instead of subtracting, so leftover time is dropped. With
				// a maximum of 0, a tweet is requested on every fixed step while fighting.
				// TwitterManager ignores these requests while a tweet is open.
				timeBetweenTweets_Current += _delta;
						if(timeBetweenTweets_Current >= timeBetweenTweets_Max)
						{
					timeBetweenTweets_Current = 0;
							twitterManager.OpenTwitter(twitterManager.Tweet());
						}
					

				}
			}
		}
	public void DisplayWatermark()
	{
		if(useTVHUDManager == true)
		{
		if(useWaterMark == true)
		{
			watermarkGO.SetActive(true);
		
		}
		}
	}

	public void DisplayTostesRandom()
	{
		if(useTVHUDManager == true)
		{
		if(useTostes == true)
		{
			if(tostesPoints.Length > 0 && tostesSprites.Length >0)
			{
				int pointToShow;
				int spriteToShow;

				pointToShow = Random.Range(0, tostesPoints.Length);
				spriteToShow = Random.Range(0, tostesSprites.Length);

				// currentTostes counts toasts on screen, up to 4. Each CloseTostes coroutine
				// decrements it after timeToCloseTostes seconds.
				if(currentTostes<4)
					{
						currentTostes++;

						// Image colors use 0..1 floats, and Color keeps values above 1, so an
						// alpha of 255 marks a slot as taken. The retry picks from every slot,
						// and after the third toast or once every slot is taken it stops
						// retrying, so an occupied slot can be reused.
						while(tostesPoints[pointToShow].color.a == 255)
							{
								pointToShow = Random.Range(0, tostesPoints.Length);

							if(currentTostes >=3 || currentTostes > tostesPoints.Length)
							{
								break;
							}
							}

						tostesPoints[pointToShow].sprite = tostesSprites[spriteToShow];
						// The alpha of 255 is what the while loop above tests to find a taken
						// slot. CloseTostes sets alpha to 0, which hides the image and frees the
						// slot.
						tostesPoints[pointToShow].color = new Color(255f,255f,255f,255f);

						StartCoroutine(CloseTostes(pointToShow));
					}
				}
			}
		}
	}

	IEnumerator CloseTostes(int point)
	{
		yield return new WaitForSeconds(timeToCloseTostes);
		// The slot index was captured when the toast opened, so only that image is hidden, even if
		// the slot was reused since.
		tostesPoints[point].color = new Color(255f,255f,255f,0f);
		currentTostes--;

	}
		void DisplayVignette()
		{
			if (useTVHUDManager == true) 
			{
					if (useVignette == true && vignetteAnimator != null) 
					{

								vignetteAnimator.SetTrigger("Play");

					}
			}
		}


	IEnumerator DisableWatermarkForTweet()
	{

			watermarkGO.SetActive(false);
			// The watermark is hidden for a fixed 4.5 seconds and then shown again.
			yield return new WaitForSeconds(4.5f);
			watermarkGO.SetActive(true);

	}

	IEnumerator DisplaySubliminarAd()
	{
		subliminarAdGO.SetActive(true); 
		// The ad stays visible for timeToCloseAd seconds, and the ad timer is cleared once it
		// closes.
		yield return new WaitForSeconds(timeToCloseAd); 
		subliminarAdGO.SetActive(false);
		timeBetweenAds_Current = 0;

	}

	void FinishGame(GutsCharacterInfo winner, GutsCharacterInfo loser) 
	{
		// Clearing the flag stops the tweet countdown and makes the display methods do nothing for
		// the rest of this object's life.
		useTVHUDManager = false;
		ufe.OnGameEnds -= FinishGame;	
	}

	
}
