using UnityEngine;
using InControl;

/// <summary>
/// Class that controls the HowToPlayScene
/// </summary>
public class HowToPlayManager : NavegationManager
{
	[Header("HOW TO PLAY FORA DA CENA STUFFS")]
	public bool howtoplaypopup;

	public bool howtoplaymenu;

	public GameObject[] pages;

	#region EditorVariables

	/// <summary>
	/// Number of pages of How To Play scene.
	/// </summary>
	[Header("HOW TO PLAY CENA PRÓPRIA STUFFS")]
	[Space(30)]
	public int numberOfPages;

	/// <summary>
	/// Addicional information to the specific page number
	/// of videos.
	/// </summary>
	public PageVideoObject[] videoPages;

	/// <summary>
	/// Addicional information to all pages that have subpages.
	/// </summary>
	public SubPageGroupObject[] subPageGroups;
	#endregion

	/// <summary>
	/// Structure that that contains additional information
	/// to the specific page number of videos.
	/// </summary>
	[System.Serializable]
	public class PageVideoObject
	{
		public int pageNumber;

		public VideoObject[] videoObject;
	}

	/// <summary>
	/// Structure in the outside class with information.
	/// </summary>
	[System.Serializable]
	public class VideoObject
	{
		public string videoName;

		public CriManaMovieMaterial movieController;
	}

	/// <summary>
	/// Structure that contains additional 
	/// informations to the specific page number of subpages.
	/// </summary>
	[System.Serializable]
	public class SubPageGroupObject
	{
		public int pageNumber;

		public int numberOfSubPages;
	}

	private string currentFilePath;

	/// <summary>
	/// Current page number.
	/// </summary>
	private int currentPage;

	/// <summary>
	/// Current subpage number.
	/// </summary>
	private int currentSubPage;

	private GutsPlayerManager gutsPlayerManager;

	/// <summary>
	/// Description of video in current page number.
	/// </summary>
	private int currentVideo;

	public Animator howToPlayAnimator;
	/// <summary>
	/// Action executed on new page.
	/// </summary>
	public delegate void NextPageSound();

	public event NextPageSound OnNextPage;

	public event NextPageSound OnNextWindow;

	public event NextPageSound OnEnterScreen;

	public void FireOnEnterScreen()
	{
		if (OnEnterScreen != null)
		{
			OnEnterScreen();
		}
	}

	public void FireOnNextPage()
	{
		if (OnNextPage != null)
		{
			OnNextPage();
		}
	}

	public void FireOnNextWindow()
	{
		if (OnNextWindow != null)
		{
			OnNextWindow();
		}
	}

	void OnEnable()
	{
		FireOnEnterScreen();
	}
	/// <summary>
	/// Setup some states when the screen is enabled and the controller receive
	/// all players actions.
	/// </summary>
	void Start()
	{
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
	}

	/// <summary>
	/// Verify when an action in the input is pressed and call
	/// functions responsible to do some change in the screen.
	/// </summary>
	private void FixedUpdate()
	{
		// howtoplaymenu picks the loop: FixedUpdate with no debounce, or Update with the
		// navActionA and navActionY debounce. Only one of them handles input.
		if (!howtoplaymenu)
		{
			return;
		}
		// At least one player must be joined, and input stops once the page passes numberOfPages.
		if (gutsPlayerManager.players.Count > 0 && currentPage <= numberOfPages)
		{
			if ((gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].Actions.ActionA.WasPressed) || (gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].Actions.ActionA.WasPressed))
			{
				Next();
			}
			else if ((gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].Actions.ActionY.WasPressed) || (gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].Actions.ActionY.WasPressed))
			{
				ExitScene();
			}
		}
	}
	void Update()
	{
		if (howtoplaymenu)
		{
			return;
		}
		if (gutsPlayerManager.players.Count > 0 && currentPage <= numberOfPages)
		{
			if (((gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].Actions.ActionA.WasPressed) || (gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].Actions.ActionA.WasPressed)) && navActionA)
			{
				ResetActionADelayed();
				Next();
			}
			else if ((gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].Actions.ActionY.WasPressed) || (gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].Actions.ActionY.WasPressed))
			{
				if (navActionY)
				{
					ResetActionYDelayed();

					ExitScene();
				}
			}
		}
	}
	/// <summary>
	/// Verifies if should swap the whole page of the menu or only the description
	/// with some video.
	/// </summary>
	void Next()
	{
		FireOnNextPage();
		// Each Next call starts the next queued video on the current page, before the subpage or
		// page change.
		for (int i = 0; i < videoPages.Length; i++)
		{
			if (videoPages[i].pageNumber == currentPage)
			{
				NextVideo(i);
			}
		}
		for (int j = 0; j < subPageGroups.Length; j++)
		{
			//if one of the pages has subpages
			if (subPageGroups[j].pageNumber == currentPage &&
				currentSubPage < subPageGroups[j].numberOfSubPages)
			{
				NextSubPage();
				return;
			}
		}
		NextPage();
	}

	/// <summary>
	/// Jumps to the next video (show and play).
	/// </summary>
	/// <param name="videoPageIndex">Video page index.</param>
	void NextVideo(int videoPageIndex)
	{
		if (currentVideo < videoPages[videoPageIndex].videoObject.Length)
		{
			if (videoPages[videoPageIndex].videoObject[currentVideo].movieController != null)
			{
				videoPages[videoPageIndex].videoObject[currentVideo].movieController.player.SetFile(null, videoPages[videoPageIndex].videoObject[currentVideo].videoName);
				
				videoPages[videoPageIndex].videoObject[currentVideo].movieController.Play();
			}
			currentVideo++;
		}
	}

	/// <summary>
	/// Jumps to the next page.
	/// </summary>
	void NextPage()
	{
		FireOnNextWindow();

		howToPlayAnimator.SetTrigger(nextPageTrigger);

		//trava o video atual da página
		for (int i = 0; i < videoPages.Length; i++)
		{
			for (int j = 0; j < currentVideo; j++)
			{
				if (j < videoPages[i].videoObject.Length)
				{
					if (videoPages[i].videoObject[j].movieController != null)
					{
						videoPages[i].videoObject[j].movieController.Stop();
					}
				}
			}
		}

		currentPage++;
		// Video and subpage counters are page-relative, so they reset to 0 on each new page.
		currentVideo = 0;
		currentSubPage = 0;
		// The first video on the new page starts at once, without a second press.
		CheckInitialVideo();

		// Reaching numberOfPages leaves the tutorial. Example: with 5 pages, turning from page 4
		// to page 5 exits.
		if (currentPage >= numberOfPages)
		{
			ExitScene();
		}
	}

	void CheckInitialVideo()
	{
		for (int i = 0; i < videoPages.Length; i++)
		{
			if (videoPages[i].pageNumber == currentPage)
			{
				NextVideo(i);
			}
		}
	}

	/// <summary>
	/// Shows the next subpage on array subpage from current page.
	/// </summary>
	void NextSubPage()
	{
        howToPlayAnimator.SetTrigger(nextSubPageTrigger);
        currentSubPage++;
	}

	/// <summary>
	/// Resets the state to the first page.
	/// </summary>
	public void Reset()
	{
		currentSubPage = 0;
		currentVideo = 0;
		currentPage = 0;
		// Hides every page object so the next visit starts with a blank set of pages.
		for (var i = 0; i < pages.Length; i++)
		{
			if (pages[i].activeSelf)
			{
				pages[i].SetActive(false);
			}
		}
	}

	int nextPageTrigger = Animator.StringToHash("NextPage");
	int nextSubPageTrigger = Animator.StringToHash("NextSubPage");

	/// <summary>
	/// Exit from scene.
	/// </summary>
	void ExitScene()
	{
		// A popup returns to the main menu when a GeneralManager exists, and to the pause menu
		// otherwise; a standalone scene leaves through FlowControl.
		if (howtoplaypopup)
		{
			Reset();
			GeneralManager generalmanager = FindObjectOfType<GeneralManager>();

			if (generalmanager != null)
			{
				Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Intro);
				generalmanager.GoToMenu();
			}
			else
			{
				PauseManager pausem = FindObjectOfType<PauseManager>();
				pausem.ComebackHowToPlay();
				gameObject.SetActive(false);

			}


		}
		else
		{
			Singleton<FlowControl>.instance.ExitHowToPlay();
		}
		// Input debounce is cleared on exit so the next open accepts input at once.
		ResetActionY();
		ResetActionA();
	}
}
