/*
 * Drives the story-mode progression screen shown between fights. It fills in the player info and
 * clock, then reacts to StoryProgressionManager events by spawning character preview puppets,
 * labelling the star markers of sections and moving the camera along those stars. Each stage
 * starts the next with Invoke calls by method name, using fixed or inspector-set delays, and the
 * chain ends in a fade, an angled versus shot and an enabled skip button. oldSection and
 * actualSection are read once in Awake from FlowControl and pick which star, camera position and
 * preview rules apply. The Fire methods raise parameterless events so audio listeners can play
 * sounds in step with each stage.
 */
using System;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;


public class UI_StoryProgression : MonoBehaviour {

    [Header("Stars")]
    public UILabel[] starsTextsLabel;
    [Header("Characters")]
    public UILabel p1CharNameLabel;
    public UILabel p2CharNameLabel;
    /// <summary>
    /// Spawn points for preview puppets: element 0 holds the P1 puppet and element 1 the P2 puppet.
    /// </summary>
    public GameObject[] previewsPositions;
    /// <summary>
    /// Animators of the latest P1 and P2 previews. They stay null until a preview with at least one
    /// child has been spawned, which is why every trigger call checks them first.
    /// </summary>
    private Animator p1Anim;
    private Animator p2Anim;
    /// <summary>
    /// Per-character local pose overrides for previews. The first entry whose charName matches is
    /// used.
    /// </summary>
    public PuppetPositions[] puppetsTransforms;

    [Header("Infos")]
    public UILabel playerNameLabel;
    public UILabel playerLevelLabel;
    public UILabel playerPhraseLabel;
    public UILabel clocktimeLabel;

    [Header("References")]
    public GameObject[] starsPositions;
    public TweenPosition cameraPos;
    public GameObject cameraObj;
    public Animator versusAnim;
    public Animator cameraAnim;
    public Animator fadeAmin;
    /// <summary>
    /// World position the camera jumps to for the angled versus shot.
    /// </summary>
    public GameObject endingPoint;
    /// <summary>
    /// Objects hidden once the angled shot begins.
    /// </summary>
    public GameObject[] closeObjects;
    
    public GameObject skipBtn;
    public GameObject IntroOut;
    public GameObject IntroIn;    

    /// <summary>
    /// Prefix of popularity row keys, so level 3 gives the key Popularity_3.
    /// </summary>
    private const string popularity = "Popularity_";
    private int playerLevel;

    /// <summary>
    /// Set in Awake to storyModeSection minus one and used as the star and camera index of the
    /// section just left.
    /// </summary>
    private int oldSection;
    /// <summary>
    /// The section being entered. It is compared with introSection and with the final-section
    /// numbers.
    /// </summary>
    private int actualSection;

    private LanguageManager lang;

    private StoryProgressionManager storyProgressionManager;
    public GameObject demoWishlist;

    /// <summary>
    /// Trigger names are hashed once so the repeated SetTrigger calls skip string hashing.
    /// </summary>
    int a_Active = Animator.StringToHash("Active");
    int a_Disable = Animator.StringToHash("Disable");
    int a_Disappear = Animator.StringToHash("Disappear");
    int a_Vs_Scene_P1 = Animator.StringToHash("Vs_Scene_P1");
    int a_Vs_Scene_P2 = Animator.StringToHash("Vs_Scene_P2");
    int a_intro = Animator.StringToHash("intro");
    int a_versus = Animator.StringToHash("versus");
    int a_shake = Animator.StringToHash("shake");
    int a_Angled = Animator.StringToHash("Angled");
    int a_First_Time = Animator.StringToHash("First_Time");
    int a_Initialize = Animator.StringToHash("Initialize");
    int a_Show = Animator.StringToHash("Show");

    [Header("TIMERS")]
    public float fadeTimer = 2.1f;
    public float angledTimer = 0.2f;
    public float versusTimer = 0.2f;

    public delegate void AudioFXHandler();
    public event AudioFXHandler OnStarIn;
    /// <summary>
    /// Each Fire method checks for subscribers first, because raising an event with none attached
    /// throws.
    /// </summary>
    public void FireOnStarIn()
    {
        if (OnStarIn != null)
        {
            OnStarIn();
        }
    }

    public event AudioFXHandler OnStarOff;
    public void FireOnStarOff()
    {
        if (OnStarOff != null)
        {
            OnStarOff();
        }
    }

    public event AudioFXHandler OnCharIn;
    public void FireOnCharIn()
    {
        if (OnCharIn != null)
        {
            OnCharIn();
        }
    }

    public event AudioFXHandler OnCharOff;

    public event AudioFXHandler OnCameraMove;
    public void FireOnCameraMove()
    {
        if (OnCameraMove != null)
        {
            OnCameraMove();
        }
    }

    public event AudioFXHandler OnThunderStar;
    public void FireOnThunderStar()
    {
        if (OnThunderStar != null)
        {
            OnThunderStar();
        }
    }

    public event AudioFXHandler OnUIAppears;
    public void FireOnUIAppears()
    {
        if (OnUIAppears != null)
        {
            OnUIAppears();
        }
    }

    public event AudioFXHandler OnFade;
    public void FireOnFade()
    {
        if (OnFade != null)
        {
            OnFade();
        }
    }

    public event AudioFXHandler OnPlayMusic;
    public void FireOnPlayMusic()
    {
        if (OnPlayMusic != null)
        {
            OnPlayMusic();
        }
    }

    /// <summary>
    /// Requires a StoryProgressionManager on the same GameObject, since its events start every
    /// stage of this screen. Sections are read here only once, so later changes in FlowControl
    /// aren't seen. Example: storyModeSection 3 gives oldSection 2 and actualSection 3.
    /// </summary>
    void Awake () {
        

        if (lang == null)
        {
            lang = new LanguageManager();
        }

        storyProgressionManager = this.gameObject.GetComponent<StoryProgressionManager>();

        storyProgressionManager.OnEndingCutsceneIntro += StoryProgressionManager_OnEndingCutsceneIntro;
        storyProgressionManager.OnEndingCutsceneOutro += StoryProgressionManager_OnEndingCutsceneOutro;
        storyProgressionManager.OnShowNextOponnent += NextOponnent;
        storyProgressionManager.OnEnableSkip += EnableSkip;
        storyProgressionManager.OnIntroExit += StoryProgressionManager_OnIntroExit;
        storyProgressionManager.OnShowWishlist += storyProgressionManager_OnShowWishlist;

        oldSection = FlowControl.instance.storyModeSection - 1;
        actualSection = FlowControl.instance.storyModeSection;
    }

    private void storyProgressionManager_OnShowWishlist()
    {
        // The Animator is searched from the wishlist object upward through its parents.
        demoWishlist.GetComponentInParent<Animator>().SetTrigger("Open");
    }

    private void StoryProgressionManager_OnEndingCutsceneOutro(Characters _char, CutsceneType _type)
    {
    }

    private void StoryProgressionManager_OnIntroExit()
    {
        IntroIn.SetActive(false);
        IntroOut.SetActive(true);
    }

    /// <summary>
    /// Only the Intro cutscene type starts the first-opponent sequence; other types are ignored.
    /// </summary>
    private void StoryProgressionManager_OnEndingCutsceneIntro(Characters _char, CutsceneType _type)
    {
        if (_type == CutsceneType.Intro){
            FirstOponnent();
        }
    }

    // Use this for initialization
    void Start () {
        // Info and clock are filled before any event-driven stage runs.
        SetInfo();
        UpdateClock();
    }

    void StartGame()
    {
        storyProgressionManager.StartGameDelayed();
    }

    /// <summary>
    /// Path for the intro entrance, while NextOponnent is the path for later sections.
    /// </summary>
    void FirstOponnent()
    {
        SetCharacters();
        EnterScreenFirstTime();
    }

	void NextOponnent()
    {
        SetCharacters();
        EnterScreen();
    }

    /// <summary>
    /// Only the P1 preview is spawned here. P2 follows in FirstStar once the camera delay has
    /// passed.
    /// </summary>
    void EnterScreenFirstTime()
    {
        FireOnPlayMusic();
        CharactersPreviews(FlowControl.instance.selectedCharP1, 0, oldSection, true);
        FirstCameraPosition(true);
    }

    /// <summary>
    /// With _isFirst the camera starts at the star of oldSection, otherwise one star earlier, so
    /// that NextCameraPosition can then tween forward to oldSection. Nothing moves when oldSection
    /// is 0. Example: oldSection 2 with _isFirst false puts the camera at starsPositions[1], and
    /// the tween's from z is set to match.
    /// </summary>
    void FirstCameraPosition(bool _isFirst)
    {
        if (_isFirst)
        {
            if (oldSection > 0)
            {
                cameraObj.transform.position = starsPositions[oldSection].transform.position;
                cameraPos.from = new Vector3(cameraPos.from.x, cameraPos.from.y, starsPositions[oldSection].transform.position.z);
            }
        }
        else
        {
            if (oldSection > 0)
            {
                cameraObj.transform.position = starsPositions[oldSection - 1].transform.position;
                cameraPos.from = new Vector3(cameraPos.from.x, cameraPos.from.y, starsPositions[oldSection - 1].transform.position.z);
            }
        }

        // Only the intro section goes on to FirstStar, one second later.
        if (actualSection == storyProgressionManager.introSection)
        {
            Invoke("FirstStar", 1f);
        }
	}

    /// <summary>
    /// Labels the previous opponent's star, which SetStars writes at index oldSection minus one.
    /// Four seconds later it closes that star and moves the camera.
    /// </summary>
    void EnterScreen()
    {
        FireOnPlayMusic();
		FirstCameraPosition(false);
        SetStars(FlowControl.instance.GetOldOpponent(actualSection), oldSection, oldSection, true, false);
        Invoke("CloseFirstStar", 4f);
    }

    /// <summary>
    /// The guard keeps the index at zero or above. The star's Animator is re-enabled before the
    /// Disable trigger so the trigger is processed.
    /// </summary>
    void CloseFirstStar()
    {
        if (oldSection > 0)
        {
            starsTextsLabel[oldSection - 1].GetComponentInParent<Animator>().enabled = true;
            starsTextsLabel[oldSection - 1].GetComponentInParent<Animator>().SetTrigger(a_Disable);
        }

        FireOnStarOff();
        if (p1Anim != null) { p1Anim.SetTrigger(a_Disappear); }
        if (p2Anim != null) { p2Anim.SetTrigger(a_Disappear); }
        // One second later the camera tweens to the next star.
        Invoke("NextCameraPosition", 1f);
    }

    /// <summary>
    /// When reached from FirstCameraPosition in the intro section, _isEnter is true, so the label
    /// at oldSection itself gets the Initialize trigger. The P2 preview is then spawned and the
    /// fade scheduled.
    /// </summary>
    void FirstStar()
	{
        SetStars(FlowControl.instance.selectedCharP2, oldSection, oldSection, true, (actualSection == storyProgressionManager.introSection));
		CharactersPreviews(FlowControl.instance.selectedCharP2, 1, oldSection, false);
        Invoke("Fade", fadeTimer);

    }

    /// <summary>
    /// Public entry for the next-star stage. It writes the opponent name on star actualSection
    /// minus one with the Active trigger, spawns both previews for the current section, then starts
    /// the same fade chain as FirstStar.
    /// </summary>
    public void NextStar()
    {
        SetStars(FlowControl.instance.selectedCharP2, actualSection, actualSection, false, false);
        CharactersPreviews(FlowControl.instance.selectedCharP1, 0, actualSection, true);
        CharactersPreviews(FlowControl.instance.selectedCharP2, 1, actualSection, false);

        FireOnThunderStar();
        Invoke("Fade", fadeTimer);
    }

    /// <summary>
    /// Fade, AngledCamera and their follow-ups form a timed chain in which each step schedules the
    /// next by name. Renaming a method stops the chain without any compile error.
    /// </summary>
    void Fade()
    {
        fadeAmin.SetTrigger(a_Show);
        FireOnFade();
        Invoke("AngledCamera", angledTimer);
    }

    /// <summary>
    /// Cuts to the versus shot: the angled camera trigger plays, the camera jumps to endingPoint,
    /// scene objects are hidden and both previews get their versus poses. Character audio follows
    /// at 0.5 s and UI audio at 1 s, and the skip button appears after 2 s.
    /// </summary>
    void AngledCamera()
    {
        cameraAnim.SetTrigger(a_Angled);
        cameraObj.transform.position = endingPoint.transform.position;
        
        for (int i = 0; i < closeObjects.Length; i++)
        {
            closeObjects[i].SetActive(false);
        }

        if (p1Anim != null) { p1Anim.SetTrigger(a_Vs_Scene_P1); }
        if (p2Anim != null) { p2Anim.SetTrigger(a_Vs_Scene_P2); }

        Invoke("IntroVersusAnimations", versusTimer);
        Invoke("DelayedCharIntroAudio", 0.5f);
        Invoke("EnableSkip", 2f);
    }

    void IntroVersusAnimations()
    {
        versusAnim.SetTrigger(a_versus);
    }

    void DelayedCharIntroAudio(){
        FireOnCharIn();
        Invoke("DelayedUIAudio", 0.5f);
    }

    void DelayedUIAudio()
    {
        FireOnUIAppears();
    }

    private void InitialCameraPosition()
    {
        if (oldSection > 0)
        {
            cameraPos.from = new Vector3(cameraPos.from.x, cameraPos.from.y, starsPositions[oldSection].transform.position.z);
            cameraPos.to = new Vector3(cameraPos.from.x, cameraPos.from.y, starsPositions[oldSection].transform.position.z);
            cameraPos.PlayForward();
        }
    }

    /// <summary>
    /// Tweens from the current from value to the z of the oldSection star. x and y are copied from
    /// from, so only depth changes. Example: after FirstCameraPosition(false) with oldSection 2,
    /// the camera travels from star 1 to star 2.
    /// </summary>
    private void NextCameraPosition()
    {
        cameraPos.to = new Vector3(cameraPos.from.x, cameraPos.from.y, starsPositions[oldSection].transform.position.z);
        cameraPos.PlayForward();
        FireOnCameraMove();
    }

    /// <summary>
    /// Reached both from the manager's OnEnableSkip event and two seconds after AngledCamera.
    /// Activating the button a second time has no further effect.
    /// </summary>
    void EnableSkip()
    {
        print("EnableSkip");
        skipBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// The opponent name is hidden on the final section, which is 10 when P1 is DBJudge and 8
    /// otherwise. Section 9 shows the opponent's clone name from the localization table instead of
    /// the plain name.
    /// </summary>
    private void SetCharacters(){
        p1CharNameLabel.text = GetName(FlowControl.instance.selectedCharP1);

        if (FlowControl.instance.selectedCharP1 == Characters.DBJudge)
        {
            if (actualSection == 10)
            {
                p2CharNameLabel.text = "???";
            }
            else if (actualSection == 9)
            {
                p2CharNameLabel.text = lang.UIGetRow(GetCloneID(FlowControl.instance.selectedCharP2))._TEXT;
            }
            else
            {
                p2CharNameLabel.text = GetName(FlowControl.instance.selectedCharP2);
            }
        }
        else
        {
            if (actualSection == 8)
            {
                p2CharNameLabel.text = "???";
            }
            else if (actualSection == 9)
            {
                p2CharNameLabel.text = lang.UIGetRow(GetCloneID(FlowControl.instance.selectedCharP2))._TEXT;
            }
            else
            {
                p2CharNameLabel.text = GetName(FlowControl.instance.selectedCharP2);
            }
        }
    }

    /// <summary>
    /// Maps a character to the localization key of its clone variant. A character not listed yields
    /// an empty string.
    /// </summary>
    string GetCloneID(Characters _char){
        string _text = string.Empty;

        switch (_char){
            case Characters.Jack:
                _text = "Jack_Clone";
                break;
            case Characters.Maromba:
                _text = "Maromba_Clone";
                break;
            case Characters.Svet:
                _text = "Svet_Clone";
                break;
            case Characters.Miranda:
                _text = "Miranda_Clone";
                break;
            case Characters.Risa:
                _text = "Risa_Clone";
                break;
            case Characters.Samuel:
                _text = "Sam_Clone";
                break;
            case Characters.Shao:
                _text = "Dong_Clone";
                break;
            case Characters.Ana:
                _text = "Anita_Clone";
                break;
            case Characters.DBJudge:
                _text = "Judge_Clone";
                break;

        }

        return _text;
        
    }



    /// <summary>
    /// Display names are fixed strings here, not localized, and unlisted characters get an empty
    /// name.
    /// </summary>
    string GetName(Characters _char){
        string _text = string.Empty;

        switch (_char){
            case Characters.Jack:
                _text = "Jack Slumber";
                break;
            case Characters.Maromba:
                _text = "Father Maromba";
                break;
            case Characters.Svet:
                _text = "Svet Kanyvel";
                break;
            case Characters.Miranda:
                _text = "Miranda Hut";
                break;
            case Characters.Risa:
                _text = "Risa Akabane";
                break;
            case Characters.Samuel:
                _text = "Sergeant Sam";
                break;
            case Characters.Shao:
                _text = "Shao Dong";
                break;
            case Characters.Ana:
                _text = "Anita Vanilla";
                break;
            case Characters.DBJudge:
                _text = "DB Judge";
                break;

        }

        return _text;
        
    }


    /// <summary>
    /// Spawns a preview puppet for _char at spawn point _index. On the final section (10 when P1 is
    /// DBJudge, else 8) the P2 side gets the question-mark prefab and _char becomes None, so only a
    /// puppet entry for None can change its pose. Otherwise the prefab path comes from the enum
    /// name; for example, Jack loads Characters/Jack/char_Jack_preview.
    /// </summary>
    private void CharactersPreviews(Characters _char, int _index, int _section, bool _isP1){
        print("_section " + _section);
        int _sectionEnd = 8;

        if (FlowControl.instance.selectedCharP1 == Characters.DBJudge)
        {
            _sectionEnd = 10;
        }

        GameObject _charGo;
        if (_section == _sectionEnd && !_isP1)
        {
            _charGo = (GameObject)Resources.Load("Characters/Others/QuestionMark_preview");
            _char = Characters.None;
        }
        else
        {
            _charGo = (GameObject)Resources.Load("Characters/" + _char + "/char_" + _char + "_preview");
        }

        // The loaded prefab is switched off so the copy is created inactive and its components
        // don't start until it is scaled and parented. The prefab is switched back on afterwards.
        _charGo.gameObject.SetActive(false);
        GameObject tempCharGo = Instantiate(_charGo, previewsPositions[_index].transform.position, previewsPositions[_index].transform.rotation);
        tempCharGo.transform.localScale = new Vector3(1, 1, 1);
        // The Animator is stored only when the copy has children, so a childless preview leaves
        // the previous p1Anim or p2Anim in place.
        if (tempCharGo.transform.childCount > 0){
            tempCharGo.transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);
			if (_index == 0)
			{
				p1Anim = tempCharGo.GetComponentInChildren<Animator>();
			}
			else
			{
				p2Anim = tempCharGo.GetComponentInChildren<Animator>();
			}
        }
        // Parenting keeps the world pose, so a preview without a matching puppet entry stays at
        // the spawn point.
        tempCharGo.transform.SetParent(previewsPositions[_index].transform);
        tempCharGo.gameObject.SetActive(true);
        _charGo.gameObject.SetActive(true);

        // The first matching entry sets the local pose for the requested side, with the rotation
        // given as Euler angles.
        for (int i = 0; i < puppetsTransforms.Length; i++){
            if (_char == puppetsTransforms[i].charName && _isP1){
                tempCharGo.transform.localPosition = puppetsTransforms[i].positionTransformP1;
                tempCharGo.transform.localRotation = Quaternion.Euler(puppetsTransforms[i].rotationTransformP1.x, puppetsTransforms[i].rotationTransformP1.y, puppetsTransforms[i].rotationTransformP1.z);
                break;
            }else if (_char == puppetsTransforms[i].charName && !_isP1){
                tempCharGo.transform.localPosition = puppetsTransforms[i].positionTransformP2;
                tempCharGo.transform.localRotation = Quaternion.Euler(puppetsTransforms[i].rotationTransformP2.x, puppetsTransforms[i].rotationTransformP2.y, puppetsTransforms[i].rotationTransformP2.z);
                break;
            }
        }
    }

    /// <summary>
    /// Writes a short opponent name on a star label and fires its Animator. The name becomes ??? on
    /// the final section, which is 10 when P1 is DBJudge and 8 otherwise. When _isFirst and
    /// _isEnter are both set, label _index itself gets Initialize. Otherwise label _index minus one
    /// gets Initialize when _isFirst is set and Active when it isn't. Example: NextStar in section
    /// 4 writes label 3 with Active.
    /// </summary>
    private void SetStars(Characters _char, int _index, int _section, bool _isFirst, bool _isEnter){
        string _text = string.Empty;

        switch (_char){
            case Characters.Jack:
                _text = "Jack";
                break;
            case Characters.Maromba:
                _text = "Maromba";
                break;
            case Characters.Svet:
                _text = "Svet";
                break;
            case Characters.Miranda:
                _text = "Miranda";
                break;
            case Characters.Risa:
                _text = "Risa";
                break;
            case Characters.Samuel:
                _text = "Sgt Sam";
                break;
            case Characters.Shao:
                _text = "Shao";
                break;
            case Characters.Ana:
                _text = "Anita";
                break;
            case Characters.DBJudge:
                _text = "Judge";
                break;
        }

        if (FlowControl.instance.selectedCharP1 == Characters.DBJudge)
        {
            if (_section == 10)
            {
                _text = "???";
            }
        }
        else
        {
            if (_section == 8)
            {
                _text = "???";
            }
        }

        if (_isFirst && _isEnter){
            starsTextsLabel[_index].text = _text;
            // Star Animators are enabled before triggering, as in CloseFirstStar, so the trigger
            // takes effect.
            starsTextsLabel[_index].GetComponentInParent<Animator>().enabled = true;
            if (_isFirst)
            {
                print("INDEX " + _index);
                starsTextsLabel[_index].GetComponentInParent<Animator>().SetTrigger(a_Initialize);
            }
            else
            {
                print("INDEX " + _index);
                starsTextsLabel[_index].GetComponentInParent<Animator>().SetTrigger(a_Active);
            }
        }else{
            starsTextsLabel[_index - 1].text = _text;
            starsTextsLabel[_index - 1].GetComponentInParent<Animator>().enabled = true;
            if (_isFirst)
            {
                print("INDEX " + _index);
                starsTextsLabel[_index - 1].GetComponentInParent<Animator>().SetTrigger(a_Initialize);
            }
            else
            {
                print("INDEX " + _index);
                starsTextsLabel[_index - 1].GetComponentInParent<Animator>().SetTrigger(a_Active);
            }
        }
        FireOnStarIn();
    }

    /// <summary>
    /// The title text goes through two lookups: the popularity row for Popularity_ plus the level
    /// gives a key, and that key's localized row gives the title shown. The nickname comes from
    /// Steam when SteamManager reports it is initialized, and is a fixed label otherwise.
    /// </summary>
    private void SetInfo(){
        playerLevel = FlowControl.instance.popularityLevel;

        if (SteamManager.Initialized)
        {
            UpdateAllPlayerInfo(SteamFriends.GetPersonaName(), playerLevel.ToString(), lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow(popularity + playerLevel)._Name)._TEXT);
        }
        else
        {
            UpdateAllPlayerInfo("Player Stats", playerLevel.ToString(), lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow(popularity + playerLevel)._Name)._TEXT);
        }
    }

    void UpdatePlayerNickname(string _nickname){
        playerNameLabel.text = _nickname;
    }

    void UpdatePlayerLevel(string _level){
        playerLevelLabel.text = _level;
    }

    void UpdatePlayerTitle(string _title){
        playerPhraseLabel.text = _title;
    }

    void UpdateAllPlayerInfo(string _nickname, string _level, string _title){
        UpdatePlayerNickname(_nickname);
        UpdatePlayerLevel(_level);
        UpdatePlayerTitle(_title);
    }

    void UpdateClock()
    {
        // Local time in the current culture's short format, refreshed every frame by Update.
        clocktimeLabel.text = System.DateTime.Now.ToShortTimeString();
    }

    void Update(){
        UpdateClock();
    }

    /// <summary>
    /// Releases assets that are no longer referenced, including preview prefabs loaded through
    /// Resources. It then detaches the intro, outro, next-opponent and skip handlers added in
    /// Awake.
    /// </summary>
    void OnDestroy(){
        Resources.UnloadUnusedAssets();

        storyProgressionManager.OnEndingCutsceneIntro -= StoryProgressionManager_OnEndingCutsceneIntro;
        storyProgressionManager.OnEndingCutsceneOutro -= StoryProgressionManager_OnEndingCutsceneOutro;
        storyProgressionManager.OnShowNextOponnent -= NextOponnent;
        storyProgressionManager.OnEnableSkip -= EnableSkip;
    }
}
