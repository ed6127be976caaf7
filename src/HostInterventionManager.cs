/*
 * Activates one host intervention when UFE raises OnGameBegin. The intervention is picked at
 * random from the array matching the difficulty level in FlowControl. Awake deactivates the whole
 * object in special modes and in one story-mode case. Start finds the scene's UFE and subscribes
 * to OnGameBegin, and OnDestroy unsubscribes. Ufe_OnGameBegin dispatches by level to an Initialize
 * method. That method enables the chosen script's GameObject and then announces it through
 * FireSetup.
 */
using UnityEngine;

public partial class HostInterventionManager : MonoBehaviour
{
	#region References members

	public HostInterventionScript[] easyInterventions;
	public HostInterventionScript[] mediumInterventions;
	public HostInterventionScript[] hardInterventions;

	private UFE ufe;

	#endregion

	void Awake ()
	{
		// Any special mode hides the host. In story mode it is hidden only in section 10 with
		// DBJudge as player 1.
		if (Singleton<FlowControl>.instance.specialMode != SpecialModes.None ||
		    (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode &&
		    Singleton<FlowControl>.instance.selectedCharP1 == Characters.DBJudge &&
		    Singleton<FlowControl>.instance.storyModeSection == 10))
		{
			gameObject.SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// The found UFE instance supplies both the OnGameBegin event and the random source used
		// for each pick.
		ufe = (UFE)FindObjectOfType(typeof(UFE));
		ufe.OnGameBegin += Ufe_OnGameBegin;
	}

	void OnDestroy ()
	{
		// Start has not run on a host hidden in Awake.
		if (ufe != null)
			ufe.OnGameBegin -= Ufe_OnGameBegin;
	}

	private void Ufe_OnGameBegin (GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
	{
		switch (Singleton<FlowControl>.instance.hostInterventionLevel)
		{
		// None and any unlisted level activate nothing.
		case HostInterventionLevel.None:
			break;
		case HostInterventionLevel.Easy:
			InitializeEasy ();
			break;
		case HostInterventionLevel.Medium:
			InitializeMedium ();
			break;
		case HostInterventionLevel.Hard:
			InitializeHard ();
			break;
		default:
			break;
		}
	}

	private void InitializeEasy ()
	{
		// An empty array only prints a warning, and no OnSetup is raised.
		if (easyInterventions.Length > 0)
		{
			var randomChoice = ufe.Random.Range (0, easyInterventions.Length);
			easyInterventions[randomChoice].gameObject.SetActive (true);
			FireSetup (easyInterventions [randomChoice]);
		}
		else
		{
			print ("Warning! No EasyInterventions reference set.");
		}
	}
	
	private void InitializeMedium ()
	{
		if (mediumInterventions.Length > 0)
		{
			var randomChoice = ufe.Random.Range (0, mediumInterventions.Length);
			mediumInterventions[randomChoice].gameObject.SetActive (true);
			FireSetup (mediumInterventions [randomChoice]);
		}
		else
		{
			print ("Warning! No MediumInterventions reference set.");
		}
	}
	
	private void InitializeHard ()
	{
		if (hardInterventions.Length > 0)
		{
			var randomChoice = ufe.Random.Range (0, hardInterventions.Length);
			hardInterventions[randomChoice].gameObject.SetActive (true);
			FireSetup (hardInterventions [randomChoice]);
		}
		else
		{
			print ("Warning! No HardInterventions reference set.");
		}
	}

	public void FireSetup (HostInterventionScript hostInterventionScript)
	{
		// With no subscribers the event is null, so this check keeps the call from throwing.
		if (OnSetup != null)
		{
			OnSetup (hostInterventionScript);
		}
	}
}
