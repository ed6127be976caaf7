/*
 * Drives the audio of an extras screen through Wwise by turning events raised by a LateralBar
 * found in the scene into soundbank loads, event posts and stops. Music tracks, cutscene audio,
 * story narrations and character voice-overs each build their bank, event, switch group and switch
 * names from string pieces plus the selected character. They then call PlayEvent, PlaySwitchEvent
 * or StopEvent from the base class. Music and narration keep one active item each, and counters of
 * the stops made here let their end callbacks tell a stop apart from a natural end. Character
 * banks load on selection and stay loaded until the character navigation is left.
 */
using System.Text;
using UnityEngine;

/// <summary>
/// Members not declared here, such as PlayEvent, PlaySwitchEvent, StopEvent and the sb bank name
/// fields, come from the base class chain.
/// </summary>
public class AudioExtrasManager : AudioGameplayController
{
    /// <summary>
    /// Source of every event handled here and of the selected character and character data; set in
    /// Start, and the handlers dereference it without a check.
    /// </summary>
    private LateralBar lateralBar;
    /// <summary>
    /// Data of the selected character; its audioAssetInfo supplies the voice-over event, group and
    /// switch names. Set by SetCharacterInfo.
    /// </summary>
    private GutsCharacterInfo _characterInfo;

    #region Switch Constants

    /// <summary>
    /// Each of these prefixes gets a character name and a two-digit cutscene number appended. For
    /// example, Jack's Outro1 gives the bank cs_char_jack_02 and the events Play_cs_char_jack_02
    /// and Stop_cs_char_jack_02.
    /// </summary>
    protected const string cutsceneSoundbankConst = "cs_char_";
    protected const string cutscenePlayEventConst = "Play_cs_char_";
    protected const string cutsceneStopEventConst = "Stop_cs_char_";
    /// <summary>
    /// For narration, the character name is appended to the bank, the event and the switch group,
    /// while the switch name gets a number pair instead (see NarrationJudge).
    /// </summary>
    protected const string narrationStorySoundbankConst = "sm_vo_narration_story_";
    protected const string narrationStoryPlayEventConst = "Play_judge_vo_narration_story_";
    protected const string narrationStorySwitchGroupConst = "judge_vo_narration_story_";
    protected const string narrationStoryConstant = "judge_vo_narration_story_";

    /// <summary>
    /// Index of the track last started by PlayMusic; it picks which music bank to unload, since
    /// indices above 6 live in the cutscene music bank.
    /// </summary>
    private int actualMusicIndex;
    /// <summary>
    /// True from PlayMusic until StopExtrasMusic or an unskipped EndingMusic clears it; while set,
    /// no other track can start.
    /// </summary>
    private bool isPlayingMusic;
    /// <summary>
    /// Number of music end callbacks still owed to stops made in StopExtrasMusic; EndingMusic
    /// consumes one per call before any cleanup.
    /// </summary>
    private int stoppedMusicEnds;
    /// <summary>
    /// Same role for narrations replaced in NarrationJudge; EndingNarration consumes one per call.
    /// </summary>
    private int stoppedNarrationEnds;

    /// <summary>
    /// Names of the two music banks, their events and switch groups, and one switch per track;
    /// PlayMusic picks the switch by index.
    /// </summary>
    private readonly string musicPlaySoundbank = "ui_extra_music_gameplay";
    private readonly string musicPlayEventName = "Play_music_gameplay";
    private readonly string musicPlaySwitchGroup = "ui_extra_music_gameplay";
    private readonly string musicPlaySwitchName_LastResort = "music_gameplay_lastresort";
    private readonly string musicPlaySwitchName_Goryland = "music_gameplay_goryland";
    private readonly string musicPlaySwitchName_Vip = "music_gameplay_vipgig";
    private readonly string musicPlaySwitchName_Crimson = "music_gameplay_crimson";
    private readonly string musicPlaySwitchName_Troning = "music_gameplay_troning";
    private readonly string musicPlaySwitchName_Theme = "music_gameplay_theme";
    private readonly string musicPlaySwitchName_Submenu = "music_gameplay_menu";
    private readonly string musicCutsceneSoundbank = "ui_extra_music_cutscene";
    private readonly string musicCutsceneEventName = "Play_music_cutscene";
    private readonly string musicCutsceneSwitchGroup = "ui_extra_music_cutscene";
    private readonly string musicCutsceneSwitchName_felicidade = "music_cutscene_felicidade";
    private readonly string musicCutsceneSwitchName_acao = "music_cutscene_acao";
    private readonly string musicCutsceneSwitchName_esperanca = "music_cutscene_esperanca";
    private readonly string musicCutsceneSwitchName_desastre = "music_cutscene_desastre";
    private readonly string musicCutsceneSwitchName_trapaca = "music_cutscene_trapaca";
    private readonly string musicCutsceneSwitchName_surpresa = "music_cutscene_surpresa";

    /// <summary>
    /// Cutscene bank loaded by the last LoadCutscenesSbs call; OnStopCutscene unloads this name
    /// rather than one rebuilt from its own arguments.
    /// </summary>
    private string loadedBankCutscene;
    /// <summary>
    /// Narration bank currently loaded; null or empty means none, which makes NarrationJudge load
    /// one and UnloadNarrationBank skip.
    /// </summary>
    private string loadedBank;
    /// <summary>
    /// Music event last posted, either the gameplay or the cutscene music event; StopExtrasMusic
    /// stops it by this name.
    /// </summary>
    private string actualMusicEvent = string.Empty;
    /// <summary>
    /// Narration event last posted; it is used to stop the running narration before another one or
    /// a cutscene starts, and an unskipped EndingNarration clears it.
    /// </summary>
    private string actualNarration;
    /// <summary>
    /// Holds the last stop event name built by OnStopCutscene.
    /// </summary>
    private string _cutsceneEventGenerated = string.Empty;

    /// <summary>
    /// One flag per character bank, set when LoadSBs loads it and cleared when UnloadSoundbanks
    /// unloads it, so each bank is loaded at most once between unloads.
    /// </summary>
    private bool jackSB;
    private bool marombaSB;
    private bool svetSB;
    private bool mirandaSB;
    private bool judgeSB;
    private bool risaSB;
    private bool dongSB;
    private bool samSB;
    private bool anaSB;

    #endregion


    #region MonoBehaviours

    /// <summary>
    /// Adds an AudioUIExtras component to the same GameObject when this one wakes.
    /// </summary>
    void Awake()
    {
        gameObject.AddComponent<AudioUIExtras>();
    }

    /// <summary>
    /// Finds the first LateralBar in the scene and subscribes the handlers; if none exists, nothing
    /// is subscribed and this class stays idle.
    /// </summary>
    void Start()
    {
        lateralBar = GameObject.FindObjectOfType<LateralBar>();

        if (lateralBar != null)
        {
            // OnDestroy later removes these with newly built delegates, which match because
            // delegates compare equal by target and method.
            lateralBar.OnSelectCharacter += new LateralBar.SelectCharacterEvent(lateralBar_OnSelectCharacter);
            lateralBar.OnExitScreen += new LateralBar.InputEventsBack(lateralBar_OnExitScreen);
            lateralBar.OnPlaySelectCharacterVoice += new LateralBar.AudioEvents(lateralBar_OnPlaySelectCharacterVoice);
            lateralBar.OnPlayCutsceneVideo += new LateralBar.VideoCutsceneEvent(PlayCutsceneAudio);
            lateralBar.OnStopCutsceneAudio += StopCutsceneAudio;
            lateralBar.OnPlayCutsceneAudio += NarrationJudge;
            // Music play and stop requests arrive from the LateralBar as track indices.
            lateralBar.OnPlayMusic += PlayMusic;
            lateralBar.OnStopMusic += StopExtrasMusic;

            // Reading the current selection here lets the voice-over handlers work before any
            // OnSelectCharacter event. Only the data is set; the character bank is not loaded
            // here.
            if (_characterInfo == null)
            {
                SetCharacterInfo(lateralBar.GetSelectedCharacter());
            }
        }
    }

    #endregion

    #region Public

    #region MusicMethods

    /// <summary>
    /// Only one track plays at a time: while isPlayingMusic is set, further requests are ignored
    /// until StopExtrasMusic or the end of the track clears the flag. The index is kept so the bank it loaded can be freed
    /// later.
    /// </summary>
    void PlayMusic(int _index)
    {
        // A request while a track plays is dropped, not queued.
        if (isPlayingMusic)
        {
            return;
        }
        else
        {
            // The flag and index are set and the bank is loaded before the event is posted, so the
            // event's media is present when it plays.
            isPlayingMusic = true;
            actualMusicIndex = _index;
            LoadMusicsSoundbanks(_index);

            // Indices 0 to 6 use the gameplay music event and group, 7 to 12 the cutscene ones.
            // For example, index 9 loads ui_extra_music_cutscene and posts Play_music_cutscene
            // with switch music_cutscene_esperanca. EndingMusic is the end callback in every
            // branch.
            if (_index == 0)
            {
                //themeSong
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_Theme, EndingMusic);
            }
            else if (_index == 1)
            {
                //submenu
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_Submenu, EndingMusic);
            }
            else if (_index == 2)
            {
                // lastResort
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_LastResort, EndingMusic);
            }
            else if (_index == 3)
            {
                //goryLand
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_Goryland, EndingMusic);
            }
            else if (_index == 4)
            {
                //vipGig
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_Vip, EndingMusic);
            }
            else if (_index == 5)
            {
                //crimson
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_Crimson, EndingMusic);
            }
            else if (_index == 6)
            {
                //tron
                actualMusicEvent = musicPlayEventName;
                PlaySwitchEvent(musicPlayEventName, musicPlaySwitchGroup, musicPlaySwitchName_Troning, EndingMusic);
            }
            else if (_index == 7)
            {
                //felicidade
                actualMusicEvent = musicCutsceneEventName;
                PlaySwitchEvent(musicCutsceneEventName, musicCutsceneSwitchGroup, musicCutsceneSwitchName_felicidade, EndingMusic);
            }
            else if (_index == 8)
            {
                //acao
                actualMusicEvent = musicCutsceneEventName;
                PlaySwitchEvent(musicCutsceneEventName, musicCutsceneSwitchGroup, musicCutsceneSwitchName_acao, EndingMusic);
            }
            else if (_index == 9)
            {
                //esperanca
                actualMusicEvent = musicCutsceneEventName;
                PlaySwitchEvent(musicCutsceneEventName, musicCutsceneSwitchGroup, musicCutsceneSwitchName_esperanca, EndingMusic);
            }
            else if (_index == 10)
            {
                //desastre
                actualMusicEvent = musicCutsceneEventName;
                PlaySwitchEvent(musicCutsceneEventName, musicCutsceneSwitchGroup, musicCutsceneSwitchName_desastre, EndingMusic);
            }
            else if (_index == 11)
            {
                //trapaca
                actualMusicEvent = musicCutsceneEventName;
                PlaySwitchEvent(musicCutsceneEventName, musicCutsceneSwitchGroup, musicCutsceneSwitchName_trapaca, EndingMusic);
            }
            else if (_index == 12)
            {
                //surpresa
                actualMusicEvent = musicCutsceneEventName;
                PlaySwitchEvent(musicCutsceneEventName, musicCutsceneSwitchGroup, musicCutsceneSwitchName_surpresa, EndingMusic);
            }
        }
    }

    /// <summary>
    /// The parameter is not read; the track to stop comes from actualMusicEvent and
    /// actualMusicIndex. Nothing happens when no track is playing.
    /// </summary>
    void StopExtrasMusic(int _index)
    {
        if (!string.IsNullOrEmpty(actualMusicEvent) && isPlayingMusic)
        {
            // Cleanup happens here: the bank is unloaded now, and the counter makes the next
            // EndingMusic return early so that bank is not unloaded a second time.
            StopEvent(actualMusicEvent, 1);
            UnloadMusicsSoundbanks(actualMusicIndex);
            stoppedMusicEnds++;
            isPlayingMusic = false;
        }
    }

    /// <summary>
    /// Same threshold as PlayMusic and UnloadMusicsSoundbanks: an index of 7 or more picks the
    /// cutscene music bank, anything else, negatives included, the gameplay bank.
    /// </summary>
    void LoadMusicsSoundbanks(int _index)
    {
        if (_index > 6)
        {
            AkBankManager.LoadBank(musicCutsceneSoundbank, false, false);
        }
        else
        {
            AkBankManager.LoadBank(musicPlaySoundbank, false, false);
        }
    }

    /// <summary>
    /// Runs as the end callback of a music event. The LateralBar flag is cleared on every call,
    /// skipped ones included.
    /// </summary>
    void EndingMusic(object in_cookie, AkCallbackType in_type, object in_info)
    {
        lateralBar.isPlayingMusic = false;
        // A pending count means StopExtrasMusic already cleared the flag and unloaded the bank, so
        // only the count goes down. For example, one stop makes the count 1, and the following
        // callback drops it to 0 and returns.
        if (stoppedMusicEnds > 0)
        {
            stoppedMusicEnds--;
            return;
        }
        // On a natural end, the player is freed for the next request and the bank picked by the
        // last index is unloaded.
        isPlayingMusic = false;
        UnloadMusicsSoundbanks(actualMusicIndex);
    }

    /// <summary>
    /// Mirror of LoadMusicsSoundbanks; it must receive the same index so that the bank loaded is
    /// the one unloaded.
    /// </summary>
    void UnloadMusicsSoundbanks(int _index)
    {
        if (_index > 6)
        {
            AkBankManager.UnloadBank(musicCutsceneSoundbank);
        }
        else
        {
            AkBankManager.UnloadBank(musicPlaySoundbank);
        }
    }
    #endregion

    #region Cutscene and Narrations

    /// <summary>
    /// Indices 0, 1 and 2 select Intro, Outro1 and Outro2 of the selected character; any other
    /// value only stops the narration.
    /// </summary>
    void PlayCutsceneAudio(int _index)
    {
        // Stops a running narration so it does not play over the cutscene. No skip is counted, so
        // if its end callback runs, it clears actualNarration and unloads the narration bank.
        if (!string.IsNullOrEmpty(actualNarration))
        {
            StopEvent(actualNarration, 1);
        }

        if (_index == 0)
        {
            OnStartCutscene(lateralBar.GetSelectedCharacter(), CutsceneType.Intro);
        }
        else if (_index == 1)
        {
            OnStartCutscene(lateralBar.GetSelectedCharacter(), CutsceneType.Outro1);
        }
        else if (_index == 2)
        {
            OnStartCutscene(lateralBar.GetSelectedCharacter(), CutsceneType.Outro2);
        }
    }

    /// <summary>
    /// Uses the same index mapping as PlayCutsceneAudio; the character is read from the LateralBar
    /// again at stop time.
    /// </summary>
    void StopCutsceneAudio(int _index)
    {
        if (_index == 0)
        {
            OnStopCutscene(lateralBar.GetSelectedCharacter(), CutsceneType.Intro);
        }
        else if (_index == 1)
        {
            OnStopCutscene(lateralBar.GetSelectedCharacter(), CutsceneType.Outro1);
        }
        else if (_index == 2)
        {
            OnStopCutscene(lateralBar.GetSelectedCharacter(), CutsceneType.Outro2);
        }
    }


    /// <summary>
    /// Builds the bank name from the prefix, the character name and the cutscene number, then loads
    /// it. Maromba maps to father, Samuel to sam and Shao to dong. A character outside the switch
    /// adds no name, giving for example cs_char__01.
    /// </summary>
    private void LoadCutscenesSbs(Characters _char, CutsceneType _type)
    {
        StringBuilder _sbName = new StringBuilder();
        _sbName.Append(cutsceneSoundbankConst);


        switch (_char)
        {
            case Characters.Jack:
                _sbName.Append("jack");
                break;
            case Characters.Maromba:
                _sbName.Append("father");
                break;
            case Characters.Svet:
                _sbName.Append("svet");
                break;
            case Characters.Miranda:
                _sbName.Append("miranda");
                break;
            case Characters.Risa:
                _sbName.Append("risa");
                break;
            case Characters.Samuel:
                _sbName.Append("sam");
                break;
            case Characters.Shao:
                _sbName.Append("dong");
                break;
            case Characters.Ana:
                _sbName.Append("ana");
                break;
            case Characters.DBJudge:
                _sbName.Append("judge");
                break;
            default:
                break;
        }

        _sbName.Append("_");
        _sbName.Append(GetIndexByType(_type));
        // Kept so OnStopCutscene unloads the same bank; a second start before a stop overwrites
        // it.
        loadedBankCutscene = _sbName.ToString();
        AkBankManager.LoadBank(loadedBankCutscene, false, false);
    }


    /// <summary>
    /// The bank must be loaded before the play event is posted, hence LoadCutscenesSbs comes first.
    /// The event uses the same character names as the bank, for example Play_cs_char_dong_01 for
    /// Shao's intro.
    /// </summary>
    private void OnStartCutscene(Characters _char, CutsceneType _type)
    {
        LoadCutscenesSbs(_char, _type);
        var stringName = new StringBuilder();
        stringName.Append(cutscenePlayEventConst);

        switch (_char)
        {
            case Characters.Jack:
                stringName.Append("jack");
                break;
            case Characters.Maromba:
                stringName.Append("father");
                break;
            case Characters.Svet:
                stringName.Append("svet");
                break;
            case Characters.Miranda:
                stringName.Append("miranda");
                break;
            case Characters.Risa:
                stringName.Append("risa");
                break;
            case Characters.Samuel:
                stringName.Append("sam");
                break;
            case Characters.Shao:
                stringName.Append("dong");
                break;
            case Characters.Ana:
                stringName.Append("ana");
                break;
            case Characters.DBJudge:
                stringName.Append("judge");
                break;
            default:
                break;
        }

        stringName.Append("_");
        stringName.Append(GetIndexByType(_type));
        PlayEvent(stringName.ToString());
    }

    /// <summary>
    /// Builds the Stop_ name with the same character names and posts it with PlayEvent like any
    /// other event, then unloads the cutscene bank.
    /// </summary>
    private void OnStopCutscene(Characters _char, CutsceneType _type)
    {
        StringBuilder _sbName = new StringBuilder();
        _sbName.Append(cutsceneStopEventConst);

        switch (_char)
        {
            case Characters.Jack:
                _sbName.Append("jack");
                break;
            case Characters.Maromba:
                _sbName.Append("father");
                break;
            case Characters.Svet:
                _sbName.Append("svet");
                break;
            case Characters.Miranda:
                _sbName.Append("miranda");
                break;
            case Characters.Risa:
                _sbName.Append("risa");
                break;
            case Characters.Samuel:
                _sbName.Append("sam");
                break;
            case Characters.Shao:
                _sbName.Append("dong");
                break;
            case Characters.Ana:
                _sbName.Append("ana");
                break;
            case Characters.DBJudge:
                _sbName.Append("judge");
                break;
            default:
                break;
        }

        _sbName.Append("_");
        _sbName.Append(GetIndexByType(_type));
        _cutsceneEventGenerated = _sbName.ToString();
        PlayEvent(_sbName.ToString());
        // Unloads by loadedBankCutscene, not by the name built above, so it pairs with the last
        // LoadCutscenesSbs call.
        AkBankManager.UnloadBank(loadedBankCutscene);
    }

    /// <summary>
    /// Maps the type to the two-digit suffix shared by cutscene banks and events; an unlisted type
    /// falls back to 01, the same as Intro.
    /// </summary>
    private string GetIndexByType(CutsceneType _type)
    {
        switch (_type)
        {
            case CutsceneType.Intro:
                return "01";
            case CutsceneType.Outro1:
                return "02";
            case CutsceneType.Outro2:
                return "03";
            default:
                return "01";
        }
    }




    #region Narrations

    /// <summary>
    /// Narration bank names differ from the cutscene ones: Samuel gives samuel and Ana gives anita,
    /// for example sm_vo_narration_story_anita. The character is read from the LateralBar, not
    /// passed in.
    /// </summary>
    private void LoadNarrationSbs()
    {
        StringBuilder _sbName = new StringBuilder();
        _sbName.Append(narrationStorySoundbankConst);

        switch (lateralBar.GetSelectedCharacter())
        {
            case Characters.Jack:
                _sbName.Append("jack");
                break;
            case Characters.Maromba:
                _sbName.Append("father");
                break;
            case Characters.Svet:
                _sbName.Append("svet");
                break;
            case Characters.Miranda:
                _sbName.Append("miranda");
                break;
            case Characters.Risa:
                _sbName.Append("risa");
                break;
            case Characters.Samuel:
                _sbName.Append("samuel");
                break;
            case Characters.Shao:
                _sbName.Append("dong");
                break;
            case Characters.Ana:
                _sbName.Append("anita");
                break;
            case Characters.DBJudge:
                _sbName.Append("judge");
                break;
            default:
                break;
        }

        // Stored so NarrationJudge skips loading while it is set and UnloadNarrationBank knows
        // what to free.
        loadedBank = _sbName.ToString();
        AkBankManager.LoadBank(loadedBank, false, false);
    }

    /// <summary>
    /// Plays narration entry _index of the selected character as a switch on that character's
    /// narration event. Indices come in pairs: 2k and 2k+1 share the number k and differ in the
    /// last part, 02 for even and 01 for odd.
    /// </summary>
    private void NarrationJudge(int _index)
    {
        float floatValue = _index;
        // Trace: 4 gives FloorToInt(4 / 2) = 2, 5 gives CeilToInt(2.5 - 1) = 2, and 1 gives
        // CeilToInt(-0.5) = 0, the same as 0.
        if (floatValue % 2 == 0)
        {
            floatValue = Mathf.FloorToInt(floatValue / 2);
        }
        else
        {
            floatValue = Mathf.CeilToInt(floatValue / 2 - 1);
        }

        // Stopping the previous narration counts one skip, so its end callback neither clears
        // actualNarration nor unloads the bank the new narration is about to use.
        if (!string.IsNullOrEmpty(actualNarration))
        {
            StopEvent(actualNarration, 0);
            stoppedNarrationEnds++;
        }

        // A bank is loaded only when none is held; otherwise the held one is reused.
        if (string.IsNullOrEmpty(loadedBank))
        {
            LoadNarrationSbs();
        }

        // Stays empty if the character is outside the switch, which leaves the event and group as
        // bare prefixes.
        string _character = string.Empty;

        var stringName = new StringBuilder();
        stringName.Append(narrationStoryPlayEventConst);

        var stringGroup = new StringBuilder();
        stringGroup.Append(narrationStorySwitchGroupConst);

        var stringSwitch = new StringBuilder();
        stringSwitch.Append(narrationStoryConstant);


        switch (lateralBar.GetSelectedCharacter())
        {
            case Characters.Jack:
                _character = "jack";
                break;
            case Characters.Maromba:
                _character = "father";
                break;
            case Characters.Svet:
                _character = "svet";
                break;
            case Characters.Miranda:
                _character = "miranda";
                break;
            case Characters.Risa:
                _character = "risa";
                break;
            case Characters.Samuel:
                _character = "samuel";
                break;
            case Characters.Shao:
                _character = "dong";
                break;
            case Characters.Ana:
                _character = "anita";
                break;
            case Characters.DBJudge:
                _character = "judge";
                break;
            default:
                break;
        }

        stringName.Append(_character);
        stringGroup.Append(_character);
        // ToString("00") pads to two digits, so index 5 gives the switch
        // judge_vo_narration_story_02_01 and index 4 gives judge_vo_narration_story_02_02.
        stringSwitch.Append(floatValue.ToString("00"));
        stringSwitch.Append("_");

        if (_index % 2 == 0)
        {
            stringSwitch.Append("02");
        }
        else
        {
            stringSwitch.Append("01");
        }

        // Remembered before posting so that a later NarrationJudge, PlayCutsceneAudio or
        // StopNarration can stop it.
        actualNarration = stringName.ToString();

        // For Jack, this posts Play_judge_vo_narration_story_jack on the group
        // judge_vo_narration_story_jack, with EndingNarration as the end callback.
        PlaySwitchEvent(actualNarration, stringGroup.ToString(), stringSwitch.ToString(), EndingNarration);
    }

    /// <summary>
    /// Called when a screen is left. The bank is unloaded and loadedBank cleared right away, so if
    /// the stopped narration's end callback runs, UnloadNarrationBank finds nothing left to unload.
    /// </summary>
    private void StopNarration()
    {
        if (!string.IsNullOrEmpty(actualNarration))
        {
            StopEvent(actualNarration, 1);
        }

        UnloadNarrationBank();
    }

    /// <summary>
    /// Runs as the end callback of a narration event; a pending count means the narration was
    /// replaced in NarrationJudge, so only the count goes down.
    /// </summary>
    void EndingNarration(object in_cookie, AkCallbackType in_type, object in_info)
    {
        if (stoppedNarrationEnds > 0)
        {
            stoppedNarrationEnds--;
            return;
        }
        actualNarration = string.Empty;
        UnloadNarrationBank();
    }

    /// <summary>
    /// A second call finds loadedBank empty and does nothing; clearing loadedBank is what lets the
    /// next NarrationJudge load a bank again.
    /// </summary>
    void UnloadNarrationBank()
    {
        if (!string.IsNullOrEmpty(loadedBank))
        {
            AkBankManager.UnloadBank(loadedBank);
            loadedBank = string.Empty;
        }
    }
    #endregion

    #endregion

    #endregion

    #region Private

    #region Voice Overs

    /// <summary>
    /// navigationIndex 0 to 6 selects Intro, SpecialAndGutsMove, Taunt, FullGutsBar, PissedOff, Win
    /// and Lose in that order; other values do nothing. _char is not read, since the lines come
    /// from _characterInfo.
    /// </summary>
    void lateralBar_OnPlaySelectCharacterVoice(int navigationIndex, Characters _char)
    {
        if (navigationIndex == 0)
        {
            Intro();
        }
        else if (navigationIndex == 1)
        {
            SpecialAndGutsMove();
        }
        else if (navigationIndex == 2)
        {
            Taunt();
        }
        else if (navigationIndex == 3)
        {
            FullGutsBar();
        }
        else if (navigationIndex == 4)
        {
            PissedOff();
        }
        else if (navigationIndex == 5)
        {
            Win();
        }
        else if (navigationIndex == 6)
        {
            Lose();
        }
    }

    /// <summary>
    /// Stops the shared voice-over event first so a new line cuts off the one before it, then posts
    /// the event with this line's switch and no end callback. Needs _characterInfo to be set, which
    /// Start and OnSelectCharacter provide.
    /// </summary>
    void Intro()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverEventName, 0);
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName,
            _characterInfo.audioAssetInfo.voiceOverGroupName,
            _characterInfo.audioAssetInfo.voiceOverStart);
    }

    /// <summary>
    /// Position in the 26-step special move cycle; -1 means the next call plays SpecialID01, and
    /// character selection resets it. The parameters named _index in other methods hide this field,
    /// so those methods never change it.
    /// </summary>
    int _index = -1;
    void SpecialAndGutsMove()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 0);

        // The counter advances before the mapping: -1 becomes 0 and plays SpecialID01. After
        // SpecialID26 at 25 it is set back to -1, so the 27th call plays SpecialID01 again.
        _index += 1;

        // This default only matters for values outside 0 to 25, which the reset and the start
        // value of -1 rule out.
        HitSoundVoiceOver _special = HitSoundVoiceOver.SpecialID01;

        if (_index == 0)
        {
            _special = HitSoundVoiceOver.SpecialID01;
        }
        else if (_index == 1)
        {
            _special = HitSoundVoiceOver.SpecialID02;
        }
        else if (_index == 2)
        {
            _special = HitSoundVoiceOver.SpecialID03;
        }
        else if (_index == 3)
        {
            _special = HitSoundVoiceOver.SpecialID04;
        }
        else if (_index == 4)
        {
            _special = HitSoundVoiceOver.SpecialID05;
        }
        else if (_index == 5)
        {
            _special = HitSoundVoiceOver.SpecialID06;
        }
        else if (_index == 6)
        {
            _special = HitSoundVoiceOver.SpecialID07;
        }
        else if (_index == 7)
        {
            _special = HitSoundVoiceOver.SpecialID08;
        }
        else if (_index == 8)
        {
            _special = HitSoundVoiceOver.SpecialID09;
        }
        else if (_index == 9)
        {
            _special = HitSoundVoiceOver.SpecialID10;
        }
        else if (_index == 10)
        {
            _special = HitSoundVoiceOver.SpecialID11;
        }
        else if (_index == 11)
        {
            _special = HitSoundVoiceOver.SpecialID12;
        }
        else if (_index == 12)
        {
            _special = HitSoundVoiceOver.SpecialID13;
        }
        else if (_index == 13)
        {
            _special = HitSoundVoiceOver.SpecialID14;
        }
        else if (_index == 14)
        {
            _special = HitSoundVoiceOver.SpecialID15;
        }
        else if (_index == 15)
        {
            _special = HitSoundVoiceOver.SpecialID16;
        }
        else if (_index == 16)
        {
            _special = HitSoundVoiceOver.SpecialID17;
        }
        else if (_index == 17)
        {
            _special = HitSoundVoiceOver.SpecialID18;
        }
        else if (_index == 18)
        {
            _special = HitSoundVoiceOver.SpecialID19;
        }
        else if (_index == 19)
        {
            _special = HitSoundVoiceOver.SpecialID20;
        }
        else if (_index == 20)
        {
            _special = HitSoundVoiceOver.SpecialID21;
        }
        else if (_index == 21)
        {
            _special = HitSoundVoiceOver.SpecialID22;
        }
        else if (_index == 22)
        {
            _special = HitSoundVoiceOver.SpecialID23;
        }
        else if (_index == 23)
        {
            _special = HitSoundVoiceOver.SpecialID24;
        }
        else if (_index == 24)
        {
            _special = HitSoundVoiceOver.SpecialID25;
        }
        else if (_index == 25)
        {
            _special = HitSoundVoiceOver.SpecialID26;
            _index = -1;
        }

        // Every case posts the special event and group with the character's switch for that step;
        // only the switch field differs.
        switch (_special)
        {
            case HitSoundVoiceOver.SpecialID01:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID01);
                break;
            case HitSoundVoiceOver.SpecialID02:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID02);
                break;
            case HitSoundVoiceOver.SpecialID03:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID03);
                break;
            case HitSoundVoiceOver.SpecialID04:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID04);
                break;
            case HitSoundVoiceOver.SpecialID05:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID05);
                break;
            case HitSoundVoiceOver.SpecialID06:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID06);
                break;
            case HitSoundVoiceOver.SpecialID07:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID07);
                break;
            case HitSoundVoiceOver.SpecialID08:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID08);
                break;
            case HitSoundVoiceOver.SpecialID09:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID09);
                break;
            case HitSoundVoiceOver.SpecialID10:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID10);
                break;
            case HitSoundVoiceOver.SpecialID11:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID11);
                break;
            case HitSoundVoiceOver.SpecialID12:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID12);
                break;
            case HitSoundVoiceOver.SpecialID13:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID13);
                break;
            case HitSoundVoiceOver.SpecialID14:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID14);
                break;
            case HitSoundVoiceOver.SpecialID15:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID15);
                break;
            case HitSoundVoiceOver.SpecialID16:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID16);
                break;
            case HitSoundVoiceOver.SpecialID17:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID17);
                break;
            case HitSoundVoiceOver.SpecialID18:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID18);
                break;
            case HitSoundVoiceOver.SpecialID19:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID19);
                break;
            case HitSoundVoiceOver.SpecialID20:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID20);
                break;
            case HitSoundVoiceOver.SpecialID21:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID21);
                break;
            case HitSoundVoiceOver.SpecialID22:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID22);
                break;
            case HitSoundVoiceOver.SpecialID23:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID23);
                break;
            case HitSoundVoiceOver.SpecialID24:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID24);
                break;
            case HitSoundVoiceOver.SpecialID25:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID25);
                break;
            case HitSoundVoiceOver.SpecialID26:
                PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverSpecialEventName, 
                    _characterInfo.audioAssetInfo.voiceOverSpecialGroupName,
                    _characterInfo.audioAssetInfo.voiceOverSpecialMoveID26);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Taunt, FullGutsBar, PissedOff, Win and Lose follow Intro's stop-then-post pattern, each with
    /// its own switch field.
    /// </summary>
    void Taunt()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverEventName, 0);
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName,
            _characterInfo.audioAssetInfo.voiceOverGroupName,
            _characterInfo.audioAssetInfo.voiceOverTaunt);
    }

    void FullGutsBar()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverEventName, 0);
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName,
            _characterInfo.audioAssetInfo.voiceOverGroupName,
            _characterInfo.audioAssetInfo.voiceOverGutsMove);
    }

    void PissedOff()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverEventName, 0);
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName,
            _characterInfo.audioAssetInfo.voiceOverGroupName,
            _characterInfo.audioAssetInfo.voiceOverPissedOff);
    }

    void Win()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverEventName, 0);
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName,
            _characterInfo.audioAssetInfo.voiceOverGroupName,
            _characterInfo.audioAssetInfo.voiceOverEndWin);
    }

    void Lose()
    {
        StopEvent(_characterInfo.audioAssetInfo.voiceOverEventName, 0);
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName,
            _characterInfo.audioAssetInfo.voiceOverGroupName,
            _characterInfo.audioAssetInfo.voiceOverEndLose);
    }

    #endregion

    #region Setuper

    /// <summary>
    /// lateralBar.characters must hold Jack, Maromba, Svet, Miranda, Risa, Samuel, Shao, Ana and
    /// DBJudge at indices 0 to 8; an unlisted value leaves _characterInfo unchanged.
    /// </summary>
    void SetCharacterInfo(Characters _char)
    {
        switch (_char)
        {
            case Characters.Jack:
                _characterInfo = lateralBar.characters[0];
                break;
            case Characters.Maromba:
                _characterInfo = lateralBar.characters[1];
                break;
            case Characters.Svet:
                _characterInfo = lateralBar.characters[2];
                break;
            case Characters.Miranda:
                _characterInfo = lateralBar.characters[3];
                break;
            case Characters.Risa:
                _characterInfo = lateralBar.characters[4];
                break;
            case Characters.Samuel:
                _characterInfo = lateralBar.characters[5];
                break;
            case Characters.Shao:
                _characterInfo = lateralBar.characters[6];
                break;
            case Characters.Ana:
                _characterInfo = lateralBar.characters[7];
                break;
            case Characters.DBJudge:
                _characterInfo = lateralBar.characters[8];
                break;
            default:
                break;
        }
    }
    #endregion

    /// <summary>
    /// Removes handlers added in Start; each newly built delegate removes the earlier one because
    /// they compare equal.
    /// </summary>
    void OnDestroy()
    {
        if (lateralBar != null)
        {
            lateralBar.OnSelectCharacter -= new LateralBar.SelectCharacterEvent(lateralBar_OnSelectCharacter);
            lateralBar.OnExitScreen -= new LateralBar.InputEventsBack(lateralBar_OnExitScreen);
            lateralBar.OnPlaySelectCharacterVoice -= new LateralBar.AudioEvents(lateralBar_OnPlaySelectCharacterVoice);
            lateralBar.OnPlayCutsceneVideo -= new LateralBar.VideoCutsceneEvent(PlayCutsceneAudio);
            lateralBar.OnStopCutsceneAudio -= StopCutsceneAudio;
            lateralBar.OnPlayCutsceneAudio -= NarrationJudge;
        }
    }

    /// <summary>
    /// Any exit stops the narration and frees its bank; the character banks are freed only when
    /// _navegation is CharsNavegation.
    /// </summary>
    void lateralBar_OnExitScreen(int navigationIndex, ExtrasNavegation _navegation, ExtrasNavegation _oldnavegation)
    {
        StopNarration();

        if (_navegation == ExtrasNavegation.CharsNavegation)
        {
            UnloadSoundbanks();
        }
    }

    /// <summary>
    /// Updates the voice-over data, loads the character's bank if it is not loaded yet, and resets
    /// the special move cycle so it starts at SpecialID01. Banks of earlier selections stay loaded.
    /// </summary>
    void lateralBar_OnSelectCharacter(Characters _char, GameObject[] _skinList, GameObject[] _conceptList)
    {
        SetCharacterInfo(_char);
        LoadSBs(_char);
        _index = -1;
    }

    /// <summary>
    /// Each flag is set before its LoadBank call, so repeated selections of one character load its
    /// bank once until UnloadSoundbanks clears the flag. A character outside the switch loads
    /// nothing.
    /// </summary>
    private void LoadSBs(Characters _characters)
    {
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
        }
    }
    /// <summary>
    /// Unloads only the banks whose flag is set, clearing each flag so a later selection loads that
    /// bank again.
    /// </summary>
    private void UnloadSoundbanks()
    {
        // Writes a line to the Unity console on each call.
        print("UnloadSoundbanks");

        if (jackSB)
        {
            jackSB = false;
            AkBankManager.UnloadBank(sbJack);
        }

        if (marombaSB)
        {
            marombaSB = false;
            AkBankManager.UnloadBank(sbMaromba);
        }

        if (svetSB)
        {
            svetSB = false;
            AkBankManager.UnloadBank(sbSvet);
        }

        if (mirandaSB)
        {
            mirandaSB = false;
            AkBankManager.UnloadBank(sbMiranda);
        }

        if (judgeSB)
        {
            judgeSB = false;
            AkBankManager.UnloadBank(sbDBjudge);
        }

        if (risaSB)
        {
            risaSB = false;
            AkBankManager.UnloadBank(sbRisa);
        }

        if (samSB)
        {
            samSB = false;
            AkBankManager.UnloadBank(sbSam);
        }

        if (dongSB)
        {
            dongSB = false;
            AkBankManager.UnloadBank(sbDong);
        }

        if (anaSB)
        {
            anaSB = false;
            AkBankManager.UnloadBank(sbAna);
        }

        // sbOverall has no flag and is unloaded on every call.
        AkBankManager.UnloadBank(sbOverall);
    }

    #endregion
}
