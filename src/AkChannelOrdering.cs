/// <summary>
/// Gives two channel ordering choices: standard (0) or run-time (1).
/// </summary>
public enum AkChannelOrdering
{
    ChannelOrdering_Standard,
    ChannelOrdering_RunTime,
}
