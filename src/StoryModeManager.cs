using UnityEngine;

/// <summary>
/// Runs the story-mode cutscene, progress and ready flow, timed in FixedUpdate or skipped by player
/// 1 pressing Y.
/// </summary>
public class StoryModeManager : MonoBehaviour {

    // Delegates
    public delegate void StartCutscene(Characters _char);
    public event StartCutscene OnStart;
    public delegate void StopCutscene(Characters _char);
    public event StopCutscene OnStop;

    [Header("Options")]
    public bool adsActive = false;

    // Section Ids
    [Header("Section Definitions")]
    public int introSection;
    public int doubleFightSection;
    public int outroSection;

    // Referências
    GutsPlayerManager gutsPlayerManager;

    [SerializeField] float cutsceneTime;
    [SerializeField] float progressTime;

    StoryModeFlowSegment currentSegment;

    bool initialized;

    StartGameManager startGameManager;
    public CutsceneManager cutsceneManager;

    #region Story Mode Flow
    enum StoryModeFlowSegment {
        Cutscene,
        Progress,
        Ready,
    }

    void Awake() {
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        startGameManager = FindObjectOfType<StartGameManager>();
    }

    public void FireOnStart(Characters _char) {
        if (OnStart != null)
            OnStart(_char);
    }
    public void FireOnStop(Characters _char) {
        if (OnStop != null)
            OnStop(_char);
    }

    void FixedUpdate() {

        if (initialized) {

            // A timer that is still above zero counts down; once it drops to zero or below, the
            // segment is skipped. A timer set to exactly 0 never skips on its own and waits for
            // input.
            switch (currentSegment) {

                case StoryModeFlowSegment.Cutscene:
                    if (cutsceneTime > 0)
                        cutsceneTime -= Time.deltaTime;
                    else if (cutsceneTime != 0) {
                        SkipSegment();
                        return;
                    }
                    break;

                case StoryModeFlowSegment.Progress:
                    if (progressTime > 0)
                        progressTime -= Time.deltaTime;
                    else if (progressTime != 0) {
                        SkipSegment();
                        return;
                    }
                    break;

                default:
                    break;
            }

            // Input is checked every tick, so Y can skip a segment before its timer runs out.
            CheckActions();

        }

    }

    void CheckActions() {

        if (gutsPlayerManager.hasPlayer01) {
            if (gutsPlayerManager.players[0].Actions.ActionY.WasPressed) {
                SkipSegment();
            }
        }

    }

    void SkipSegment() {

        // OnStop fires on every skip, even in the Ready segment where nothing else happens.
        FireOnStop(Singleton<FlowControl>.instance.selectedCharP1);

        switch (currentSegment) {
            case StoryModeFlowSegment.Cutscene:
                
                // Skipping the outro cutscene returns to the main menu instead of going on to
                // Progress.
                if (Singleton<FlowControl>.instance.storyModeSection == outroSection) {
                    Singleton<FlowControl>.instance.GoToMainMenu();
                }
                else {
                    SetSegment(StoryModeFlowSegment.Progress);
                }
                
                break;

            case StoryModeFlowSegment.Progress:
                SetSegment(StoryModeFlowSegment.Ready);
                break;

            case StoryModeFlowSegment.Ready:
                break;

            default:
                break;
        }

    }

    void SetSegment(StoryModeFlowSegment _segment) {
        print("SEGMENT SET - " + _segment.ToString());

        switch (_segment) {
            case StoryModeFlowSegment.Cutscene:
                InitiateCutscene();
                // The duration is read 2 seconds later; until then cutsceneTime keeps its previous
                // value.
                Invoke("GetCutsceneTimeInvoke", 2);
                break;
            case StoryModeFlowSegment.Progress:
                EndCutscene();
                InitiateProgress();
                break;
            case StoryModeFlowSegment.Ready:
                EndProgress();
                InitiateReady();
                break;
            default:
                break;
        }

        // The segment is set after the enter actions run, so those actions still see the old
        // segment.
        currentSegment = _segment;
    }

    void GetCutsceneTimeInvoke () {
        cutsceneTime = cutsceneManager.GetCutsceneDuration();
        print(("CUTSCENE TIME - " + cutsceneTime));

    }

    void InitiateCutscene() {
        FireOnStart(Singleton<FlowControl>.instance.selectedCharP1);
        if (Singleton<FlowControl>.instance.storyModeSection == introSection) {
            cutsceneManager.StoryModeCutsceneStart(CutsceneType.Intro);
        }
        else if (Singleton<FlowControl>.instance.storyModeSection == outroSection) {
            // Set by SpecialEndingManager once both special conditions are complete.
            if (Singleton<FlowControl>.instance.storyModeAltOutro) {
                cutsceneManager.StoryModeCutsceneStart(CutsceneType.Outro2);
            }
            else {
                cutsceneManager.StoryModeCutsceneStart(CutsceneType.Outro1);
            }
        }
        else {
            // Sections other than intro and outro play a random ad when ads are on.
            cutsceneManager.RandomAdStart();
        }
    }

    void EndCutscene() {
        cutsceneManager.StoryModeCutsceneFinish();
    }

    void InitiateProgress() {

    }

    void EndProgress() {

    }

    void InitiateReady() {

    }

    public void StartStoryMode() {
        initialized = true;
        SetupFlowState();
    }

    /// <summary>
    /// Without ads, only intro and outro sections start with a cutscene; with ads, every section
    /// does.
    /// </summary>
    void SetupFlowState() {
        // No Ads
        if (!adsActive) {

            // Cutscene
            if (Singleton<FlowControl>.instance.storyModeSection == introSection || Singleton<FlowControl>.instance.storyModeSection == outroSection) {
                SetSegment(StoryModeFlowSegment.Cutscene);
            }
            // Progress
            else {
                SetSegment(StoryModeFlowSegment.Progress);
            }
        }

        // Ads
        else {
            SetSegment(StoryModeFlowSegment.Cutscene);
        }
    }

    #endregion
}
