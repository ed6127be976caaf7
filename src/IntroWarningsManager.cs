/*
 * Drives the intro sequence: an optional settings screen for screen mode and quality, a timed
 * intro and vignette, then a demo or tutorial popup before handing over to the menu or the
 * tutorial. The current step is held in navigationState, and each change is reported through the
 * events. Start picks the path from the first-time-played unlock: a first run goes to
 * StartSettings, and later runs reapply saved preferences and go straight to StartFluxIntro.
 * FixedUpdate polls the controller, Update polls the keyboard arrows, and Invoke timers chain the
 * timed steps.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class IntroWarningsManager : MonoBehaviour {

  public float timeToChangeScene;
  private float timer;

  public bool useHowToPlay;

  private GutsPlayerManager gutsPlayerManager;

  public delegate void SettingsHoverHandler (int _index, SettingsType _type);
  public event SettingsHoverHandler OnHover;

  public delegate void SettingsFlowHandler (IntroState _introState);
  public event SettingsFlowHandler OnSelected;

  public delegate void SettingsHandler (int _index,SettingsType _type,string _uiValue);
  public event SettingsHandler OnChangeValues;

  public delegate void SettingsAudio ();
  public event SettingsAudio OnPlayChangeValues;
  public event SettingsAudio OnPlayHover;
  public event SettingsFlowHandler OnPlaySelected;
  public event SettingsAudio OnVignette;
  public event SettingsAudio OnPlayIntroFlux;
  public event SettingsAudio OnPlayConfirm;

  /// <summary>
  /// Current step of the intro, which Navigate dispatches on. FireOnSelected normally changes it;
  /// the one direct change is in SettingsNavigation when Done is confirmed.
  /// </summary>
  IntroState navigationState;

  /// <summary>
  /// Rows of the settings screen. StartSettings treats index 1 as the screen-mode row and index 2
  /// as the quality row. navigationIndex never goes below 1, so entry 0 is never hovered.
  /// </summary>
  public SettingsType[] options;
  /// <summary>
  /// Screen modes cycled by Left and Right on the windowed row. screenModeIndex starts at 0 and
  /// stays between 0 and Length - 1, so the first entry is the initial choice.
  /// </summary>
  public MenuSettingsScreenMode[] screenModeOptions;
  private int screenModeIndex=0;
  /// <summary>
  /// Unity quality level names, filled in StartSettings. Each name reached is parsed with
  /// Enum.Parse into QualitySettingsCustom, which throws ArgumentException if a name has no
  /// matching enum member.
  /// </summary>
  string[] qualityNames;

  /// <summary>
  /// Per-level values that Confirm copies to FlowControl. qualityItem is indexed by the same
  /// qualityIndex as qualityNames.
  /// </summary>
  public QualitySettingsData qualitydata;
  
  int navigationIndex = 1;
  int resolutionIndex = 9;
  /// <summary>
  /// Right only increments while qualityIndex is below qualityNames.Length - 2, so with six quality
  /// levels the reachable range is 0 to 4, and this start value of 4 is already its top.
  /// </summary>
  int qualityIndex = 4;

  /// <summary>
  /// Localization keys, turned into displayed text with lang.UIGetRow(key)._TEXT.
  /// </summary>
  private string on="set15";
  private string off="set16";
  private string veryLow="set9";
  private string low="set10";
  private string medium="set11";
  private string high="set12";
  private string veryHigh="set13";
  private string fullscreen="set7";
  private string windowed="set8";
  private string borderless="set38";

  private string veryeasy="";
  private string easy="extra50";
  private string mediumDifficulty="extra51";
  private string hard="extra52";
  private string veryhard="";

  LanguageManager lang;

  /// <summary>
  /// Read in Start from the first-time unlock. False selects the settings path, and later the
  /// tutorial popup in EndVignette.
  /// </summary>
  private bool firstTimePlayed=false;

  /// <summary>
  /// Set when a popup opens, so presses during its first 1 or 7 seconds are ignored. Cleared by a
  /// named Invoke of UnblockInputs.
  /// </summary>
  private bool inputsBlocked;

  //SETTINGS EVENTS
  public void FireOnPlaySelected (IntroState _introState)
  {
    if (OnPlaySelected != null) {
      OnPlaySelected (_introState);
    }
  }

  public void FireOnPlayConfirm()
  {
    if (OnPlayConfirm != null) {
      OnPlayConfirm ();
    }
  }

  public void FireOnPlayIntroFlux(){
    if (OnPlayIntroFlux != null) {
      OnPlayIntroFlux ();
    }
  }

  public void FireOnPlaySfx(){
    if (OnPlayChangeValues != null) {
      OnPlayChangeValues ();
    }
  }

  public void FireOnPlayHover(){
    if (OnPlayHover != null) {
      OnPlayHover ();
    }
  }

  public void FireOnVignette(){
    if (OnVignette != null) {
      OnVignette ();
    }
  }
    
  /// <summary>
  /// This is the only raise method that also stores state, so navigationState always follows the
  /// latest OnSelected notification.
  /// </summary>
  public void FireOnSelected (IntroState _introState)
  {
    navigationState = _introState;
    if (OnSelected != null) {
      OnSelected (_introState);
    }
  }

  public void FireOnHover (int _index,SettingsType _type)
  {
    if (OnHover != null) {
      OnHover (_index,_type);
    }
  }

  public void FireOnChangeValues(int _index,SettingsType _type,string _uiValue)
  {
    if (OnChangeValues != null) {
      OnChangeValues (_index,_type,_uiValue);
    }
  }

  /// <summary>
  /// The player manager is cached once here, and FixedUpdate reads its players list every physics
  /// step.
  /// </summary>
  private void Awake(){
    gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
    lang = new LanguageManager();
  }

  private void Start(){
    // Volumes are pushed to the sound engine before a path is chosen, so both the settings screen
    // and the intro use the saved levels.
    firstTimePlayed = Singleton<FlowControl> .instance.GetUnlockableData ("ulk_FirstTimePlayed");

    SetAudioSettings (SettingsOption.AmbientVolume, Singleton<FlowControl>.instance.GetAudioSettings (SettingsOption.AmbientVolume));
    SetAudioSettings (SettingsOption.AnnouncerVolume, Singleton<FlowControl>.instance.GetAudioSettings (SettingsOption.AnnouncerVolume));
    SetAudioSettings (SettingsOption.MasterVolume, Singleton<FlowControl>.instance.GetAudioSettings (SettingsOption.MasterVolume));
    SetAudioSettings (SettingsOption.MusicVolume, Singleton<FlowControl>.instance.GetAudioSettings (SettingsOption.MusicVolume));
    SetAudioSettings (SettingsOption.SFXVolume, Singleton<FlowControl>.instance.GetAudioSettings (SettingsOption.SFXVolume));
    SetAudioSettings (SettingsOption.VoiceVolume, Singleton<FlowControl>.instance.GetAudioSettings (SettingsOption.VoiceVolume));

    if (firstTimePlayed == false) {
      StartSettings ();
    } else {
      LoadingPreferences ();
      StartFluxIntro();
    }
  }

  /// <summary>
  /// Maps each volume option to its sound-engine RTPC name and sets that value globally. Options
  /// not listed in the switch are ignored.
  /// </summary>
  public void SetAudioSettings(SettingsOption _options, float _value)
  {
    switch (_options) {
    case SettingsOption.MasterVolume:
      AkSoundEngine.SetRTPCValue ("audio_options_volume_master", _value);
      break;
    case SettingsOption.MusicVolume:
      AkSoundEngine.SetRTPCValue ("audio_options_volume_music", _value);
      break;
    case SettingsOption.AmbientVolume:
      AkSoundEngine.SetRTPCValue ("audio_options_volume_ambient", _value);
      break;
    case SettingsOption.AnnouncerVolume:
      AkSoundEngine.SetRTPCValue ("audio_options_volume_announcer", _value);
      break;
    case SettingsOption.VoiceVolume:
      AkSoundEngine.SetRTPCValue ("audio_options_volume_voice", _value);
      break;
    case SettingsOption.SFXVolume:
      AkSoundEngine.SetRTPCValue ("audio_options_volume_soundfx", _value);
      break;
    }
  }

  /// <summary>
  /// Reapplies saved display preferences on later runs. Fullscreen and borderless both set
  /// Screen.fullScreen to true and windowed sets it to false; the Resolution coroutine then applies
  /// the size and quality settings.
  /// </summary>
  void LoadingPreferences(){
    int width = (int)Singleton<FlowControl> .instance.GetResolution ().x;
    int height = (int)Singleton<FlowControl> .instance.GetResolution ().y;

    if(Singleton<FlowControl> .instance.GetScreenMode() == MenuSettingsScreenMode.fullscreen || Singleton<FlowControl> .instance.GetScreenMode() == MenuSettingsScreenMode.borderless){
      Screen.fullScreen = true;
    }else {
      Screen.fullScreen = false;
    }

    StartCoroutine (Resolution (width,height));


  }

  /// <summary>
  /// Waits for two end-of-frame points, then reads Screen.fullScreen, so SetResolution receives the
  /// caller's assignment made just before StartCoroutine. The setters that follow read
  /// FlowControl's stored values, so those values must be stored before this coroutine reaches
  /// them.
  /// </summary>
  IEnumerator Resolution(int width, int height) {
    yield return new WaitForEndOfFrame ();
    yield return new WaitForEndOfFrame ();

    Screen.SetResolution (width, height, Screen.fullScreen);
    SetShadows ();
    SetVsync ();
    SetFog ();
    SetTexture ();
    SetLighting ();

    print ("Screen() "+Singleton<FlowControl> .instance.GetScreenMode());

  }

  /// <summary>
  /// Light quality steps map one to one onto pixel light counts 0 to 4.
  /// IntToQualitySettingsCustomLights is the reverse mapping used when saving.
  /// </summary>
  void SetLighting(){
    switch (Singleton<FlowControl> .instance.GetLightQuality()) {
    case QualitySettingsCustom.VeryLow:
      QualitySettings.pixelLightCount = 0;
      break;
    case QualitySettingsCustom.Low:
      QualitySettings.pixelLightCount = 1;
      break;
    case QualitySettingsCustom.Medium:
      QualitySettings.pixelLightCount = 2;
      break;
    case QualitySettingsCustom.High:
      QualitySettings.pixelLightCount = 3;
      break;
    case QualitySettingsCustom.VeryHigh:
      QualitySettings.pixelLightCount = 4;
      break;
    }
  }

  /// <summary>
  /// masterTextureLimit 0 means full-resolution textures, and each step above it drops one mip
  /// level. VeryLow and Low both give 3, and IntToQualitySettingsCustomTexture maps 3 back to Low.
  /// </summary>
  void SetTexture(){
    switch (Singleton<FlowControl> .instance.GetTextureQuality()) {
    case QualitySettingsCustom.VeryLow:
      QualitySettings.masterTextureLimit = 3;
      break;
    case QualitySettingsCustom.Low:
      QualitySettings.masterTextureLimit = 3;
      break;
    case QualitySettingsCustom.Medium:
      QualitySettings.masterTextureLimit = 2;
      break;
    case QualitySettingsCustom.High:
      QualitySettings.masterTextureLimit = 1;
      break;
    case QualitySettingsCustom.VeryHigh:
      QualitySettings.masterTextureLimit = 0;
      break;
    }
  }

  void SetFog(){
    RenderSettings.fog = Singleton<FlowControl> .instance.GetFog ();
  }

  void SetVsync(){
    if (Singleton<FlowControl>.instance.GetVsync()) {
      QualitySettings.vSyncCount = 1;
    } else {
      QualitySettings.vSyncCount = 0;
    }
  }

  void SetShadows(){
    if (Singleton<FlowControl>.instance.GetShadows()) {
      QualitySettings.shadows = ShadowQuality.All;
    } else {
      QualitySettings.shadows = ShadowQuality.Disable;
    }
  }

  /// <summary>
  /// Opens the settings screen. It switches the state to settings, shows the current screen mode on
  /// row 1 and the quality label for qualityIndex on row 2, then hovers row 1 one second later
  /// through DelayedIntro.
  /// </summary>
  void StartSettings()
  {
    qualityNames = QualitySettings.names;

    FireOnSelected (IntroState.settings);
    // The raw key stays as the value when the current mode matches none of the three branches.
    string uiValue = fullscreen;

    if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.fullscreen) {
      uiValue = lang.UIGetRow (fullscreen)._TEXT;
    } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.windowed) {
      uiValue = lang.UIGetRow (windowed)._TEXT;
    } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.borderless) {
      uiValue = lang.UIGetRow (borderless)._TEXT;
    }


    FireOnChangeValues(1,options[1],uiValue);
    // Example: with qualityIndex 4 and a level named VeryHigh at that position, this parses to
    // QualitySettingsCustom.VeryHigh, and row 2 shows the veryHigh text.
    QualitySettingsCustom qualityCustom = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), qualityNames[qualityIndex]);
    FireOnChangeValues(2,options[2],settingsmanager_OnChangeQuality(qualityCustom));


    Invoke ("DelayedIntro", 1f);
  }

  /// <summary>
  /// Turns a quality level into its localized label. Values outside the five cases show the medium
  /// text.
  /// </summary>
  string settingsmanager_OnChangeQuality(QualitySettingsCustom _value){
    string uiValue = string.Empty;
    switch (_value) {
    case QualitySettingsCustom.VeryLow:
      uiValue = lang.UIGetRow(veryLow)._TEXT;
      break;
    case QualitySettingsCustom.Low:
      uiValue = lang.UIGetRow(low)._TEXT;
      break;
    case QualitySettingsCustom.Medium:
      uiValue = lang.UIGetRow(medium)._TEXT;
      break;
    case QualitySettingsCustom.High:
      uiValue = lang.UIGetRow(high)._TEXT;
      break;
    case QualitySettingsCustom.VeryHigh:
      uiValue = lang.UIGetRow(veryHigh)._TEXT;
      break;
    default:
      uiValue = lang.UIGetRow (medium)._TEXT;
      break;
    }
    return uiValue;
  }

  /// <summary>
  /// Entered from Confirm on a first run and from Start on later runs. The state becomes fluxIntro,
  /// which Navigate ignores, and NextSection schedules the vignette eight seconds later.
  /// </summary>
  public void StartFluxIntro(){
    FireOnPlayIntroFlux ();
    FireOnSelected (IntroState.fluxIntro);
    FireOnPlaySelected (IntroState.fluxIntro);
    NextSection (IntroState.fluxIntro);
  }

  void DelayedIntro ()
  {
    FireOnHover (1,options [1]);
  }

  void Update ()
  {
    if (navigationState == IntroState.settings) {
      SettingsNavigationArrows();
    }
  }

  /// <summary>
  /// Polls only once a player exists, because every navigation branch reads players[0].
  /// </summary>
  void FixedUpdate(){
    if (gutsPlayerManager.players.Count >= 1) {
      Navigate ();
    }
  }

  void Navigate(){
    
    switch (navigationState) {
    case IntroState.settings:
      SettingsNavigation ();
      break;
    case IntroState.fluxIntro:
      break;
    case IntroState.tutorialPopup:
      TutorialNavigation ();
      break;
    case IntroState.demoPopup:
      DemoPopupNavigation ();
      break;
    }
  }
    
  /// <summary>
  /// A marks the intro passed and starts the tutorial at section 8, subsection 1; B goes to the
  /// menu. A is checked first, so pressing both in one step starts the tutorial.
  /// </summary>
  void TutorialNavigation(){
    if (inputsBlocked == true)
      return;
    
    if (gutsPlayerManager.players[0].Actions.ActionA.WasPressed) {
      Singleton<FlowControl> .instance.introPassed=true;
      Singleton<FlowControl> .instance.tutorialSection=8;
      Singleton<FlowControl> .instance.subTutorialSection=1;
      Singleton<FlowControl> .instance.StartGameTutorial();
      FireOnPlayConfirm ();
    }else if (gutsPlayerManager.players[0].Actions.ActionB.WasPressed) {
      FireOnPlayConfirm ();
      Singleton<FlowControl> .instance.StartMenu ();
    }
  }

  /// <summary>
  /// Only A is accepted here. It moves on to the tutorial popup, which blocks inputs for another
  /// second.
  /// </summary>
  void DemoPopupNavigation(){
    if (inputsBlocked == true)
      return;

    if (gutsPlayerManager.players[0].Actions.ActionA.WasPressed) {
      ShowTutorialPopup ();
      FireOnPlayConfirm ();
    }
  }

  void BlockInputs(){
    inputsBlocked = true;
  }

  void UnblockInputs(){
    inputsBlocked = false;
  }

  /// <summary>
  /// Maps a finished step to the next one. Settings leads to the flux intro, the flux intro leads
  /// to the vignette after 8 seconds, and the demo popup leads to the tutorial popup. tutorialPopup
  /// has no follow-up here.
  /// </summary>
  void NextSection(IntroState _introState){
    switch (_introState) {
    case IntroState.settings:
      StartFluxIntro();
      break;
    case IntroState.fluxIntro:
      Invoke ("StartVignette", 8);
      break;
    case IntroState.demoPopup:
      ShowTutorialPopup();
      break;
    case IntroState.tutorialPopup:
      break;
    }
  }

  /// <summary>
  /// Runs when Done is confirmed. It waits a frame, then copies the chosen level's vsync, shadows,
  /// fog, texture and light values into FlowControl before starting Resolution, which reads them
  /// back. NextSection runs right after StartCoroutine, so the flux intro begins before
  /// Resolution's two frame waits end and the settings apply.
  /// </summary>
  IEnumerator Confirm(){
    yield return new WaitForEndOfFrame ();

    // A vSyncCount of 0 is stored as off, and any other count as on, which SetVsync later applies
    // as a count of 1.
    if (qualitydata.qualityItem [qualityIndex].vSyncCount == 0) {
      Singleton<FlowControl> .instance.SetVsync (false);
    } else {
      Singleton<FlowControl> .instance.SetVsync (true);
    }

    // Only ShadowQuality.All is stored as shadows on; HardOnly and Disable are both stored as off.
    if (qualitydata.qualityItem [qualityIndex].shadows == ShadowQuality.All) {
      Singleton<FlowControl> .instance.SetShadows (true);
    } else {
      Singleton<FlowControl> .instance.SetShadows (false);
    }

    Singleton<FlowControl> .instance.SetFog (qualitydata.qualityItem [qualityIndex].fog);
    Singleton<FlowControl> .instance.SetTextureQuality (IntToQualitySettingsCustomTexture (qualitydata.qualityItem [qualityIndex].textureQuality));
    Singleton<FlowControl> .instance.SetLightQuality (IntToQualitySettingsCustomLights (qualitydata.qualityItem [qualityIndex].pixelLightCount));
    int width = (int)Singleton<FlowControl> .instance.GetResolution ().x;
    int height = (int)Singleton<FlowControl> .instance.GetResolution ().y;

    if (Singleton<FlowControl>.instance.GetScreenMode () == MenuSettingsScreenMode.fullscreen || Singleton<FlowControl>.instance.GetScreenMode () == MenuSettingsScreenMode.borderless) {
      Screen.fullScreen = true;
    } else {
      Screen.fullScreen = false;
    }

    StartCoroutine (Resolution (width, height));

    NextSection (IntroState.settings);
  }

  /// <summary>
  /// Reverse of SetTexture: limits 0 to 3 become VeryHigh, High, Medium and Low, and any other
  /// value also gives Low.
  /// </summary>
  QualitySettingsCustom IntToQualitySettingsCustomTexture(int _index){
    QualitySettingsCustom index=QualitySettingsCustom.Low;
    if (_index == 0) {
      index=QualitySettingsCustom.VeryHigh;
    } else if (_index == 1) {
      index=QualitySettingsCustom.High;
    } else if (_index == 2) {
      index=QualitySettingsCustom.Medium;
    } else if (_index == 3) {
      index=QualitySettingsCustom.Low;
    }
    return index;
  }

  /// <summary>
  /// Reverse of SetLighting: counts 0 to 4 become VeryLow to VeryHigh. Any other count gives Low,
  /// so a level with 8 pixel lights is saved as Low.
  /// </summary>
  QualitySettingsCustom IntToQualitySettingsCustomLights(int _index){
    QualitySettingsCustom index=QualitySettingsCustom.Low;
    if (_index == 0) {
      index=QualitySettingsCustom.VeryLow;
    } else if (_index == 1) {
      index=QualitySettingsCustom.Low;
    } else if (_index == 2) {
      index=QualitySettingsCustom.Medium;
    } else if (_index == 3) {
      index=QualitySettingsCustom.High;
    } else if (_index == 4) {
      index=QualitySettingsCustom.VeryHigh;
    }
    return index;
  }

  void GoToMenu(){
    Singleton<FlowControl> .instance.StartMenu ();
  }

  /// <summary>
  /// Two chained timers: the vignette starts 8 seconds after the flux intro, and EndVignette runs 7
  /// seconds after that, about 15 seconds after StartFluxIntro.
  /// </summary>
  void StartVignette(){
    FireOnVignette ();
    Invoke ("EndVignette", 7f);
  }

  /// <summary>
  /// The demo-played popup takes priority over the first-run tutorial popup. Only returning players
  /// with no demo popup go straight to the menu.
  /// </summary>
  void EndVignette(){
    if(Singleton<FlowControl>.instance.showDemoPlayedPopup){
      ShowDemoPopup ();
    }else if (firstTimePlayed == false) {
      ShowTutorialPopup ();
    } else {
      GoToMenu ();
    }
  }

  /// <summary>
  /// Inputs are blocked at once and unblocked by a named Invoke: after 1 second here, and after 7
  /// seconds for the demo popup.
  /// </summary>
  void ShowTutorialPopup(){
    FireOnSelected (IntroState.tutorialPopup);
    FireOnPlaySelected (IntroState.tutorialPopup);
    BlockInputs ();
    Invoke ("UnblockInputs", 1f);
  }

  void ShowDemoPopup(){
    FireOnSelected (IntroState.demoPopup);
    FireOnPlaySelected (IntroState.demoPopup);
    BlockInputs ();
    Invoke ("UnblockInputs", 7f);
  }

  /// <summary>
  /// Runs every frame from Update while navigationState is settings.
  /// </summary>
  void SettingsNavigationArrows (){

    // Mirrors the controller handling in SettingsNavigation, without the Done confirmation.
    // navigationIndex is kept between 1 and options.Length - 1.
    if (Input.GetKeyDown (KeyCode.UpArrow)) {
      if (navigationIndex > 1) {
        navigationIndex -= 1;
        FireOnPlayHover();
        FireOnHover (navigationIndex, options [navigationIndex]);
      }
    } else if (Input.GetKeyDown (KeyCode.DownArrow)) {
      if (navigationIndex < options.Length-1) {
        navigationIndex += 1;
        FireOnPlayHover();
        FireOnHover (navigationIndex, options [navigationIndex]);
      }
    } else if (Input.GetKeyDown (KeyCode.LeftArrow)) {
      // Screen-mode changes are written to FlowControl immediately. Quality is only stored in
      // FlowControl when Done is confirmed in Confirm.
      if (options [navigationIndex] == SettingsType.windowed) {
        if (screenModeIndex>0) {
          screenModeIndex--;
          string uiValue=fullscreen;

          if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.fullscreen) {
            uiValue = lang.UIGetRow (fullscreen)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.windowed) {
            uiValue = lang.UIGetRow (windowed)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.borderless) {
            uiValue = lang.UIGetRow (borderless)._TEXT;
          }

          Singleton<FlowControl> .instance.SetScreenMode (screenModeOptions [screenModeIndex]);
          FireOnPlaySfx();
          FireOnChangeValues (navigationIndex, options [navigationIndex], uiValue);

        }
      }
      // Quality can step down to 0. On this keyboard path the event carries only the localized
      // label.
      if (options [navigationIndex] == SettingsType.quality) {
        if (qualityIndex>0) {
          qualityIndex--;
          FireOnPlaySfx();
          QualitySettingsCustom qualityCustom = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), qualityNames[qualityIndex]);
          FireOnChangeValues(navigationIndex,options[navigationIndex],settingsmanager_OnChangeQuality(qualityCustom));
        }
      }
    } else if (Input.GetKeyDown (KeyCode.RightArrow)) {
      if (options [navigationIndex] == SettingsType.windowed) {
        if (screenModeIndex < screenModeOptions.Length - 1) {
          screenModeIndex++;
          string uiValue=fullscreen;

          if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.fullscreen) {
            uiValue = lang.UIGetRow (fullscreen)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.windowed) {
            uiValue = lang.UIGetRow (windowed)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.borderless) {
            uiValue = lang.UIGetRow (borderless)._TEXT;
          }

          Singleton<FlowControl> .instance.SetScreenMode(screenModeOptions[screenModeIndex]);
          FireOnPlaySfx();
          FireOnChangeValues(navigationIndex,options[navigationIndex], uiValue);
        }
      }
      if (options [navigationIndex] == SettingsType.quality) {
        // The upper limit of qualityNames.Length - 2 matches the controller branch in
        // SettingsNavigation.
        if (qualityIndex < qualityNames.Length - 2) {
          qualityIndex++;
          FireOnPlaySfx();
          // OnChangeValues is raised twice for one step: first with the raw level name, then with
          // the localized label.
          FireOnChangeValues(navigationIndex,options[navigationIndex],qualityNames[qualityIndex]);
          QualitySettingsCustom qualityCustom = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), qualityNames[qualityIndex]);
          FireOnChangeValues(navigationIndex,options[navigationIndex],settingsmanager_OnChangeQuality(qualityCustom));
        }
      }
    }
  }

  void SettingsNavigation(){

    // Update handles the arrow keys, so only the controller directions are read here.
    if (gutsPlayerManager.players [0].Actions.Up.WasPressed) {
      if (navigationIndex > 1) {
        navigationIndex -= 1;
        FireOnPlayHover();
        FireOnHover (navigationIndex, options [navigationIndex]);
      }
    } else if (gutsPlayerManager.players[0].Actions.Down.WasPressed) {
      if (navigationIndex < options.Length-1) {
        navigationIndex += 1;
        FireOnPlayHover();
        FireOnHover (navigationIndex, options [navigationIndex]);
      }
    } else if (gutsPlayerManager.players [0].Actions.Left.WasPressed) {
      if (options [navigationIndex] == SettingsType.windowed) {
        if (screenModeIndex>0) {


          screenModeIndex--;
          string uiValue=fullscreen;

          if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.fullscreen) {
            uiValue = lang.UIGetRow (fullscreen)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.windowed) {
            uiValue = lang.UIGetRow (windowed)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.borderless) {
            uiValue = lang.UIGetRow (borderless)._TEXT;
          }
          Singleton<FlowControl> .instance.SetScreenMode(screenModeOptions[screenModeIndex]);
          FireOnPlaySfx();
          FireOnChangeValues(navigationIndex,options[navigationIndex],uiValue);

        }
      }
      if (options [navigationIndex] == SettingsType.quality) {
        if (qualityIndex>0) {
          qualityIndex--;
          FireOnPlaySfx();
          FireOnChangeValues(navigationIndex,options[navigationIndex],qualityNames[qualityIndex]);
          QualitySettingsCustom qualityCustom = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), qualityNames[qualityIndex]);
          FireOnChangeValues(navigationIndex,options[navigationIndex],settingsmanager_OnChangeQuality(qualityCustom));
        }
      }
    } else if (gutsPlayerManager.players [0].Actions.Right.WasPressed) {
      if (options [navigationIndex] == SettingsType.windowed) {
        if (screenModeIndex < screenModeOptions.Length - 1) {
          screenModeIndex++;
          string uiValue=fullscreen;

          if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.fullscreen) {
            uiValue = lang.UIGetRow (fullscreen)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.windowed) {
            uiValue = lang.UIGetRow (windowed)._TEXT;
          } else if (screenModeOptions [screenModeIndex] == MenuSettingsScreenMode.borderless) {
            uiValue = lang.UIGetRow (borderless)._TEXT;
          }
          Singleton<FlowControl> .instance.SetScreenMode(screenModeOptions[screenModeIndex]);
          FireOnPlaySfx();
          FireOnChangeValues(navigationIndex,options[navigationIndex],uiValue);
        }
      }
      if (options [navigationIndex] == SettingsType.quality) {
        if (qualityIndex < qualityNames.Length - 2) {
          qualityIndex++;
          FireOnPlaySfx();
          FireOnChangeValues(navigationIndex,options[navigationIndex],qualityNames[qualityIndex]);
          QualitySettingsCustom qualityCustom = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), qualityNames[qualityIndex]);
          FireOnChangeValues(navigationIndex,options[navigationIndex],settingsmanager_OnChangeQuality(qualityCustom));
        }
      }
    }

    // Checked after the direction branch in the same step, and acts only while the Done row is
    // hovered. navigationState becomes fluxIntro at once, so neither this method nor the arrow
    // handling in Update runs again while Confirm waits its frame.
    if (options [navigationIndex] == SettingsType.done && gutsPlayerManager.players[0].Actions.ActionA.WasPressed) {
      navigationState = IntroState.fluxIntro;
      FireOnPlayConfirm ();
      StartCoroutine (Confirm ());
    }
  }
}
