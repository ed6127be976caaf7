using UnityEngine;
using System.Collections.Generic;
using RogoDigital.Lipsync;

public class UI_CameraManager : MonoBehaviour
{

    private Animator cameraanim;

    /// <summary>
    /// OnJudgeSpeak fires when a judge line starts, and OnJudgeStop fires when a state change stops
    /// the judge.
    /// </summary>
    public delegate void JudgeAnimationSpeakerHandler();
    public event JudgeAnimationSpeakerHandler OnJudgeSpeak;
    public event JudgeAnimationSpeakerHandler OnJudgeStop;

    /// <summary>
    /// Judge lines indexed by PlayJudgeSpeakAnim; the intro uses index 0, so the list needs at
    /// least one entry.
    /// </summary>
    public List<LipSyncData> lipDatas = new List<LipSyncData>();
    public float speakTime;
    public LipSync lipManager;
    private int a_solo = Animator.StringToHash("solo_show");
    private int a_story = Animator.StringToHash("story_mode");
    private int a_next = Animator.StringToHash("next");
    private int a_back = Animator.StringToHash("back");
    private int a_vip = Animator.StringToHash("vip_stuff");
    private int a_options = Animator.StringToHash("options");
    private int a_spinoff = Animator.StringToHash("spin_offs");
    private int a_versus = Animator.StringToHash("local_versus");
    private int a_warmup = Animator.StringToHash("guts_warmup");
    private int a_gamestart = Animator.StringToHash("game_start");
    private int a_gamestartnum = Animator.StringToHash("game_start_number");
    private int a_camefromspinoff = Animator.StringToHash("came_from_spin_offs");
    private int a_intro = Animator.StringToHash("intro");
    private int a_online = Animator.StringToHash("online");
    private int a_profile = Animator.StringToHash("profile");
    /// <summary>
    /// Parameter names must match the camera Animator controller exactly, spelling included, or the
    /// Set calls address no parameter.
    /// </summary>
    private int a_pratice = Animator.StringToHash("pratice");
    private int a_came_from_pratice = Animator.StringToHash("came_from_pratice");

    private int a_returnMulti = Animator.StringToHash("return_char_multi");
    private int a_returnSingle = Animator.StringToHash("return_char_single");
    private int a_returnStage = Animator.StringToHash("return_stage");
    private int a_returnMenu = Animator.StringToHash("return_menu");
    private int a_judgetalking = Animator.StringToHash("talking");
    private bool _stopped;

    

    /// <summary>
    /// The null check skips raising the event when nothing is subscribed, which would otherwise
    /// throw.
    /// </summary>
    public void FireJudgeSpeak()
    {
        if (this.OnJudgeSpeak != null)
        {
            this.OnJudgeSpeak();
        }
    }

    public void FireJudgeStop()
    {
        if (this.OnJudgeStop != null)
        {
            this.OnJudgeStop();
        }
    }

    public void PlayJudgeSpeakAnim(int index)
    {
        // Clearing _stopped before playing lets StopJudgeSpeakAnimLoop stop this line later.
        _stopped = false;
        FireJudgeSpeak();
        lipManager.Play(lipDatas[index]);
    }

    /// <summary>
    /// Stops the lip-sync only while no state change has stopped it; unlike StopJudgeSpeakAnim, it
    /// neither sets _stopped nor raises OnJudgeStop.
    /// </summary>
    public void StopJudgeSpeakAnimLoop()
    {
        if (!_stopped)
        {
            lipManager.Stop(true);
        }
    }

    private void StopJudgeSpeakAnim()
    {
        lipManager.Stop(true);
        _stopped = true;
        FireJudgeStop();
        // Also cancels any PlayJudgeSpeakAnim queued through Invoke on this component, so a
        // delayed line cannot start after the state changed.
        CancelInvoke("PlayJudgeSpeakAnim");

    }

    void Awake()
    {
        // Subscribing in Awake hooks the handlers before this component's Start, and OnDestroy
        // removes them again.
        Singleton<FlowControl>.instance.OnNewState += new FlowControl.MenuController(OnEnterScreen);
        Singleton<FlowControl>.instance.OnExitState += new FlowControl.MenuControllerExit(OnExitScreen);

        if (cameraanim == null)
        {
            cameraanim = GetComponent<Animator>();
        }
    }

    void OnExitScreen(MenuStates _type)
    {
        // Every state exit sets the back trigger. It stays set until the animator consumes it or
        // ResetTrigger or CameraHowToPlay clears it.
        CameraBack();
    }

    void OnEnterScreen(MenuStates _type)
    {
        print("OnEnterScreen "+ _type);
        // States without a case leave the camera and the judge unchanged.
        switch (_type)
        {
            case MenuStates.Intro:
                CameraIntro();                
                break;

            case MenuStates.Stage:
                CameraStage(false);
                break;
            case MenuStates.Versus:
                CameraVersus(false);
                break;
            case MenuStates.Single:
                CameraSingle(false);
                break;
            case MenuStates.Warmup:
                CameraWarmup();
                break;
            case MenuStates.Online:
                CameraOnline();
                break;
            case MenuStates.Extras:
                CameraExtras();
                break;
            case MenuStates.StoryMode:
                CameraStoryMode();
                break;
            case MenuStates.SpinOff:
                CameraSpinoff();
                break;
            case MenuStates.GutsChallenges:
                CameraChallenges();
                break;
            case MenuStates.SpinOffVersus:
                CameraSpinoffNext();
                break;
            case MenuStates.ReturnSingle:
                CameraSingle(true);
                break;
            case MenuStates.ReturnStage:
                CameraStage(true);
                break;
            case MenuStates.ReturnVersus:
                CameraVersus(true);
                break;
            case MenuStates.ReturnMenu:
                CameraMenu();
                break;
            case MenuStates.HowToPlay:
                CameraHowToPlay();
                break;
            case MenuStates.Profile:
                CameraProfile();
                break;
            case MenuStates.Back:
                CameraBack();
                break;
            case MenuStates.Training:
                CameraTrainingNext();
                break;
            case MenuStates.Options:
                CameraOptions();
                break;
        }
    }

    /// <summary>
    /// Public way to clear a pending back trigger, as CameraHowToPlay does on entry.
    /// </summary>
    public void ResetTrigger()
    {
        cameraanim.ResetTrigger(a_back);
    }

    void CameraMenu()
    {
        cameraanim.SetBool(a_returnMenu, true);
    }

    void CameraIntro()
    {
        PlayJudgeSpeakAnim(0);
        cameraanim.SetBool(a_intro, true);
    }
    void CameraStage(bool _isReturn)
    {
        StopJudgeSpeakAnim();
        if (_isReturn)
        {
            cameraanim.SetTrigger(a_returnStage);            
        }
        else
        {
            cameraanim.SetTrigger(a_next);            
            // The came_from bools are flags read by the animator controller. Forward moves clear
            // them, while warmup and training set came_from_pratice and the spin-off versus step
            // sets came_from_spin_offs.
            cameraanim.SetBool(a_came_from_pratice, false);
        }
    }

    void CameraBack()
    {
        // Fetched here as well so the back trigger works even if the cached Animator is missing.
        if (cameraanim == null)
        {
            cameraanim = GetComponent<Animator>();
        }
        cameraanim.SetTrigger(a_back);
    }
    void CameraVersus(bool _isReturn)
    {
        // Return moves leave the judge state and the came_from bools unchanged.
        if (_isReturn)
        {
            cameraanim.SetTrigger(a_returnMulti);
        }
        else
        {
            cameraanim.SetTrigger(a_versus);
            cameraanim.SetBool(a_camefromspinoff, false);
            cameraanim.SetBool(a_came_from_pratice, false);
            StopJudgeSpeakAnim();
        }

    }

    void CameraSingle(bool _isReturn)
    {
        if (_isReturn)
        {
            cameraanim.SetTrigger(a_returnSingle);
        }
        else
        {
            StopJudgeSpeakAnim();
            cameraanim.SetTrigger(a_solo);
            cameraanim.SetBool(a_camefromspinoff, false);
            cameraanim.SetBool(a_came_from_pratice, false);
        }
    }


    void CameraWarmup()
    {
        StopJudgeSpeakAnim();
        cameraanim.SetTrigger(a_pratice);
        cameraanim.SetBool(a_camefromspinoff, false);
        cameraanim.SetBool(a_came_from_pratice, true);
    }
    void CameraOnline()
    {
        StopJudgeSpeakAnim();
        cameraanim.SetTrigger(a_online);
    }
    void CameraProfile()
    {
        StopJudgeSpeakAnim();
        cameraanim.SetTrigger(a_profile);
    }

    void CameraExtras()
    {
        StopJudgeSpeakAnim();
        cameraanim.SetTrigger(a_vip);
        cameraanim.SetBool(a_camefromspinoff, false);
        cameraanim.SetBool(a_came_from_pratice, false);        
    }

    void CameraStoryMode()
    {
        StopJudgeSpeakAnim();
        cameraanim.SetTrigger(a_story);
        cameraanim.SetBool(a_camefromspinoff, false);
        cameraanim.SetBool(a_came_from_pratice, false);
    }

    void CameraSpinoff()
    {
        StopJudgeSpeakAnim();
        cameraanim.SetTrigger(a_spinoff);
    }

    void CameraSpinoffNext()
    {
        cameraanim.SetTrigger(a_next);
        cameraanim.SetBool(a_camefromspinoff, true);
        cameraanim.SetBool(a_came_from_pratice, false);
    }

    void CameraTrainingNext()
    {
        cameraanim.SetTrigger(a_next);
        cameraanim.SetBool(a_camefromspinoff, false);
        cameraanim.SetBool(a_came_from_pratice, true);
    }

    /// <summary>
    /// Challenges only silences the judge; no camera parameter changes.
    /// </summary>
    void CameraChallenges()
    {
        StopJudgeSpeakAnim();
    }

    void CameraOptions()
    {
        cameraanim.SetTrigger(a_options);
        cameraanim.SetBool(a_camefromspinoff, false);
        cameraanim.SetBool(a_came_from_pratice, false);
    }

    void CameraHowToPlay()
    {
        // Clears a back trigger still pending from the previous state exit so it does not fire on
        // this screen.
        cameraanim.ResetTrigger(a_back);
        StopJudgeSpeakAnim();
    }

    void OnDestroy()
    {
        if (Singleton<FlowControl>.instance != null)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // one added in Awake.
            Singleton<FlowControl>.instance.OnNewState -= new FlowControl.MenuController(OnEnterScreen);
            Singleton<FlowControl>.instance.OnExitState -= new FlowControl.MenuControllerExit(OnExitScreen);
        }
    }

}
