/// <summary>
/// Enumeration that defines all possible game modes.
/// </summary>
public enum GameModeType
{ 
    SinglePlayer_Pratice,
    SinglePlayer_Tutorial,
    SinglePlayer_IA,
    SinglePlayer_StoryMode,
    Multiplayer_LocalVersus,
    Multiplayer_OnlineNormal,
    Multiplayer_OnlineRanked,
    Multiplayer_OnlineFriendly,
    SinglePlayer_Arcade,
    SinglePlayer_GutsWarmUp,
    SinglePlayer_VSHost,
    Unknown,
    /// <summary>
    /// StoryMode is its own value, 12, and is not an alias for SinglePlayer_StoryMode, which is 3.
    /// </summary>
    StoryMode,
    /// <summary>
    /// BaseTraining, LocalTraining, SinglePlayer_TrainingMode and TrainingRoomMirror all reuse
    /// SinglePlayer_Pratice's value 0, so they compare equal to it and to each other.
    /// </summary>
    BaseTraining = SinglePlayer_Pratice,
    LocalTraining = SinglePlayer_Pratice,
    SinglePlayer_TrainingMode = SinglePlayer_Pratice,
    TrainingRoomMirror = SinglePlayer_Pratice
}
