/// <summary>
/// Enum to handle the Extras menu navigation states
/// </summary>
public enum ExtrasNavegation
{
    /// <summary>
    /// MainNavegation is 0 and the default. PopupExit is 14.
    /// </summary>
    MainNavegation,
    CharsNavegation,
    CharsSubMenu,
    SkinList,
    CharacterConceptList,
    CharacterAudio,
    CharacterStory,
    Music,
    Others,
    GutsTeam,
    InFullScreenImage,
    InFullScreenVideo,
    Stages,
    StagesSubMenu,
    PopupExit,
}
