/// <summary>
/// Represents different types of combat stances during a match.
/// </summary>
public enum CombatStances
{ 
    /// <summary>
    /// Stance1 is 0, so each value is one less than the number in its name.
    /// </summary>
    Stance1,
    Stance2,
    Stance3,
    Stance4,
    Stance5,
    Stance6,
    Stance7,
    Stance8,
    Stance9,
    Stance10,
    Stance11,
    Stance12,
    Stance13,
    Stance14,
    Stance15,
    Stance16,
    Stance0
};
