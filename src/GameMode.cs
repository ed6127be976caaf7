/// <summary>
/// Lists top-level game modes, from story to network, with None at zero.
/// </summary>
public enum GameMode
{
    None,
    StoryMode,
    VersusMode,
    TrainingRoom,
    NetworkGame,
}
