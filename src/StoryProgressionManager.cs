/*
 * Drives one story-mode screen: it plays the intro or an outro cutscene, or announces the next
 * opponent, then hands off to narration, credits or the fight. Awake schedules InitiateStoryMode
 * after 0.85 s, which picks the branch from FlowControl's story section and ending flags; for
 * cutscenes it reads the real duration 2 s later. FixedUpdate counts that duration down and lets
 * player 1's buttons arm and confirm a skip. Either path reaches EndingCutscene, and stopTimers
 * lets it run only once. The Fire methods raise the events that other screen components listen to,
 * and every delayed step is an Invoke by method name.
 */
using GameAnalyticsSDK;
using UnityEngine;

public class StoryProgressionManager : MonoBehaviour
{
    public delegate void CutsceneHandler(Characters _char, CutsceneType _type );
    public event CutsceneHandler OnShowCutscene;
    public event CutsceneHandler OnEndingCutsceneIntro;
    public event CutsceneHandler OnEndingCutsceneOutro;

    public delegate void FlowHandler();
    public event FlowHandler OnShowNextOponnent;
    public event FlowHandler OnEnableSkip;
    public event FlowHandler OnIntroExit;
    public event FlowHandler OnNoiseIn;
    public event FlowHandler OnShowWishlist;
    public event FlowHandler OnNarrationStart;

    [Header("Story Mode Config")]
    public int introSection;
    public int outroSection;

    public CutsceneManager cutsceneManager;

    public Characters p1char;
    public Characters p2char;

    private bool skipReady;
    private float skipCurrentTime;

    /// <summary>
    /// stopTimers freezes both countdowns and lets EndingCutscene run at most once. cutsceneOff
    /// switches CheckActions from skip handling to the start-the-fight prompt.
    /// </summary>
    private bool stopTimers;

    private GutsPlayerManager gutsPlayerManager;

    /// <summary>
    /// skipFadeTime is the value the skip countdown is reloaded with. cutsceneTime is a 5 s
    /// placeholder that runs until GetCutsceneTimeInvoke replaces it with the cutscene's duration.
    /// </summary>
    private float skipFadeTime = 3f;
    private float cutsceneTime = 5f;

    private bool navigationWishlist;

    public bool debug;

    private bool cutsceneOff;

    public void FireOnShowCutscene(Characters _char, CutsceneType _type)
    {
        if (OnShowCutscene != null)
        {
            OnShowCutscene(_char, _type);
        }
    }

    public void FireOnEndingCutsceneIntro(Characters _char)
    {
        if (OnEndingCutsceneIntro != null)
        {
            OnEndingCutsceneIntro(_char, CutsceneType.Intro);
        }
    }

    public void FireOnEndingCutsceneOutro(Characters _char, CutsceneType _type)
    {
        if (OnEndingCutsceneOutro != null)
        {
            OnEndingCutsceneOutro(_char, _type);
        }
    }

    public void FireOnShowNextOponnent()
    {
        if (OnShowNextOponnent != null)
        {
            OnShowNextOponnent();
        }
    }

    public void FireOnNarrationStart()
    {
        if (OnNarrationStart != null)
        {
            OnNarrationStart();
        }
    }

    public void FireOnEnableSkip()
    {
        if (OnEnableSkip != null)
        {
            OnEnableSkip();
        }
    }

    public void FireOnIntroExit()
    {
        if (OnIntroExit != null)
        {
            OnIntroExit();
        }
    }

    public void FireOnNoiseIn()
    {
        if (OnNoiseIn != null)
        {
            OnNoiseIn();
        }
    }

    public void FireOnShowWishlist()
    {
        if (OnShowWishlist != null)
        {
            OnShowWishlist();
        }
    }

    void Awake()
    {
        gutsPlayerManager = FlowControl.instance.gutsPlayerManager;

        //Debug
        if (debug)
        {
            // In debug, the inspector's characters overwrite FlowControl's selection before
            // InitiateStoryMode reads selectedCharP1.
            FlowControl.instance.selectedCharP1 = p1char;
            FlowControl.instance.selectedCharP2 = p2char;
        }

        // Invoke takes the method name as a string, so renaming InitiateStoryMode, Intro,
        // GetCutsceneTimeInvoke, StartPreBattleNarration or StartGame stops the call without any
        // compile error.
        Invoke("InitiateStoryMode", .85f);
    }

    void Start()
    {
        Invoke("Intro", 2f);
    }

    void Intro()
    {
        FireOnIntroExit();
    }

    void InitiateStoryMode()
    {
        if (FlowControl.instance.storyModeSection == introSection)
        {
            cutsceneManager.StoryModeCutsceneStart(CutsceneType.Intro);

            FireOnShowCutscene(FlowControl.instance.selectedCharP1, CutsceneType.Intro);

            // The duration is read 2 s after the cutscene starts; until then the 5 s default is
            // counting down.
            Invoke("GetCutsceneTimeInvoke", 2f);
        }
        else if (FlowControl.instance.endingStoryMode)
        {
            if (FlowControl.instance.storyModeAltOutro)
            {
                cutsceneManager.StoryModeCutsceneStart(CutsceneType.Outro2);
                FireOnShowCutscene(FlowControl.instance.selectedCharP1, CutsceneType.Outro2);
                Invoke("GetCutsceneTimeInvoke", 2f);
            }
            else
            {
                cutsceneManager.StoryModeCutsceneStart(CutsceneType.Outro1);
                FireOnShowCutscene(FlowControl.instance.selectedCharP1, CutsceneType.Outro1);
                Invoke("GetCutsceneTimeInvoke", 2f);
            }
        }
        else
        {
            // With no cutscene, the 5 s default still counts down and reaches EndingCutscene.
            // There neither branch matches, so only the flags change and the Y-to-start prompt
            // becomes active.
            FireOnShowNextOponnent();
            FireOnNarrationStart();
        }
    }

    void EndingCutscene()
    {
        if (stopTimers)
        {
            return;
        }

        // Both flags are set first, so a second caller, whether the timer or the Y skip, returns
        // at the guard above.
        stopTimers = true;
        cutsceneOff = true;

        if (FlowControl.instance.storyModeSection == introSection)
        {
            cutsceneManager.StoryModeCutsceneFinish();

            FireOnEndingCutsceneIntro(FlowControl.instance.selectedCharP1);

            SubtitlesManager subtitlesManager = FindObjectOfType<SubtitlesManager>();
            subtitlesManager.CloseSubtitle();
            Invoke("StartPreBattleNarration", 1f);
        }
        else if (FlowControl.instance.storyModeSection >= outroSection && FlowControl.instance.endingStoryMode)
        {
            // The outro branch needs the section to have reached outroSection and the ending flag
            // to be set. The cutscene type it reports follows storyModeAltOutro, the same flag
            // InitiateStoryMode used.
            SubtitlesManager subtitlesManager = FindObjectOfType<SubtitlesManager>();
            subtitlesManager.CloseSubtitle();
            if (FlowControl.instance.storyModeAltOutro)
            {
                FireOnEndingCutsceneOutro(FlowControl.instance.selectedCharP1, CutsceneType.Outro2);
            }
            else
            {
                FireOnEndingCutsceneOutro(FlowControl.instance.selectedCharP1, CutsceneType.Outro1);
            }
            FlowControl.instance.GoToCredits();
        }
    }

    void StartPreBattleNarration()
    {
        FireOnNarrationStart();
    }

    void FixedUpdate()
    {
        // Wishlist navigation replaces all timer and skip handling. A opens the wishlist and then
        // leaves story mode; B only leaves.
        if (navigationWishlist)
        {
            if (gutsPlayerManager.players.Count > 0)
            {
                if (gutsPlayerManager.players[0].Actions.ActionA.WasPressed)
                {
                    FlowControl.instance.OpenSteamWishlist();
                    FlowControl.instance.GoToMainMenuEndStoryMode();
                }
                else if (gutsPlayerManager.players[0].Actions.ActionB.WasPressed)
                {
                    FlowControl.instance.GoToMainMenuEndStoryMode();
                }
            }
        }
        else
        {
            //Countdown time
            CountdownTime(ref cutsceneTime);

            //Count skip time
            if (skipReady)
            {
                CountDownSkipTime(ref skipCurrentTime);
            }

            CheckActions();
        }
    }

    void CountdownTime(ref float _time)
    {
        if (stopTimers)
        {
            return;
        }

        // Inside FixedUpdate, Time.deltaTime equals the fixed step. The timer ends on the first
        // step at or below zero; a value of exactly 0 matches neither branch and is left alone.
        if (_time > 0)
        {
            _time -= Time.deltaTime;
        }
        else if (_time != 0)
        {
            EndingCutscene();
            stopTimers = true;
            return;
        }
    }

    void CountDownSkipTime(ref float _time)
    {
        if (stopTimers)
        {
            return;
        }

        if (_time > 0)
        {
            _time -= Time.deltaTime;
        }
        else if (_time != 0)
        {
            // When the skip window lapses, skipReady clears so the next button press raises
            // OnEnableSkip again. The countdown is reloaded for that next window.
            skipReady = false;
            skipCurrentTime = skipFadeTime;
            return;
        }
    }

    void CheckActions()
    {
        if (cutsceneOff)
        {
            if (gutsPlayerManager.players.Count > 0)
            {
                // After the cutscene, Y starts the fight unless this is the ending.
                if (gutsPlayerManager.players[0].Actions.ActionY.WasPressed && !FlowControl.instance.endingStoryMode)
                {
                    StartGame();
                }
            }
        }
        else
        {
            if (gutsPlayerManager.players.Count > 0)
            {
                if (gutsPlayerManager.players[0].Actions.ActionA.WasPressed || gutsPlayerManager.players[0].Actions.ActionB.WasPressed ||
                gutsPlayerManager.players[0].Actions.ActionX.WasPressed || gutsPlayerManager.players[0].Actions.ActionY.WasPressed ||
                gutsPlayerManager.players[0].Actions.RightBumper.WasPressed || gutsPlayerManager.players[0].Actions.LeftBumper.WasPressed ||
                gutsPlayerManager.players[0].Actions.Start.WasPressed)
                {
                    // Skipping takes two presses. The first press of any listed button raises the
                    // skip prompt and arms skipReady. After that, only Y ends the cutscene, and
                    // only in the intro section. In the ending no prompt is raised.
                    if (!skipReady && !FlowControl.instance.endingStoryMode)
                    {
                        FireOnEnableSkip();
                        skipReady = true;
                    }
                    else if (gutsPlayerManager.players[0].Actions.ActionY.WasPressed && FlowControl.instance.storyModeSection == introSection)
                    {
                        EndingCutscene();
                    }
                }
            }
        }
    }

    void GetCutsceneTimeInvoke()
    {
        cutsceneTime = cutsceneManager.GetCutsceneDuration();
    }

    public void StartGameDelayed()
    {
        print("StartGameDelayed");
        // The fight starts 2.5 s after this call.
        Invoke("StartGame", 2.5f);
    }

    void StartGame()
    {
        FlowControl.instance.StartGame();
    }
}
