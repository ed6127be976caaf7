/// <summary>
/// Represents the way damage is calculated and how it is subtracted from a character's health.
/// </summary>
public enum DamageType { Percentage, Points, Percentual = Percentage };
