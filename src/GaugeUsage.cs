/// <summary>
/// Lists gauge amounts from None to All in quarters, with Any at zero.
/// </summary>
public enum GaugeUsage
{
    Any,
    None,
    Quarter,
    Half,
    ThreeQuarters,
    All
}
