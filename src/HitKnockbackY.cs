/// <summary>
/// Lists vertical knockback strengths, Zero through VeryHigh, with values zero to four.
/// </summary>
public enum HitKnockbackY
{
    Zero = 0,
    Low,
    Mid,
    High,
    VeryHigh,
}
