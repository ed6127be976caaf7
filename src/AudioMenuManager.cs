/*
 * Plays the main menu music and the judge's spoken commentary in step with UI_CameraManager. Awake
 * finds that manager in the scene, subscribes to its speak and stop events and loads the two menu
 * banks. OnDestroy stops both music loops, unloads the banks and unsubscribes. A commentary line
 * is posted with a callback, so its end is reported back and the manager can stop the speaking
 * animation loop.
 */
using UnityEngine;

public class AudioMenuManager : AudioController {

    private UI_CameraManager uiCameraManager = null;

    void Awake() {
        uiCameraManager = GameObject.FindObjectOfType<UI_CameraManager>();
        // Awake needs a UI_CameraManager in the scene, because FindObjectOfType returns null when
        // there is none and the next line would then throw.
        uiCameraManager.OnJudgeSpeak += new UI_CameraManager.JudgeAnimationSpeakerHandler(PlayJudgeSpeak);
        uiCameraManager.OnJudgeStop += new UI_CameraManager.JudgeAnimationSpeakerHandler(StopJudgeSpeak);
        LoadSBs(); 
        
    }


    /// <summary>
    /// Both starters schedule Music by name through Invoke: this one waits three seconds,
    /// StartMusicTheme waits one.
    /// </summary>
    public void StartMusicDelayed() {
        Invoke("Music", 3);
    }

    void PlayJudgeSpeak() {
        print("PlayJudgeSpeak");
        AkSoundEngine.PostEvent("Play_judge_vo_narration_menu_commentary", gameObject, 1, MyCallbackFunction, null);
    }

    void MyCallbackFunction(System.Object in_cookie, AkCallbackType in_type, System.Object in_info) {
        if (in_type == AkCallbackType.AK_EndOfEvent) {

            EndOfEventCallback();
        }
    }

    void StopJudgeSpeak() {
        StopEvent("Play_judge_vo_narration_menu_commentary", 1);
    }

    void EndOfEventCallback() {
        uiCameraManager.StopJudgeSpeakAnimLoop();
    }

    public void StartMusicTheme() {
        Invoke("Music", 1);
    }

    void Music() {
        PlayEvent("Play_music_menu_theme");
        PlayEvent("Play_ui_menu_atmospheric_loop");
    }


    void LoadSBs() {
        AkBankManager.LoadBank("ui_menu", false, false);
        AkBankManager.LoadBank("ui_menu_vo", false, false);
    }


    void OnDestroy() {
        StopEvent("Play_music_menu_theme", 1);
        StopEvent("Play_ui_menu_atmospheric_loop", 1);
        AkBankManager.UnloadBank("ui_menu");
        AkBankManager.UnloadBank("ui_menu_vo");
        uiCameraManager.OnJudgeSpeak -= new UI_CameraManager.JudgeAnimationSpeakerHandler(PlayJudgeSpeak);
        uiCameraManager.OnJudgeStop -= new UI_CameraManager.JudgeAnimationSpeakerHandler(StopJudgeSpeak);
    }
}
