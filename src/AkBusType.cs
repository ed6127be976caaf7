/// <summary>
/// Numbers bus kinds from 1, so Primary is implicitly 2.
/// </summary>
public enum AkBusType
{
    AkBusType_Master = 1,
    AkBusType_Primary,
}
