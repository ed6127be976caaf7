/*
 * Plays a looping preview video for each stage that the StageSelectManager on the same GameObject
 * selects, and fades the video out when that manager leaves its screen; the handlers are bound in
 * Awake and unbound in OnDestroy.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Text;

public class StagesVideo : VideoController
{
	// Reference to the Stage Select Manager
	private StageSelectManager stageSelectManager;
    private string _path = string.Empty;

	void Awake()
	{
		stageSelectManager = GetComponent<StageSelectManager>();
		stageSelectManager.OnChangeSelected += stageSelectManager_OnChangeSelected;
        stageSelectManager.OnExitScreen += StageSelectManager_OnExitScreen;
    }

    void StageSelectManager_OnExitScreen (StageNavigationType navigationType, int navigationIndex, int subNavigationIndex)
    {
        StopVideo();
    }

    void stageSelectManager_OnChangeSelected (StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
        // Drops any pending delayed play or stop from an earlier selection before deciding, so
        // even a skipped stage cancels them while the current video keeps running.
        this.CancelInvoke();
        if (stage == Stages.DEFAULT || stage == Stages.TutorialStage)
        {
            return;
        }

        StringBuilder sb =  new StringBuilder();
        // A stage value named X builds the path Videos/Menu/Stages/Video_X.usm.
        sb.Append("Videos/Menu/Stages/Video_");
        sb.Append(stage.ToString());
        sb.Append(".usm");

        _path = sb.ToString();
         
        PlayByTime();
    }

    private void PlayByTime()
    {
        PlayVideo(_path, true);
    }

    void OnDestroy()
    {
		stageSelectManager.OnChangeSelected -= stageSelectManager_OnChangeSelected;
        stageSelectManager.OnExitScreen -= StageSelectManager_OnExitScreen;
    }
}
