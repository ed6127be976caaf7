/*
 * Plays the looping intro video whenever the MainMenuManager on the same GameObject enters its
 * screen, and fades it out on exit, through the VideoController helpers; the handlers are attached
 * in Awake and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class IntroVideo : VideoController
{
	
	// Reference to the Main Menu Manager
	private MainMenuManager mainMenuManager;
    private readonly string introPath = "Videos/Menu/usm_GUTS_video_6.usm";

	void Awake()
	{
		mainMenuManager = GetComponent<MainMenuManager>();
		mainMenuManager.OnEnterScreen += mainMenuManager_OnEnterScreen;
        mainMenuManager.OnExitScreen += MainMenuManager_OnExitScreen;
    }

    void MainMenuManager_OnExitScreen (int navigationIndex)
    {
        StopVideo();
    }

    void mainMenuManager_OnEnterScreen (int navigationIndex)
    {
        PlayVideoIntro(introPath, true); 
    }

    void OnEnable()
    {
        // Forces the dissolve state each time the component is enabled.
        telaoAnim.SetTrigger (a_dissolveForce);
    }
        
    void OnDestroy()
    {
		mainMenuManager.OnEnterScreen -= mainMenuManager_OnEnterScreen;
        mainMenuManager.OnExitScreen -= MainMenuManager_OnExitScreen;
    }
}
