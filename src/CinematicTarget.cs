/// <summary>
/// Lists possible targets for cinematics, such as player, opponent or center, with None at zero.
/// </summary>
public enum CinematicTarget
{
    None,
    Player,
    Opponent,
    Center,
    AdditionalTarget,
    Attacker
};
