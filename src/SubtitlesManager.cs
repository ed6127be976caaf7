/*
 * Shows timed subtitles over cutscene video, and single narration lines, in story, ending and
 * extras scenes. On a cutscene event, OnCutscenePlay sets the type and SetupNextG2UValues loads
 * the next G2U row, keyed by character, cutscene type and index. FixedUpdate compares the movie's
 * playback position with that row's bounds: it shows the text at the start, then clears it and
 * loads the next row at the end. This continues until no row is found. Narration events instead
 * show one LanguageManager line, keyed by character, voice-over ID and Before/After.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SubtitlesManager : MonoBehaviour {

    /// <summary>
    /// timeStart and timeEnd are in milliseconds, built in SetupNextG2UValues. text is filled by
    /// SetSubtitleText before FixedUpdate shows it.
    /// </summary>
    public class Subtitle {
        public int index;
        public UInt64 timeStart;
        public UInt64 timeEnd;
        public string text;
    }

    [Header("References")]
    public Text subtitleLabel;
    public CutsceneManager cutsceneManager;

    bool videoPlaying;
    bool showingSubtitle;

    string currentCharName;

    CutsceneType cutsceneType;

    TimeSpan currentTimeSpan;

    Subtitle currentSubtitle = new Subtitle();
    Google2u.G2U_SubtitlesRow currentSubtitlesRow;

    LanguageManager lang;
    StoryProgressionManager storymanager;
    EndGameManager endgamemanager;

    public UILabel subtitleLabelNGUI;

    public bool isStoryScene = false;
    public bool isExtrasScene;

    LateralBar lateralBar;

    void Awake() {

        if (cutsceneManager != null)
            cutsceneManager.OnCutscenePlay += OnCutscenePlay;

        storymanager = FindObjectOfType<StoryProgressionManager>();
        if (storymanager != null)
            storymanager.OnNarrationStart += Storymanager_OnNarrationStart;
        
        endgamemanager = FindObjectOfType<EndGameManager>();
        if (endgamemanager != null)
            endgamemanager.OnNarrationStart += Storymanager_OnNarrationStart;

        // Read once here from the P1 selection. Extras scenes build their keys from the LateralBar
        // selection instead.
        currentCharName = Singleton<FlowControl>.instance.selectedCharP1.ToString();

        if (isExtrasScene)
            lateralBar = FindObjectOfType<LateralBar>();

    }

    private void OnDestroy() {
        if (cutsceneManager != null)
            cutsceneManager.OnCutscenePlay -= OnCutscenePlay;
        if (storymanager != null)
            storymanager.OnNarrationStart -= Storymanager_OnNarrationStart;
        if (endgamemanager != null)
            endgamemanager.OnNarrationStart -= Storymanager_OnNarrationStart;
    }

    void Storymanager_OnNarrationStart() {
        SetupNextG2UNarrationValues();
    }

    void FixedUpdate() {
        if (videoPlaying) {
            if (cutsceneManager.movieController.player.isFrameAvailable) {
                // The position is frameInfo.time × 1000 / framerateN, compared against millisecond
                // bounds. showingSubtitle keeps each branch from firing more than once per row.
                if (((float)cutsceneManager.movieController.player.frameInfo.time * 1000) / (float)cutsceneManager.movieController.player.movieInfo.framerateN >= currentSubtitle.timeStart && !showingSubtitle) {
                    SetSubtitle(currentSubtitle.text);
                }
                if (((float)cutsceneManager.movieController.player.frameInfo.time * 1000) / (float)cutsceneManager.movieController.player.movieInfo.framerateN >= currentSubtitle.timeEnd && showingSubtitle) {
                    ClearSubtitle();
                    SetupNextG2UValues();
                }
            }
                
        }
    }

    void SetupNextG2UValues() {

        // The index is incremented before the lookup, so a fresh Subtitle (index 0) first loads
        // the row keyed "<char>_<type>_1".
        currentSubtitle.index++;

        if(isExtrasScene)
            currentSubtitlesRow = Google2u.G2U_Subtitles.Instance.GetRow(lateralBar.GetSelectedCharacter() + "_" + cutsceneType + "_" + currentSubtitle.index);
        else
            currentSubtitlesRow = Google2u.G2U_Subtitles.Instance.GetRow(currentCharName + "_" + cutsceneType + "_" + currentSubtitle.index);
        // A missing row ends the sequence: clearing videoPlaying stops FixedUpdate's checks until
        // the next cutscene starts.
        if (currentSubtitlesRow == null) {
            print("Subtitles Ended! (Since no ROW was found for subtitles)");
            videoPlaying = false;
            return;
        }

        // The first five characters are read as minutes:seconds behind a zero hour. Everything
        // after index 6 counts in units of 100 ms. For example, "01:23.4" parses to 83000 ms plus
        // 4 × 100, giving 83400.
        currentTimeSpan = TimeSpan.Parse("00:" + currentSubtitlesRow._TimeStart.Substring(0, 5));
        currentSubtitle.timeStart = Convert.ToUInt64(currentTimeSpan.TotalMilliseconds) + (Convert.ToUInt64(currentSubtitlesRow._TimeStart.Substring(6)) * 100);

        currentTimeSpan = TimeSpan.Parse("00:" + currentSubtitlesRow._TimeEnd.Substring(0, 5));
        currentSubtitle.timeEnd = Convert.ToUInt64(currentTimeSpan.TotalMilliseconds) + (Convert.ToUInt64(currentSubtitlesRow._TimeEnd.Substring(6)) * 100);

        SetSubtitleText();

    }

    /// <summary>
    /// Story scenes use the "Before" line and others use "After", giving a key such as
    /// "&lt;char&gt;_&lt;voiceOverID&gt;_Before". Extras scenes show nothing.
    /// </summary>
    void SetupNextG2UNarrationValues() {
        string action = "After";

        if (isStoryScene)
            action = "Before";

        if (isExtrasScene)
        {
        }
        else
            SetSubtitleText(currentCharName + "_" + Singleton<FlowControl>.instance.storymodeVoiceOverID + "_" + action);
    }

    void SetSubtitle(string subtitle) {
        if (subtitleLabel != null && !subtitleLabel.gameObject.activeSelf)
            subtitleLabel.gameObject.SetActive(true);

        if (subtitleLabel != null)
            subtitleLabel.text = subtitle;

        showingSubtitle = true;
    }
    void ClearSubtitle() {
        // The label is activated even while clearing, so it stays visible with empty text. Only
        // CloseSubtitle hides it.
        if (subtitleLabel != null && !subtitleLabel.gameObject.activeSelf)
            subtitleLabel.gameObject.SetActive(true);

        if (subtitleLabel != null)
            subtitleLabel.text = string.Empty;
        

        showingSubtitle = false;
    }

    public void CloseSubtitle() {
        if (subtitleLabel != null) {
            subtitleLabel.gameObject.SetActive(false);
        }
    }

    void OnCutscenePlay(CutsceneType type) {

        // Only story and extras scenes reset the Subtitle object. Elsewhere its index carries on
        // from the last row loaded.
        if (isStoryScene || isExtrasScene) {
            if (!subtitleLabel.gameObject.activeSelf)
                subtitleLabel.gameObject.SetActive(true);

            ClearSubtitle();
            currentSubtitle = new Subtitle();
        }

        // Set before the first lookup, which clears it again if the cutscene has no first row.
        videoPlaying = true;
        cutsceneType = type;

        SetupNextG2UValues();

    }

    /// <summary>
    /// Stores the text for the current index in currentSubtitle rather than displaying it;
    /// FixedUpdate shows it once the start time is reached. LanguageManager is created on first
    /// use.
    /// </summary>
    public void SetSubtitleText() {

        if (lang == null)
            lang = new LanguageManager();

        if (isExtrasScene)
            currentSubtitle.text = lang.UIGetRow(lateralBar.GetSelectedCharacter() + "_" + cutsceneType + "_" + currentSubtitle.index)._TEXT;
        else
            currentSubtitle.text = lang.UIGetRow(currentCharName + "_" + cutsceneType + "_" + currentSubtitle.index)._TEXT;

    }

    /// <summary>
    /// Writes straight to a label: the uGUI Text in story and extras scenes, the NGUI label
    /// everywhere else.
    /// </summary>
    public void SetSubtitleText(string _id) {

        if (lang == null)
            lang = new LanguageManager();

        if (isStoryScene || isExtrasScene) {

            if (!subtitleLabel.gameObject.activeSelf)
                subtitleLabel.gameObject.SetActive(true);
            subtitleLabel.text = lang.UIGetRow(_id)._TEXT;

        }
        else{

            if (!subtitleLabelNGUI.gameObject.activeSelf)
                subtitleLabelNGUI.gameObject.SetActive(true);
            subtitleLabelNGUI.text = lang.UIGetRow(_id)._TEXT;
        }  

    }
}
