/*
 * Drives the audio of a fight scene. Awake loads the Wwise banks of the two selected fighters plus
 * an overall bank. Start subscribes to fight, pause, stage-intro and tutorial events, and each
 * handler turns its event into a switch or event post on the matching fighter's GameObject. An
 * adaptive music state machine runs alongside: intro, then part_01 one second later, later parts
 * as dismember counts rise, calm after calmTime of timer without hits, and end when a fighter
 * dies. playersObj is filled only when the stage intro or tutorial starts, and OnDestroy unloads
 * the banks and undoes every subscription.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Members used here but not declared here, such as the sb* bank names, PlayEvent, PlaySwitchEvent,
/// StopEvent, PauseEvent, ResumeEvent, SetState and the usable-object and host voice-over names,
/// are inherited from AudioGameplayController.
/// </summary>
public class AudioFightGameplay : AudioGameplayController
{
    /// <summary>
    /// Falls back to FindObjectOfType in Start when unset in the Inspector. Update and most
    /// handlers dereference it, so it must be present for the music loop and fighter lookups to
    /// work.
    /// </summary>
    public UFE ufe;
    /// <summary>
    /// Looked up in Start when unassigned; its OnShowStageIntro event is what calls Initialize and
    /// so starts the music.
    /// </summary>
    private StartGameManager startmanager;
    /// <summary>
    /// Looked up in Start when unassigned; its pause, resume and stop events map onto the current
    /// music event.
    /// </summary>
    private PauseManager pausemanager;
    /// <summary>
    /// Looked up in Start when unassigned; its tutorial start only fills playersObj and starts no
    /// music.
    /// </summary>
    private TutorialManager tutorialmanager;

    /// <summary>
    /// Listeners receive the music state at music sync points posted by MyCallbackFunction, and
    /// once more when EndingMusic runs.
    /// </summary>
    public delegate void StateHandler(MusicStates state);
    public event StateHandler OnStateChange;

    #region DEBUG
    [Header("DEBUG")]
    private bool debugMUTEAllSOUNDs = false;
    private bool debugMUTEMUSIC = false;
    private bool debugMUTECOMBATOVERALL = false;
    private bool debugMUTEHURT = false;
    private bool debugMUTEWEAPONS = false;
    #endregion

    /// <summary>
    /// When true, Initialize fills playersObj but skips SetMusicAndBGInfo, so no background loops
    /// or music are posted.
    /// </summary>
    public bool tutorial = false;
    /// <summary>
    /// Stays false until the first round begins. Until then the crouch, wall bounce, ground bounce,
    /// jump and fall handlers return silently; landing is not gated.
    /// </summary>
    bool initialize = false;

    /// <summary>
    /// One flag per character bank. LoadSBs sets a flag so each bank loads at most once even if
    /// both fighters share it. UnloadSoundbanks() reads the flags to decide what to release, and
    /// the per-character overload clears them.
    /// </summary>
    bool jackSB = false;
    bool marombaSB = false;
    bool svetSB = false;
    bool mirandaSB = false;
    bool judgeSB = false;
    bool risaSB = false;
    bool dongSB = false;
    bool samSB = false;
    bool anaSB = false;

    /// <summary>
    /// Written by Ufe_OnLaunchObject and read when the delayed Invoke fires. A second launch before
    /// the first delay ends overwrites it, so both pending calls play the later type.
    /// </summary>
    UsableObjectsType _activeLaunchObject;

    /// <summary>
    /// Used only when FlowControl has no music name, to fill the stage audio names with Dawn and
    /// Clear settings.
    /// </summary>
    public Stages stageDebug;

    #region DISMEMBER COUNT
    [Header("DISMEMBER COUNT")]
    public int dismembercountP1 = 0;
    public int dismembercountP2 = 0;
    public int dismembercountTotal = 0;
    /// <summary>
    /// Number appended to "part_0" to build the Wwise state name. It starts at 0, StartMusic makes
    /// it 1, and each ChangeStatePart adds one.
    /// </summary>
    public int statepart = 0;
    /// <summary>
    /// Value sent to the "member_count" RTPC. It is usually raised by one per dismember, but
    /// ChangeStatePart resets it and it is held back while partOne is set and the total is at most
    /// four.
    /// </summary>
    public int rtpcValue = 0;
    #endregion

    /// <summary>
    /// Index 0 holds player 1's GameObject and index 1 holds player 2's. Handlers pick entry i when
    /// ufe.GetPlayer(i + 1) matches the event's fighter, otherwise they fall back to this
    /// component's own GameObject.
    /// </summary>
    GameObject[] playersObj = new GameObject[2];

    /// <summary>
    /// The music state as this script sees it. MyCallbackFunction reads it at every sync point to
    /// choose what to fire, and Update reads it to decide when to go calm.
    /// </summary>
    MusicStates _actualMusicState;

    /// <summary>
    /// Read only by MyCallbackFunction to choose between firing transition02 and part_02 while in
    /// part_02.
    /// </summary>
    bool trasn02 = false;

    /// <summary>
    /// Toggled on calm sync callbacks: the first callback only sets it, the next fires calm and
    /// clears it, so calm is announced on every second sync point.
    /// </summary>
    bool calm = false;

    /// <summary>
    /// Latches so each part step happens once per instance. partOne is set at the first time either
    /// fighter reaches two dismembers; partTwo is set when a fighter reaches four or the total
    /// reaches seven.
    /// </summary>
    bool partOne = false;
    bool partTwo = false;

    /// <summary>
    /// Passed as the change duration to SetRTPCValue, which Wwise takes in milliseconds, so
    /// member_count glides over one second by default.
    /// </summary>
    public int uValueChangeDuration = 1000;

    /// <summary>
    /// True while the calm music state is active. Update then stops checking the timer, and hits,
    /// hazard hits and dismembers call ComebackCalm.
    /// </summary>
    bool isCalm = false;

    /// <summary>
    /// Value of ufe.GetTimer() at the last hit, hazard hit or dismember. Update goes calm once the
    /// timer exceeds this value by more than calmTime.
    /// </summary>
    float lastHitTime;
    float calmTime = 20;

    /// <summary>
    /// One pair of crouch flags serves both fighters. OnMove and OnCrouching set them, and OnIdle
    /// plays the crouch-up sound and clears them.
    /// </summary>
    bool _isCrouching = false, _posMovCrouching = false;
    bool _isIdle = false;

    /// <summary>
    /// Set once each in Dismember, by player number and by which stance group the fighter is in.
    /// </summary>
    bool loopPlayingPlayer1Weak, loopPlayingPlayer2Weak, loopPlayingPlayer1Heavy, loopPlayingPlayer2Heavy;

    /// <summary>
    /// Remembers that the full-gauge voice-over has already played, so UpdateGauge plays it once
    /// per time the gauge fills.
    /// </summary>
    bool _player1Active;
    bool _player2Active;

    public void FireStateChange(MusicStates _state)
    {
        // Null check skips the raise when nobody has subscribed to OnStateChange.
        if (OnStateChange != null) OnStateChange(_state);
    }

    void LoadSBs(Characters _characters)
    {
        // Each case sets its flag before loading, so a repeated call for the same character is a
        // no-op. A character with no case loads nothing.
        switch (_characters)
        {
            case Characters.Jack:
                if (!jackSB)
                {
                    jackSB = true;
                    AkBankManager.LoadBank(sbJack, false, false);
                }
                break;
            case Characters.Maromba:
                if (!marombaSB)
                {
                    marombaSB = true;
                    AkBankManager.LoadBank(sbMaromba, false, false);
                }
                break;
            case Characters.Svet:
                if (!svetSB)
                {
                    svetSB = true;
                    AkBankManager.LoadBank(sbSvet, false, false);
                }

                break;
            case Characters.Miranda:
                if (!mirandaSB)
                {
                    mirandaSB = true;
                    AkBankManager.LoadBank(sbMiranda, false, false);
                }
                break;
            case Characters.DBJudge:
                if (!judgeSB)
                {
                    judgeSB = true;
                    AkBankManager.LoadBank(sbDBjudge, false, false);
                }
                break;
            case Characters.Risa:
                if (!risaSB)
                {
                    risaSB = true;
                    AkBankManager.LoadBank(sbRisa, false, false);
                }
                break;
            case Characters.Samuel:
                if (!samSB)
                {
                    samSB = true;
                    AkBankManager.LoadBank(sbSam, false, false);
                }
                break;
            case Characters.Shao:
                if (!dongSB)
                {
                    dongSB = true;
                    AkBankManager.LoadBank(sbDong, false, false);
                }
                break;
            case Characters.Ana:
                if (!anaSB)
                {
                    anaSB = true;
                    AkBankManager.LoadBank(sbAna, false, false);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Releases every character bank whose flag is set, then the overall bank that Awake loaded.
    /// The flags are left as they are.
    /// </summary>
    void UnloadSoundbanks()
    {
        if (jackSB)
        {
            AkBankManager.UnloadBank(sbJack);
        }
        if (marombaSB)
        {
            AkBankManager.UnloadBank(sbMaromba);
        }
        if (svetSB)
        {
            AkBankManager.UnloadBank(sbSvet);
        }
        if (mirandaSB)
        {
            AkBankManager.UnloadBank(sbMiranda);
        }
        if (judgeSB)
        {
            AkBankManager.UnloadBank(sbDBjudge);
        }
        if (risaSB)
        {
            AkBankManager.UnloadBank(sbRisa);
        }
        if (samSB)
        {
            AkBankManager.UnloadBank(sbSam);
        }
        if (dongSB)
        {
            AkBankManager.UnloadBank(sbDong);
        }
        if (anaSB)
        {
            AkBankManager.UnloadBank(sbAna);
        }

        AkBankManager.UnloadBank(sbOverall);
    }

    /// <summary>
    /// Unloads the soundbanks by character
    /// </summary>
    void UnloadSoundbanks(Characters _chars)
    {
        // Unloads unconditionally, without checking the flag, and clears the flag so a later
        // LoadSBs for that character loads the bank again.
        switch (_chars)
        {
            case Characters.Jack:
                AkBankManager.UnloadBank(sbJack);
                jackSB = false;
                break;
            case Characters.Maromba:
                AkBankManager.UnloadBank(sbMaromba);
                marombaSB = false;
                break;
            case Characters.Svet:
                AkBankManager.UnloadBank(sbSvet);
                svetSB = false;
                break;
            case Characters.Miranda:
                AkBankManager.UnloadBank(sbMiranda);
                mirandaSB = false;
                break;
            case Characters.Risa:
                AkBankManager.UnloadBank(sbRisa);
                risaSB = false;
                break;
            case Characters.Samuel:
                AkBankManager.UnloadBank(sbSam);
                samSB = false;
                break;
            case Characters.Shao:
                AkBankManager.UnloadBank(sbDong);
                dongSB = false;
                break;
            case Characters.Ana:
                AkBankManager.UnloadBank(sbAna);
                anaSB = false;
                break;
            case Characters.DBJudge:
                AkBankManager.UnloadBank(sbDBjudge);
                judgeSB = false;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs before any Start, so both fighters' banks and the overall bank are requested before
    /// gameplay events arrive. If both players picked the same character, the second LoadSBs call
    /// does nothing.
    /// </summary>
    void Awake()
    {
        LoadSBs(Singleton<FlowControl>.instance.selectedCharP1);
        LoadSBs(Singleton<FlowControl>.instance.selectedCharP2);

        AkBankManager.LoadBank(sbOverall, false, false);
    }

    // Use this for initialization
    void Start()
    {
        // With the all-sounds debug flag set, nothing is subscribed and Initialize never runs, so
        // no music starts.
        if (debugMUTEAllSOUNDs)
        {
            return;
        }

        if (ufe == null)
        {
            ufe = FindObjectOfType<UFE>();
        }

        if (pausemanager == null)
        {
            pausemanager = FindObjectOfType<PauseManager>();
        }

        if (ufe != null)
        {
            ufe.OnHeal += Heal;
            // In practice mode, dismember and guts move events are not wired, so the music never
            // leaves its practice calm state through dismembers. OnDestroy repeats this same test
            // so that unsubscription matches subscription.
            if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_Pratice)
            {
                ufe.OnDismember += Dismember;
                ufe.OnGutsMove += GutsMove;
            }
            ufe.OnOpponentAdded += ufe_OnOpponentAdded;
            ufe.OnRoundBegins += Ufe_OnRoundBegins;
            ufe.OnAudioHit += OnHit;
            ufe.OnBlock += OnBlock;
            ufe.OnAudioMove += OnMove;
            ufe.OnCrouching += OnCrouching;
            ufe.OnStandUp += OnStandUp;
            ufe.OnWallBounce += OnWallBounce;
            ufe.OnGroundBounce += OnGroundBounce;
            ufe.OnJump += OnJump;
            ufe.OnFall += OnFall;
            ufe.OnIdle += OnIdle;
            ufe.OnLanding += OnLanding;
            ufe.OnHazardHit += OnHazardHit;
            ufe.OnSpecialCast += OnProjectileCast;
            ufe.OnGutsGaugeChange_parameters += UpdateGauge;
            ufe.OnFigherDie += Die;
            ufe.OnActivateIndicatorAnimator += ActivateIndicator;
            ufe.OnActivateSoundHazardLoop += ufe_OnActivateSoundHazardLoop;
            ufe.OnDeactivateSoundHazardLoop += ufe_OnDeactivateSoundHazardLoop;
            ufe.OnGrabObject += Ufe_OnGrabObject;
            ufe.OnLaunchObject += Ufe_OnLaunchObject;
        }

        if (startmanager == null)
        {
            startmanager = FindObjectOfType<StartGameManager>();
        }

        if (startmanager != null)
        {
            // The stage intro is what fills playersObj and starts music through Initialize.
            // Without a StartGameManager, neither happens.
            startmanager.OnShowStageIntro += Initialize;
        }

        if (pausemanager != null)
        {
            pausemanager.OnPauseAudio += OnPause;
            pausemanager.OnResumeAudio += OnResume;
            pausemanager.OnStopAudio += OnStop;
        }

        if(tutorialmanager == null)
        {
            tutorialmanager = FindObjectOfType<TutorialManager>();
        }

        if(tutorialmanager != null)
        {
            tutorialmanager.OnStartTutorial += Tutorialmanager_OnStartTutorial;
        }
    }

    /// <summary>
    /// Tutorials get the fighter objects for positional sounds but no music, because
    /// SetMusicAndBGInfo is not called here.
    /// </summary>
    void Tutorialmanager_OnStartTutorial()
    {   
       playersObj[0] = ufe.GetPlayer1ControlsScript().gameObject;
       playersObj[1] = ufe.GetPlayer2ControlsScript().gameObject;
    }

    /// <summary>
    /// Swaps banks between story-mode fights. It unloads the previous opponent's bank at index
    /// storyModeBattleWins - 1, unless that opponent is player 1's character, whose bank must stay
    /// loaded. It then loads the next opponent at index storyModeBattleWins. For example, with 2
    /// wins it unloads opponent[1] and loads opponent[2].
    /// </summary>
    void ufe_OnOpponentAdded(ControlsScript controlsScript)
    {
        print("FlowControl.instance.storyModeBattleWins " + Singleton<FlowControl>.instance.storyModeBattleWins);
        if (Singleton<FlowControl>.instance.storyModeOpponent[Singleton<FlowControl>.instance.storyModeBattleWins - 1] != Singleton<FlowControl>.instance.selectedCharP1)
        {
            UnloadSoundbanks(Singleton<FlowControl>.instance.storyModeOpponent[Singleton<FlowControl>.instance.storyModeBattleWins - 1]);
        }
        LoadSBs(Singleton<FlowControl>.instance.storyModeOpponent[Singleton<FlowControl>.instance.storyModeBattleWins]);
    }

    /// <summary>
    /// The round number is ignored; the flag only opens the movement sound handlers and stays true
    /// afterwards.
    /// </summary>
    void Ufe_OnRoundBegins(int newInt)
    {
        initialize = true;
    }

    /// <summary>
    /// Invoke runs DelayedLaunch by name after delay seconds of scaled time, so pausing with
    /// timeScale 0 holds the sound back.
    /// </summary>
    void Ufe_OnLaunchObject(UsableObjectsType type, float delay)
    {
        _activeLaunchObject = type;
        Invoke("DelayedLaunch", delay); 
    }

    /// <summary>
    /// Only the people type has a flying sound; mcFly and any other type post nothing.
    /// </summary>
    void DelayedLaunch()
    {
        switch (_activeLaunchObject)
        {
            case UsableObjectsType.people:
                PlaySwitchEvent(usableObjectsEvent, usableObjectsSwitchGroup, usableObjectsFlyingSwitchName);
                break;
            case UsableObjectsType.mcFly:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Plays the grab switch right away; the delay argument is not used.
    /// </summary>
    void Ufe_OnGrabObject(UsableObjectsType type, float delay)
    {
        switch (type)
        {
            case UsableObjectsType.people:
                PlaySwitchEvent(usableObjectsEvent, usableObjectsSwitchGroup, usableObjectsGrabSwitchName);
                break;
            case UsableObjectsType.mcFly:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hazards with an empty anticipation name play nothing.
    /// </summary>
    void ActivateIndicator(HazardScript _hazardScript)
    {
        if (!string.IsNullOrEmpty(_hazardScript.hazardInfo.hazardAntecipateAudio))
        {
            PlayEvent(_hazardScript.hazardInfo.hazardAntecipateAudio);
        }
    }

    /// <summary>
    /// Stops the loop after optionalTime seconds, using the same event name and hazard GameObject
    /// that the activation used, so it addresses that hazard's loop.
    /// </summary>
    void ufe_OnDeactivateSoundHazardLoop(HazardScript _hazardScript, float optionalTime)
    {
        if (!string.IsNullOrEmpty(_hazardScript.hazardInfo.hazardAudioLoop))
        {
            StartCoroutine(HazardDeActivateLoopDelayed(optionalTime, _hazardScript.hazardInfo.hazardAudioLoop, _hazardScript.gameObject));
        }
    }

    /// <summary>
    /// The wait uses scaled time, and the coroutine dies with this component, so a destroy during
    /// the wait skips the stop.
    /// </summary>
    IEnumerator HazardDeActivateLoopDelayed(float optionalTime, string _activateSound, GameObject _go)
    {
        yield return new WaitForSeconds(optionalTime);

        StopEvent(_activateSound, 0, _go);
    }

    /// <summary>
    /// Starts the hazard's loop on its own GameObject after optionalTime seconds; hazards with an
    /// empty loop name start nothing.
    /// </summary>
    void ufe_OnActivateSoundHazardLoop(HazardScript _hazardScript, float optionalTime)
    {
        print("ufe_OnActivateSoundHazardLoop " + _hazardScript.hazardInfo.hazardAudioLoop);
        if (!string.IsNullOrEmpty(_hazardScript.hazardInfo.hazardAudioLoop))
        {
            StartCoroutine(HazardActivateLoopDelayed(optionalTime, _hazardScript.hazardInfo.hazardAudioLoop, _hazardScript.gameObject));
        }
    }

    /// <summary>
    /// Mirrors HazardDeActivateLoopDelayed: it waits in scaled time, then posts the loop on the
    /// hazard object.
    /// </summary>
    IEnumerator HazardActivateLoopDelayed(float optionalTime, string _activateSound, GameObject _go)
    {
        yield return new WaitForSeconds(optionalTime);

        PlayEvent(_activateSound, _go);
    }

    /// <summary>
    /// A hazard hit counts as combat. It pulls the music out of calm and resets the calm timer
    /// before its sound plays.
    /// </summary>
    void OnHazardHit(HazardIDS hazardID, string hazardAudio)
    {
        if (isCalm)
        {
            ComebackCalm();
        }

        lastHitTime = ufe.GetTimer();

        if (!string.IsNullOrEmpty(hazardAudio))
        {
            PlayEvent(hazardAudio);
        }
    }

    /// <summary>
    /// Pause, resume and stop all address the current music event by the name held in FlowControl;
    /// background loops are not touched here.
    /// </summary>
    void OnPause()
    {
        PauseEvent(Singleton<FlowControl>.instance.musicName, 1);
    }

    void OnResume()
    {
        ResumeEvent(Singleton<FlowControl>.instance.musicName, 1);
    }

    void OnStop()
    {
        StopEvent(Singleton<FlowControl>.instance.musicName, 0);
    }

    /// <summary>
    /// Runs when the stage intro shows. It caches both fighters' GameObjects before any music, and
    /// fighter lookups in later handlers depend on this array.
    /// </summary>
    void Initialize()
    {
        playersObj[0] = ufe.GetPlayer1ControlsScript().gameObject;
        playersObj[1] = ufe.GetPlayer2ControlsScript().gameObject;

        if (!tutorial)
        {
            SetMusicAndBGInfo();
        }
    }

    /// <summary>
    /// Builds the match soundscape in order: it makes sure stage audio names exist, starts every
    /// background loop, posts the intro music, and one second later StartMusic moves into part_01,
    /// or calm in practice.
    /// </summary>
    void SetMusicAndBGInfo()
    {
        if (debugMUTEMUSIC)
        {

        }

        // An empty music name means no stage audio was set up by FlowControl, so the names are
        // derived from stageDebug before any of them is used.
        if (string.IsNullOrEmpty(Singleton<FlowControl>.instance.musicName))
        {
            Singleton<FlowControl>.instance.SetAudioStageNames(stageDebug, StageVisualTime.Dawn, StageVisualWeather.Clear);
        }

        // An empty bgm list posts no background loops.
        for(int i = 0; i < Singleton<FlowControl>.instance.bgmListName.Length; i++)
        {
            PlayEvent(Singleton<FlowControl>.instance.bgmListName[i]);
        }



        IntroMusic(Singleton<FlowControl>.instance.musicName);

        // StartMusic runs by name after one second of scaled time, so the intro state is held for
        // at least that long.
        Invoke("StartMusic", 1f);
    }

    void IntroMusic(string _music)
    {
        AkCallbackManager.AkMusicSyncCallbackInfoBase _info = new AkCallbackManager.AkMusicSyncCallbackInfoBase();
        // Sets the intro state before posting the event so the music starts on its intro segment.
        SetState("music_gameplay_system", "intro");

        // Requesting AK_MusicSyncEntry makes Wwise call MyCallbackFunction at each music sync
        // entry point; that callback is what turns internal state changes into OnStateChange
        // notifications.
        AkSoundEngine.PostEvent(_music, gameObject, (uint)AkCallbackType.AK_MusicSyncEntry, MyCallbackFunction, null);

        _actualMusicState = MusicStates.intro;

        FireStateChange(_actualMusicState);
    }

    /// <summary>
    /// Runs at each music sync entry and keeps OnStateChange in step with the music. Part states
    /// repeat their own value. A transition state is announced once and then advanced (transition01
    /// becomes part_02, transition02 becomes part_03), so listeners see the transition before the
    /// new part. Intro and ending match no branch and fire nothing from here.
    /// </summary>
    void MyCallbackFunction(System.Object in_cookie, AkCallbackType in_type, System.Object in_info)
    {
        if (_actualMusicState == MusicStates.part_01)
        {
            FireStateChange(MusicStates.part_01);

            return;
        }

        if (_actualMusicState == MusicStates.transition01)
        {
            FireStateChange(_actualMusicState);
            _actualMusicState = MusicStates.part_02;
            return;
        }

        if (_actualMusicState == MusicStates.part_02 && trasn02)
        {
            FireStateChange(MusicStates.transition02);
            trasn02 = true;
            return;
        }

        if (_actualMusicState == MusicStates.part_02 && !trasn02)
        {
            FireStateChange(MusicStates.part_02);
            return;
        }

        if (_actualMusicState == MusicStates.transition02)
        {
            FireStateChange(_actualMusicState);
            _actualMusicState = MusicStates.part_03;
            return;
        }

        if (_actualMusicState == MusicStates.part_03)
        {
            FireStateChange(MusicStates.part_03);
            return;
        }

        if (_actualMusicState == MusicStates.calm && !calm)
        {
            calm = true;
            return;
        }

        if (_actualMusicState == MusicStates.calm && calm)
        {
            FireStateChange(MusicStates.calm);
            calm = false;
            return;
        }
    }

    /// <summary>
    /// Practice mode goes straight to calm and leaves statepart at 0. Otherwise statepart goes from
    /// 0 to 1, giving "part_01". Enum.Parse needs a MusicStates member with exactly that name or it
    /// throws ArgumentException.
    /// </summary>
    void StartMusic()
    {
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Pratice)
        {
            StartCalm();
            return;
        }

        statepart++;
        string _state = "part_0" + statepart;
        SetState("music_gameplay_system", _state);

        _actualMusicState = (MusicStates)System.Enum.Parse(typeof(MusicStates), _state);
    }

    /// <summary>
    /// Updates the counters and the member_count RTPC, then checks the part thresholds. Example:
    /// player 1 loses a second limb with player 2 at 0. rtpcValue goes to 2, the total is 2 and the
    /// max is 2, so no decrement occurs, 2 is sent, and then ChangeStatePart(false) runs. A
    /// following player 2 dismember raises rtpcValue to 1 and lowers it back to 0, since partOne is
    /// set and the total (3) is at most 4.
    /// </summary>
    void Dismember(bool _isP1)
    {
        rtpcValue++;

        if (_isP1)
        {
            dismembercountP1++;
        }
        else
        {
            dismembercountP2++;
        }

        // The total is recomputed from both counts, so a Heal decrement shows up here at the next
        // dismember.
        dismembercountTotal = dismembercountP1 + dismembercountP2;

        int max;
        if (dismembercountP1 > dismembercountP2)
        {
            max = dismembercountP1;

        }
        else
        {
            max = dismembercountP2;
        }

        // Once part one is reached, the increment above is undone while the total is four or less,
        // holding the RTPC steady until more limbs are lost.
        if (dismembercountTotal <= 4 && partOne)
        {
            rtpcValue--;
        }

        AkSoundEngine.SetRTPCValue("member_count", rtpcValue, gameObject, uValueChangeDuration);

        // Tests for equality, not at-least. Once partOne is set, this branch is skipped and the
        // else-if is tested on every later call.
        if (max == 2 && !partOne)
        {
            partOne = true;
            ChangeStatePart(false);
        }


        else if (max == 4 || dismembercountTotal >= 7)
        {
            if (!partTwo)
            {
                partTwo = true;
                ChangeStatePart(true);
            }
        }
    }


    /// <summary>
    /// Resets the RTPC for the new part, then advances the Wwise state. For the last part,
    /// rtpcValue becomes the smaller count, with ties taking player 1's. Example: counts 4 and 1
    /// give 1, statepart goes from 2 to 3, the state becomes "part_03", and part_02 becomes
    /// transition02 for the sync callback to finish.
    /// </summary>
    void ChangeStatePart(bool _lastPart)
    {
        if (_lastPart)
        {
            if (dismembercountP1 > dismembercountP2)
            {
                rtpcValue = dismembercountP2;
            }
            else
            {
                rtpcValue = dismembercountP1;
            }
        }
        else
        {
            rtpcValue = 0;
        }
        AkSoundEngine.SetRTPCValue("member_count", rtpcValue, gameObject, uValueChangeDuration);



        // statepart advances even when the current state matches neither branch below, such as
        // calm. The Wwise state then moves ahead while _actualMusicState stays put until
        // ComebackCalm parses the new name.
        statepart++;
        string _state = "part_0" + statepart;
        SetState("music_gameplay_system", _state);

        // The transition value is only internal; MyCallbackFunction announces it at the next sync
        // point and then switches to the next part.
        if (_actualMusicState == MusicStates.part_01)
        {
            _actualMusicState = MusicStates.transition01;
            return;
        }
        if (_actualMusicState == MusicStates.part_02)
        {
            _actualMusicState = MusicStates.transition02;
            return;
        }
    }

    /// <summary>
    /// Sets the calm flag, the Wwise state and the internal state together. From here Update stops
    /// checking the timer until ComebackCalm runs.
    /// </summary>
    void StartCalm()
    {
        isCalm = true;
        SetState("music_gameplay_system", "calm");
        _actualMusicState = MusicStates.calm;
    }

    /// <summary>
    /// Outside practice, it returns to the part given by statepart, which is at least 1 because
    /// calm is only entered from a part state there. In practice mode it does nothing, so calm is
    /// kept.
    /// </summary>
    void ComebackCalm()
    {
        if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_Pratice)
        {
            isCalm = false;
            string _state = "part_0" + statepart;
            SetState("music_gameplay_system", _state);
            _actualMusicState = (MusicStates)System.Enum.Parse(typeof(MusicStates), _state);
        }
    }

    /// <summary>
    /// Goes calm once the fight timer passes lastHitTime + calmTime while in a part state. Example:
    /// last hit at 40 with calmTime 20 triggers StartCalm once GetTimer() exceeds 60. Intro,
    /// transition and ending states are never switched to calm here.
    /// </summary>
    void Update()
    {
        if (isCalm)
        {
            return;
        }

        if (_actualMusicState == MusicStates.part_01 || _actualMusicState == MusicStates.part_02 || _actualMusicState == MusicStates.part_03)
        {
            if (ufe.GetTimer() > lastHitTime + calmTime)
            {
                StartCalm();
            }
        }
    }

    void EndingMusic()
    {
        // Sets the end state and announces it directly, because no sync callback branch handles
        // ending.
        SetState("music_gameplay_system", "end");

        _actualMusicState = MusicStates.ending;

        FireStateChange(_actualMusicState);

        // Stops each background loop that SetMusicAndBGInfo started, by the same names.
        if (Singleton<FlowControl>.instance.bgmListName.Length > 0)
        {
            for (int i = 0; i < Singleton<FlowControl>.instance.bgmListName.Length; i++)
            {
                StopEvent(Singleton<FlowControl>.instance.bgmListName[i], 0);
            }
        }
    }

    /// <summary>
    /// Any fighter death ends the music; winner and loser are not used.
    /// </summary>
    void Die(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        EndingMusic();
    }

    /// <summary>
    /// Plays contact sounds for a landed hit. It first pulls the music out of calm and resets the
    /// calm timer. Special, projectile-hit and combat switches come from enemy's audio info and
    /// play on enemy's object; the weapon switch uses the default object; the hurt voice goes to
    /// player through Hurt.
    /// </summary>
    void OnHit(Hit hit, MoveInfo move, GutsCharacterInfo player, GutsCharacterInfo enemy)
    {
        if (isCalm)
        {
            ComebackCalm();
        }
        lastHitTime = ufe.GetTimer();
        

        string cotocoLabel = string.Empty;
        string missLabel = string.Empty;
        bool isProjectile = false;

        GameObject _go = gameObject;

        // Matches by characterID with no break. If both fighters share a character, index 1 wins,
        // and with no match the sound stays on this component.
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i+1).characterID == enemy.characterID)
            {
                _go = playersObj[i];
            }
        }

        // Projectile moves post the "03" variant of the move's special sound, the impact part, to
        // go with the "01" and "02" variants posted at move start by SpecialSounds.
        if (hit.thisMove != null && hit.thisMove.projectiles.Length > 0)
        {
            switch (hit.thisMove.hitSoundType)
            {
                case HitSoundType.SpecialID01:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID01 + "03", _go);
                    break;
                case HitSoundType.SpecialID02:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID02 + "03", _go);
                    break;
                case HitSoundType.SpecialID03:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID03 + "03", _go);
                    break;
                case HitSoundType.SpecialID04:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID04 + "03", _go);
                    break;
                case HitSoundType.SpecialID05:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID05 + "03", _go);
                    break;
                case HitSoundType.SpecialID06:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID06 + "03", _go);
                    break;
                case HitSoundType.SpecialID07:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID07 + "03", _go);
                    break;
                case HitSoundType.SpecialID08:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID08 + "03", _go);
                    break;
                case HitSoundType.SpecialID09:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID09 + "03", _go);
                    break;
                case HitSoundType.SpecialID10:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID10 + "03", _go);
                    break;
                case HitSoundType.SpecialID11:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID11 + "03", _go);
                    break;
                case HitSoundType.SpecialID12:
                    PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID12 + "03", _go);
                    break;
                default:
                    break;
            }
        }
        // Picks the combat label (cotocoLabel) and weapon label (missLabel) by limb and strength.
        // Legs and Left_Leg give the same labels. Projectile only sets a flag, special types post
        // their "03" variant, and OVERALL sets nothing.
        switch (hit.hitSoundType)
        {
            case HitSoundType.Other:
                missLabel = enemy.audioAssetInfo.weaponCustom;

                switch (hit.hitStrength)
                {
                    case HitStrengh.Weak:
                        cotocoLabel = enemy.audioAssetInfo.cotocoWeak;
                        break;
                    case HitStrengh.Medium:
                        cotocoLabel = enemy.audioAssetInfo.cotocoMedium;
                        break;
                    case HitStrengh.Heavy:
                        cotocoLabel = enemy.audioAssetInfo.cotocoHeavy;
                        break;
                    default:
                        cotocoLabel = enemy.audioAssetInfo.cotocoWeak;
                        break;
                }
                break;

            case HitSoundType.Left_Arm:
                switch (hit.hitStrength)
                {
                    case HitStrengh.Weak:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchWeak;
                        missLabel = enemy.audioAssetInfo.weaponArmLeftWeak;
                        break;
                    case HitStrengh.Medium:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchMedium;
                        missLabel = enemy.audioAssetInfo.weaponArmLeftMedium;
                        break;
                    case HitStrengh.Heavy:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchHeavy;
                        missLabel = enemy.audioAssetInfo.weaponArmLeftHeavy;
                        break;
                    default:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchMedium;
                        missLabel = enemy.audioAssetInfo.weaponArmLeftMedium;
                        break;
                }
                break;
            case HitSoundType.Right_Arm:
                switch (hit.hitStrength)
                {
                    case HitStrengh.Weak:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchWeak;
                        missLabel = enemy.audioAssetInfo.weaponArmRightWeak;
                        break;
                    case HitStrengh.Medium:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchMedium;
                        missLabel = enemy.audioAssetInfo.weaponArmRightMedium;
                        break;
                    case HitStrengh.Heavy:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchHeavy;
                        missLabel = enemy.audioAssetInfo.weaponArmRightHeavy;
                        break;
                    default:
                        cotocoLabel = enemy.audioAssetInfo.combatPunchMedium;
                        missLabel = enemy.audioAssetInfo.weaponArmRightMedium;
                        break;
                }
                break;
            case HitSoundType.Legs:
                switch (hit.hitStrength)
                {
                    case HitStrengh.Weak:
                        cotocoLabel = enemy.audioAssetInfo.combatKickWeak;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftWeak;
                        break;
                    case HitStrengh.Medium:
                        cotocoLabel = enemy.audioAssetInfo.combatKickMedium;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftMedium;
                        break;
                    case HitStrengh.Heavy:
                        cotocoLabel = enemy.audioAssetInfo.combatKickHeavy;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftHeavy;
                        break;
                    default:
                        cotocoLabel = enemy.audioAssetInfo.combatKickMedium;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftMedium;
                        break;
                }
                break;
            case HitSoundType.Left_Leg:
                switch (hit.hitStrength)
                {
                    case HitStrengh.Weak:
                        cotocoLabel = enemy.audioAssetInfo.combatKickWeak;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftWeak;
                        break;
                    case HitStrengh.Medium:
                        cotocoLabel = enemy.audioAssetInfo.combatKickMedium;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftMedium;
                        break;
                    case HitStrengh.Heavy:
                        cotocoLabel = enemy.audioAssetInfo.combatKickHeavy;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftHeavy;
                        break;
                    default:
                        cotocoLabel = enemy.audioAssetInfo.combatKickMedium;
                        missLabel = enemy.audioAssetInfo.weaponLegLeftMedium;
                        break;
                }
                break;
            case HitSoundType.Right_Leg:
                switch (hit.hitStrength)
                {
                    case HitStrengh.Weak:
                        cotocoLabel = enemy.audioAssetInfo.combatKickWeak;
                        missLabel = enemy.audioAssetInfo.weaponLegRightWeak;
                        break;
                    case HitStrengh.Medium:
                        cotocoLabel = enemy.audioAssetInfo.combatKickMedium;
                        missLabel = enemy.audioAssetInfo.weaponLegRightMedium;
                        break;
                    case HitStrengh.Heavy:
                        cotocoLabel = enemy.audioAssetInfo.combatKickHeavy;
                        missLabel = enemy.audioAssetInfo.weaponLegRightHeavy;
                        break;
                    default:
                        cotocoLabel = enemy.audioAssetInfo.combatKickMedium;
                        missLabel = enemy.audioAssetInfo.weaponLegRightMedium;
                        break;
                }
                break;
            case HitSoundType.Projectile:
                isProjectile = true;
                break;
            case HitSoundType.SpecialID01:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID01 + "03", _go);
                break;
            case HitSoundType.SpecialID02:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID02 + "03", _go);
                break;
            case HitSoundType.SpecialID03:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID03 + "03", _go);
                break;
            case HitSoundType.SpecialID04:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID04 + "03", _go);
                break;
            case HitSoundType.SpecialID05:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID05 + "03", _go);
                break;
            case HitSoundType.SpecialID06:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID06 + "03", _go);
                break;
            case HitSoundType.SpecialID07:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID07 + "03", _go);
                break;
            case HitSoundType.SpecialID08:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID08 + "03", _go);
                break;
            case HitSoundType.SpecialID09:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID09 + "03", _go);
                break;
            case HitSoundType.SpecialID10:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID10 + "03", _go);
                break;
            case HitSoundType.SpecialID11:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID11 + "03", _go);
                break;
            case HitSoundType.SpecialID12:
                PlaySwitchEvent(enemy.audioAssetInfo.specialMoveEventName, enemy.audioAssetInfo.specialMoveGroupName, enemy.audioAssetInfo.specialMoveID12 + "03", _go);
                break;
            case HitSoundType.OVERALL:
                break;
            default:
                cotocoLabel = enemy.audioAssetInfo.combatPunchMedium;
                missLabel = enemy.audioAssetInfo.weaponCustom;
                break;
        }

        // A projectile hit plays its projectile sound in place of the weapon sound. Otherwise the
        // weapon switch plays only when a weapon label was chosen.
        if (isProjectile)
        {
            PlaySwitchEvent(enemy.audioAssetInfo.projectileEventName, enemy.audioAssetInfo.projectileGroupName, enemy.audioAssetInfo.projectileHit, _go);
        }
        else if (!string.IsNullOrEmpty(missLabel))
        {
            PlaySwitchEvent(enemy.audioAssetInfo.weaponEventName, enemy.audioAssetInfo.weaponGroupName, missLabel);
        }

        // Posted on every hit. For projectile, special and OVERALL hit types, cotocoLabel is still
        // the empty string set above.
        PlaySwitchEvent(enemy.audioAssetInfo.combatSwitchEventName, enemy.audioAssetInfo.combatSwitchGroupName, cotocoLabel);

        Hurt(player);
    }

    /// <summary>
    /// Plays the cast sound of the fighter firing the projectile, on that fighter's object, found
    /// by playerNum.
    /// </summary>
    void OnProjectileCast(GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.projectileEventName, player.audioAssetInfo.projectileGroupName, player.audioAssetInfo.projectileCast, _go);
    }

    /// <summary>
    /// Unlike most handlers here, matches by characterID, so with a mirror match the hurt voice
    /// lands on player 2's object.
    /// </summary>
    void Hurt(GutsCharacterInfo enemy)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).characterID == enemy.characterID)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(enemy.audioAssetInfo.voiceSFXEventName, enemy.audioAssetInfo.voiceSFXGroupName, enemy.audioAssetInfo.voiceSFXHurt, _go);
    }

    /// <summary>
    /// Plays the defense movement sound of the blocking fighter on that fighter's object.
    /// </summary>
    void OnBlock(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movDefense, _go);
    }

    /// <summary>
    /// Posted when a move starts. Guts moves skip SpecialSounds here because GutsMove posts them
    /// itself; every move gets Miss, so whiff and effort sounds play at the start whether or not
    /// the move later connects.
    /// </summary>
    void OnMove(MoveInfo move, GutsCharacterInfo player)
    {
        if (!move.gutsMove)
        {
            SpecialSounds(move.hitSoundType, move.hitSoundVoiceOver, move.useVoiceOverSound, player);
        }

        Miss(move, player);

        // A move that may be done crouching marks _posMovCrouching, so the next OnIdle plays
        // crouch-up even though OnCrouching never fired.
        for(int i = 0; i < move.possibleMoveStates.Length; i++)
        {
            if(move.possibleMoveStates[i].possibleState == PossibleStates.Crouch)
            {
                _isCrouching = false;
                _posMovCrouching = true;
                break;
            }
        }

        // Clearing idle stops OnCrouching from playing its crouch-down sound until OnIdle fires
        // again.
        _isIdle = false;
    }

    /// <summary>
    /// Posts a special move's start sounds for the fighter in player. When _useVoice is set, the
    /// voice-over for IDs 01 to 26 is posted first. For move IDs 01 to 12, the "01" and "02"
    /// variants are posted together; OnHit posts the "03" impact variant. Example: if
    /// specialMoveID03 is "fire_", the move posts "fire_01" and "fire_02".
    /// </summary>
    void SpecialSounds(HitSoundType _type, HitSoundVoiceOver _voice, bool _useVoice, GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            // This lookup alone checks GetPlayer for null, because it can be reached through
            // GutsMove as well as OnMove.
            if (ufe.GetPlayer(i + 1) != null && ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }

        if (_useVoice)
        {
            switch (_voice)
            {
                case HitSoundVoiceOver.SpecialID01:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID01, _go);
                    break;
                case HitSoundVoiceOver.SpecialID02:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID02, _go);
                    break;
                case HitSoundVoiceOver.SpecialID03:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID03, _go);
                    break;
                case HitSoundVoiceOver.SpecialID04:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID04, _go);
                    break;
                case HitSoundVoiceOver.SpecialID05:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID05, _go);
                    break;
                case HitSoundVoiceOver.SpecialID06:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID06, _go);
                    break;
                case HitSoundVoiceOver.SpecialID07:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID07, _go);
                    break;
                case HitSoundVoiceOver.SpecialID08:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID08, _go);
                    break;
                case HitSoundVoiceOver.SpecialID09:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID09, _go);
                    break;
                case HitSoundVoiceOver.SpecialID10:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID10, _go);
                    break;
                case HitSoundVoiceOver.SpecialID11:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID11, _go);
                    break;
                case HitSoundVoiceOver.SpecialID12:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID12, _go);
                    break;
                case HitSoundVoiceOver.SpecialID13:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID13, _go);
                    break;
                case HitSoundVoiceOver.SpecialID14:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID14, _go);
                    break;
                case HitSoundVoiceOver.SpecialID15:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID15, _go);
                    break;
                case HitSoundVoiceOver.SpecialID16:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID16, _go);
                    break;
                case HitSoundVoiceOver.SpecialID17:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID17, _go);
                    break;
                case HitSoundVoiceOver.SpecialID18:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID18, _go);
                    break;
                case HitSoundVoiceOver.SpecialID19:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID19, _go);
                    break;
                case HitSoundVoiceOver.SpecialID20:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID20, _go);
                    break;
                case HitSoundVoiceOver.SpecialID21:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID21, _go);
                    break;
                case HitSoundVoiceOver.SpecialID22:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID22, _go);
                    break;
                case HitSoundVoiceOver.SpecialID23:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID23, _go);
                    break;
                case HitSoundVoiceOver.SpecialID24:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID24, _go);
                    break;
                case HitSoundVoiceOver.SpecialID25:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID25, _go);
                    break;
                case HitSoundVoiceOver.SpecialID26:
                    PlaySwitchEvent(player.audioAssetInfo.voiceOverSpecialEventName, player.audioAssetInfo.voiceOverSpecialGroupName, player.audioAssetInfo.voiceOverSpecialMoveID26, _go);
                    break;
                case HitSoundVoiceOver.OVERALL:
                    break;
                default:
                    break;
            }
        }
        switch (_type)
        {
            case HitSoundType.SpecialID01:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID01 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID01 + "02", _go);
                break;
            case HitSoundType.SpecialID02:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID02 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID02 + "02", _go);
                break;
            case HitSoundType.SpecialID03:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID03 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID03 + "02", _go);
                break;
            case HitSoundType.SpecialID04:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID04 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID04 + "02", _go);
                break;
            case HitSoundType.SpecialID05:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID05 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID05 + "02", _go);
                break;
            case HitSoundType.SpecialID06:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID06 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID06 + "02", _go);
                break;
            case HitSoundType.SpecialID07:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID07 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID07 + "02", _go);
                break;
            case HitSoundType.SpecialID08:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID08 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID08 + "02", _go);
                break;
            case HitSoundType.SpecialID09:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID09 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID09 + "02", _go);
                break;
            case HitSoundType.SpecialID10:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID10 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID10 + "02", _go);
                break;
            case HitSoundType.SpecialID11:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID11 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID11 + "02", _go);
                break;
            case HitSoundType.SpecialID12:
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID12 + "01", _go);
                PlaySwitchEvent(player.audioAssetInfo.specialMoveEventName, player.audioAssetInfo.specialMoveGroupName, player.audioAssetInfo.specialMoveID12 + "02", _go);
                break;
            case HitSoundType.OVERALL:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Moves with no hits return before any sound. Only hits[0] chooses the labels, so multi-hit
    /// moves whoosh once using their first hit's limb and strength.
    /// </summary>
    void Miss(MoveInfo move, GutsCharacterInfo player)
    {
        if (move.hits.Length <= 0)
        {
            return;
        }

        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }

        string _label = "";
        switch (move.hits[0].hitSoundType)
        {
            // Other and the default case both use the right arm medium miss and the arm effort
            // voice.
            case HitSoundType.Other:
                _label = player.audioAssetInfo.missArmRightMedium;
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitArm, _go);
                break;
            case HitSoundType.Left_Arm:
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitArm, _go);
                switch (move.hits[0].hitStrength)
                {
                    case HitStrengh.Weak:
                        _label = player.audioAssetInfo.missArmLeftWeak;
                        break;
                    case HitStrengh.Medium:
                        _label = player.audioAssetInfo.missArmLeftMedium;
                        break;
                    case HitStrengh.Heavy:
                        _label = player.audioAssetInfo.missArmLeftHeavy;
                        break;
                    default:
                        _label = player.audioAssetInfo.missArmLeftMedium;
                        break;
                }
                break;
            case HitSoundType.Right_Arm:
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitArm, _go);
                switch (move.hits[0].hitStrength)
                {
                    case HitStrengh.Weak:
                        _label = player.audioAssetInfo.missArmRightWeak;
                        break;
                    case HitStrengh.Medium:
                        _label = player.audioAssetInfo.missArmRightMedium;
                        break;
                    case HitStrengh.Heavy:
                        _label = player.audioAssetInfo.missArmRightHeavy;
                        break;
                    default:
                        _label = player.audioAssetInfo.missArmRightMedium;
                        break;
                }
                break;
            // Legs shares the left leg labels with Left_Leg but keeps its own case.
            case HitSoundType.Legs:
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitLeg, _go);
                switch (move.hits[0].hitStrength)
                {
                    case HitStrengh.Weak:
                        _label = player.audioAssetInfo.missLegLeftWeak;
                        break;
                    case HitStrengh.Medium:
                        _label = player.audioAssetInfo.missLegLeftMedium;
                        break;
                    case HitStrengh.Heavy:
                        _label = player.audioAssetInfo.missLegLeftHeavy;
                        break;
                    default:
                        _label = player.audioAssetInfo.missLegLeftMedium;
                        break;
                }
                break;
            case HitSoundType.Left_Leg:
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitLeg, _go);
                switch (move.hits[0].hitStrength)
                {
                    case HitStrengh.Weak:
                        _label = player.audioAssetInfo.missLegLeftWeak;
                        break;
                    case HitStrengh.Medium:
                        _label = player.audioAssetInfo.missLegLeftMedium;
                        break;
                    case HitStrengh.Heavy:
                        _label = player.audioAssetInfo.missLegLeftHeavy;
                        break;
                    default:
                        _label = player.audioAssetInfo.missLegLeftMedium;
                        break;
                }
                break;
            case HitSoundType.Right_Leg:
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitLeg, _go);
                switch (move.hits[0].hitStrength)
                {
                    case HitStrengh.Weak:
                        _label = player.audioAssetInfo.missLegRightWeak;
                        break;
                    case HitStrengh.Medium:
                        _label = player.audioAssetInfo.missLegRightMedium;
                        break;
                    case HitStrengh.Heavy:
                        _label = player.audioAssetInfo.missLegRightHeavy;
                        break;
                    default:
                        _label = player.audioAssetInfo.missLegRightMedium;
                        break;
                }
                break;
            default:
                _label = player.audioAssetInfo.missArmRightMedium;
                PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXHitArm, _go);
                break;
        }
        // Every path through the switch assigns _label, so the miss switch is always posted on the
        // fighter's object.
        PlaySwitchEvent(player.audioAssetInfo.missEventName, player.audioAssetInfo.missGroupName, _label, _go);
    }

    /// <summary>
    /// Plays crouch-down only when an idle event came after the last move, and marks crouching so
    /// the next OnIdle plays crouch-up. The idle and crouch flags are shared by both fighters.
    /// </summary>
    void OnCrouching(GutsCharacterInfo player)
    {
        if (!initialize)
        {
            return;
        }

        GameObject _go = gameObject;
        // This lookup breaks on the first match, unlike the others, so a shared playerNum resolves
        // to player 1.
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
                break;
            }
        }

        if(_isIdle)
        {
            _isCrouching = true;
            _posMovCrouching = false;
            PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXCrouch, _go);
            PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movCrouchDown, _go);
        }
    }

    void OnStandUp(GutsCharacterInfo player)
    {
    }

    /// <summary>
    /// Plays the wall bounce movement sound on the bouncing fighter once the round has begun.
    /// </summary>
    void OnWallBounce(GutsCharacterInfo player)
    {
        if (!initialize)
        {
            return;
        }

        print("OnWallBounce");
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movWallBounce, _go);
    }

    /// <summary>
    /// Plays the ground bounce movement sound on the bouncing fighter once the round has begun.
    /// </summary>
    void OnGroundBounce(GutsCharacterInfo player)
    {
        if (!initialize)
        {
            return;
        }

        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movHitBounce, _go);
    }

    /// <summary>
    /// Posts the jump effort voice, then the jump start movement, both on the jumping fighter and
    /// only after the round begins.
    /// </summary>
    void OnJump(GutsCharacterInfo player)
    {
        if (!initialize)
        {
            return;
        }

        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXJump, _go);
        PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movJumpStart, _go);
    }

    /// <summary>
    /// Plays the fall movement sound once the round has begun.
    /// </summary>
    void OnFall(GutsCharacterInfo player)
    {
        if (!initialize)
        {
            return;
        }

        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movJumpFall, _go);
    }

    /// <summary>
    /// Not gated by initialize, so a landing before the first round begins still plays.
    /// </summary>
    void OnLanding(GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movLanding, _go);
    }

    /// <summary>
    /// Uses fixed event, group and switch names rather than the fighter's audio info, and clears
    /// the shared crouch flag.
    /// </summary>
    void OnWalk(GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent("Play_char_mov_walk", "mov_walk", "mov_walk_concrete", _go);
        _isCrouching = false;
    }

    /// <summary>
    /// Marks idle, which allows OnCrouching's sound. If a crouch or crouch-capable move came
    /// before, it plays crouch-up once and clears both flags.
    /// </summary>
    void OnIdle(GutsCharacterInfo player)
    {
        _isIdle = true;

        if(_isCrouching || _posMovCrouching)
        {
            GameObject _go = gameObject;
            for (int i = 0; i < 2; i++)
            {
                if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
                {
                    _go = playersObj[i];
                }
            }
            _isCrouching = false;
            _posMovCrouching = false;
            PlaySwitchEvent(player.audioAssetInfo.movSwitchEventName, player.audioAssetInfo.movSwitchGroupName, player.audioAssetInfo.movCrouchUp, _go);
        }
    }

    /// <summary>
    /// Only the per-player count drops; playerNum 1 is player 1 and any other value is player 2.
    /// dismembercountTotal and the RTPC pick up the change at the next dismember, and the part
    /// latches are not reverted.
    /// </summary>
    void Heal(GutsCharacterInfo player, Members member, bool debug)
    {
        if(player.playerNum == 1)
        {
            dismembercountP1--;
        }
        else
        {
            dismembercountP2--;
        }
    }

    /// <summary>
    /// Handles a limb loss. It updates the music counters, pulls the music out of calm, resets the
    /// calm timer, screams on the fighter's object, queues a pissed-off voice-over two seconds
    /// later, and sets the loop flags.
    /// </summary>
    void Dismember(GutsCharacterInfo player, Members member, bool debug)
    {
        // Stance16 returns before any counting or sound, so dismembers in that stance leave the
        // music untouched.
        if (player.currentCombatStance == CombatStances.Stance16)
        {
            return;
        }

        // Counting runs before ComebackCalm. If a part step happens while calm, ChangeStatePart
        // advances statepart without a transition, and ComebackCalm then jumps straight to the new
        // part state.
        if (player.playerNum == 1)
        {
            Dismember(true);
        }
        else
        {
            Dismember(false);
        }

        if (isCalm)
        {
            ComebackCalm();
        }

        lastHitTime = ufe.GetTimer();

        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }
        PlaySwitchEvent(player.audioAssetInfo.voiceSFXEventName, player.audioAssetInfo.voiceSFXGroupName, player.audioAssetInfo.voiceSFXScream, _go);

        StartCoroutine(TestDisme(player));

        // The first group is tested first, so a stance listed in both groups sets only the first
        // group's flag. Player numbers other than 1 and 2 set nothing.
        if (player.currentCombatStance == CombatStances.Stance4 || player.currentCombatStance == CombatStances.Stance6 ||
        player.currentCombatStance == CombatStances.Stance7 || player.currentCombatStance == CombatStances.Stance8 ||
        player.currentCombatStance == CombatStances.Stance10 || player.currentCombatStance == CombatStances.Stance11 ||
        player.currentCombatStance == CombatStances.Stance12 || player.currentCombatStance == CombatStances.Stance13 ||
        player.currentCombatStance == CombatStances.Stance14 || player.currentCombatStance == CombatStances.Stance15 ||
        player.currentCombatStance == CombatStances.Stance16)
        {
            if (player.playerNum == 1 && !loopPlayingPlayer1Heavy)
            {
                loopPlayingPlayer1Heavy = true;
            }
            else if (player.playerNum == 2 && !loopPlayingPlayer2Heavy)
            {
                loopPlayingPlayer2Heavy = true;
            }
        }
        else if (player.currentCombatStance == CombatStances.Stance0 || player.currentCombatStance == CombatStances.Stance2 ||
            player.currentCombatStance == CombatStances.Stance3 || player.currentCombatStance == CombatStances.Stance5 ||
            player.currentCombatStance == CombatStances.Stance6 || player.currentCombatStance == CombatStances.Stance9)
        {
            if (player.playerNum == 1 && !loopPlayingPlayer1Weak)
            {
                loopPlayingPlayer1Weak = true;
            }
            else if (player.playerNum == 2 && !loopPlayingPlayer2Weak)
            {
                loopPlayingPlayer2Weak = true;
            }
        }

      


    }

    /// <summary>
    /// Guts moves reach here only outside practice. The host voice-over is posted with the value
    /// from EndGutsMove, which is null, and the fighter's special sounds follow through
    /// SpecialSounds.
    /// </summary>
    void GutsMove(MoveInfo move, GutsCharacterInfo player)
    {
        
        PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverGustMoveSwitchName, EndGutsMove(player));
        SpecialSounds(move.hitSoundType, move.hitSoundVoiceOver, move.useVoiceOverSound, player);

    }

    /// <summary>
    /// Plays a fighter's guts voice-over once each time its gauge becomes full. Example for one
    /// fighter: full then full then not full then full plays twice, because the not-full call
    /// clears the flag. The full check comes before the reset, so one call cannot both play and
    /// re-arm.
    /// </summary>
    void UpdateGauge(GutsCharacterInfo player1, GutsCharacterInfo player2)
    {
        if (!_player1Active && player1.hasMaxGauge)
        {
            GameObject _go = gameObject;
            for (int i = 0; i < 2; i++)
            {
                if (ufe.GetPlayer(i + 1).characterID == player1.characterID)
                {
                    _go = playersObj[i];
                }
            }

            PlaySwitchEvent(player1.audioAssetInfo.voiceOverEventName, player1.audioAssetInfo.voiceOverGroupName, player1.audioAssetInfo.voiceOverGutsMove, _go);
            _player1Active = true;
        }

        if (!_player2Active && player2.hasMaxGauge)
        {
            GameObject _go = gameObject;
            for (int i = 0; i < 2; i++)
            {
                if (ufe.GetPlayer(i + 1).characterID == player2.characterID)
                {
                    _go = playersObj[i];
                }
            }

            PlaySwitchEvent(player2.audioAssetInfo.voiceOverEventName, player2.audioAssetInfo.voiceOverGroupName, player2.audioAssetInfo.voiceOverGutsMove, _go);
            _player2Active = true;
        }

        if (!player1.hasMaxGauge)
        {
            _player1Active = false;
        }

        if (!player2.hasMaxGauge)
        {
            _player2Active = false;
        }
    }

    /// <summary>
    /// Always returns null, so GutsMove posts the host voice-over with a null fourth argument.
    /// </summary>
    AkCallbackManager.EventCallback EndGutsMove(GutsCharacterInfo player)
    {
        return null;
    }

    /// <summary>
    /// Resolves the fighter's object before the two-second wait, then posts the guts voice-over
    /// there.
    /// </summary>
    IEnumerator TestGuts(GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }

        yield return new WaitForSeconds(2f);
        PlaySwitchEvent(player.audioAssetInfo.voiceOverEventName, player.audioAssetInfo.voiceOverGroupName, player.audioAssetInfo.voiceOverGutsMove, _go);
    }

    /// <summary>
    /// Started by Dismember. It resolves the fighter's object first, waits two seconds of scaled
    /// time, then plays the pissed-off voice-over, and it is lost if this component is destroyed
    /// during the wait.
    /// </summary>
    IEnumerator TestDisme(GutsCharacterInfo player)
    {
        GameObject _go = gameObject;
        for (int i = 0; i < 2; i++)
        {
            if (ufe.GetPlayer(i + 1).playerNum == player.playerNum)
            {
                _go = playersObj[i];
            }
        }

        yield return new WaitForSeconds(2f);
        PlaySwitchEvent(player.audioAssetInfo.voiceOverEventName, player.audioAssetInfo.voiceOverGroupName, player.audioAssetInfo.voiceOverPissedOff, _go);
    }

    /// <summary>
    /// Undoes Awake and Start. It unloads the banks, then removes every handler Start added, using
    /// the same practice test so that only the events that were subscribed are removed.
    /// </summary>
    void OnDestroy()
    {
        UnloadSoundbanks();

        if (ufe != null)
        {
            ufe.OnHeal -= Heal;
            if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_Pratice)
            {
                ufe.OnDismember -= Dismember;
                ufe.OnGutsMove -= GutsMove;
            }
            ufe.OnOpponentAdded -= ufe_OnOpponentAdded;
            ufe.OnRoundBegins -= Ufe_OnRoundBegins;
            ufe.OnAudioHit -= OnHit;
            ufe.OnBlock -= OnBlock;
            ufe.OnAudioMove -= OnMove;
            ufe.OnCrouching -= OnCrouching;
            ufe.OnStandUp -= OnStandUp;
            ufe.OnWallBounce -= OnWallBounce;
            ufe.OnGroundBounce -= OnGroundBounce;
            ufe.OnJump -= OnJump;
            ufe.OnFall -= OnFall;
            ufe.OnIdle -= OnIdle;
            ufe.OnLanding -= OnLanding;
            ufe.OnHazardHit -= OnHazardHit;
            ufe.OnSpecialCast -= OnProjectileCast;
            ufe.OnGutsGaugeChange_parameters -= UpdateGauge;
            ufe.OnFigherDie -= Die;
            ufe.OnActivateIndicatorAnimator -= ActivateIndicator;
            ufe.OnActivateSoundHazardLoop -= ufe_OnActivateSoundHazardLoop;
            ufe.OnDeactivateSoundHazardLoop -= ufe_OnDeactivateSoundHazardLoop;
            ufe.OnGrabObject -= Ufe_OnGrabObject;
            ufe.OnLaunchObject -= Ufe_OnLaunchObject;
        }

        if (startmanager != null)
        {
            startmanager.OnShowStageIntro -= Initialize;
        }

        // Stops the music only when the FlowControl instance tests true, since musicName is read
        // from it.
        if (Singleton<FlowControl>.instance)
        {
            StopEvent(Singleton<FlowControl>.instance.musicName, 0);
        }

        if (pausemanager != null)
        {
            // Removes the same three pause handlers Start added; the order of removal does not
            // matter.
            pausemanager.OnPauseAudio -= OnPause;
            pausemanager.OnStopAudio -= OnStop;
            pausemanager.OnResumeAudio -= OnResume;
        }

        if(tutorialmanager != null)
        {
            tutorialmanager.OnStartTutorial -= Tutorialmanager_OnStartTutorial;
        }
    }
}
