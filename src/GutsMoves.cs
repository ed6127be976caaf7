/// <summary>
/// Lists guts move identifiers for each face button, in plain, NoLimb and Cotoco variants.
/// </summary>
public enum GutsMoves
{
    None,
    A, 
    B, 
    X,
    Y,
    A_NoLimb,
    B_NoLimb,
    X_NoLimb,
    Y_NoLimb,
    A_Cotoco,
    B_Cotoco,
    X_Cotoco,
    Y_Cotoco,
}
