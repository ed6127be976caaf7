/// <summary>
/// Lists camera phases across a match: start, standard, special and end game.
/// </summary>
public enum CamState
{
    StartGame, Standard, Special, EndGame
}
