/// <summary>
/// Lists distance bands from VeryClose to VeryFar, along with Any at zero and Other last.
/// </summary>
public enum CharacterDistance
{ 
    Any,
    VeryClose,
    Close,
    Mid,
    Far,
    VeryFar,
    Other
}
