/// <summary>
/// Lists two juggle-decay modes, and ByComboCounter is an alias with ComboHits's value.
/// </summary>
public enum AirJuggleDeteriorationType
{
    ComboHits,
    AirHits,
    ByComboCounter = ComboHits,
}
