/// <summary>
/// Plays story-progression cutscene sounds from events raised by the UI_StoryProgression component
/// on the same GameObject, which must be present because Awake and OnDestroy use it without a null
/// check. Each visual event maps to a fixed number. StoryProgressionFX pads that number to two
/// digits and appends it to a shared prefix to form the event name. A separate event starts the
/// submenu music, which OnDestroy stops by the same event name.
/// </summary>
public class AudioUIStoryProgression : AudioCutsceneController
{
    /// <summary>
    /// Event names are this prefix plus a two-digit number, so any numbered event added to the
    /// audio bank must follow the same pattern.
    /// </summary>
    const string storyFx = "Play_ui_menu_story_progression_";

    UI_StoryProgression storyProgression;

    // Use this for initialization
    void Awake()
    {
        storyProgression = gameObject.GetComponent<UI_StoryProgression>();

        storyProgression.OnCharIn += storyProgression_OnCharIn;
        storyProgression.OnStarIn += storyProgression_OnStarIn;
        storyProgression.OnStarOff += storyProgression_OnStarOff;
        storyProgression.OnCameraMove += StoryProgression_OnCameraMove;
        storyProgression.OnThunderStar += StoryProgression_OnThunderStar;
        storyProgression.OnUIAppears += StoryProgression_OnUIAppears;
        storyProgression.OnFade += StoryProgression_OnFade;

        storyProgression.OnPlayMusic += StoryProgression_OnPlayMusic;
    }

    void StoryProgression_OnPlayMusic()
    {
        PlayMusic();
    }

    void StoryProgression_OnFade()
    {
        StoryProgressionFX(5);
    }

    void StoryProgression_OnUIAppears()
    {
        StoryProgressionFX(7);
    }

    void StoryProgression_OnThunderStar()
    {
        StoryProgressionFX(4);
    }

    void StoryProgression_OnCameraMove()
    {
        StoryProgressionFX(2);
    }

    void storyProgression_OnStarOff()
    {
        StoryProgressionFX(1);
    }

    void storyProgression_OnStarIn()
    {
        StoryProgressionFX(3);
    }

    void storyProgression_OnCharOff()
    {

    }

    void storyProgression_OnCharIn()
    {
        StoryProgressionFX(6);
    }

    /// <summary>
    /// ToString("00") zero-pads the index: StoryProgression_OnFade passes 5, which plays
    /// "Play_ui_menu_story_progression_05".
    /// </summary>
    void StoryProgressionFX(int _index)
    {
        PlayEvent(storyFx + _index.ToString("00"));
    }

    void PlayMusic()
    {
        PlayEvent("Play_music_menu_submenu");
    }

    void OnDestroy()
    {
        storyProgression.OnCharIn -= storyProgression_OnCharIn;
        storyProgression.OnStarIn -= storyProgression_OnStarIn;
        storyProgression.OnStarOff -= storyProgression_OnStarOff;
        storyProgression.OnCameraMove -= StoryProgression_OnCameraMove;
        storyProgression.OnThunderStar -= StoryProgression_OnThunderStar;
        storyProgression.OnUIAppears -= StoryProgression_OnUIAppears;
        storyProgression.OnFade -= StoryProgression_OnFade;
        storyProgression.OnPlayMusic -= StoryProgression_OnPlayMusic;

        // Stops the submenu music started by PlayMusic, using the same event name, so it does not
        // keep playing after this object is gone.
        StopEvent("Play_music_menu_submenu", 1);
    }
}
