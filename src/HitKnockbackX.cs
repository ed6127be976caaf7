/// <summary>
/// Lists horizontal knockback strengths in ascending order, from Zero up to VeryHigh.
/// </summary>
public enum HitKnockbackX
{
    Zero = 0,
    Low,
    Mid,
    High,
    VeryHigh,
}
