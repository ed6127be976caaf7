/// <summary>
/// Lists channel configuration kinds (anonymous, standard and ambisonic) with values zero to two.
/// </summary>
public enum AkChannelConfigType
{
    AK_ChannelConfigType_Anonymous,
    AK_ChannelConfigType_Standard,
    AK_ChannelConfigType_Ambisonic,
}
