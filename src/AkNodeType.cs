/// <summary>
/// Gives node kinds: default (0) or bus (1).
/// </summary>
public enum AkNodeType
{
    AkNodeType_Default,
    AkNodeType_Bus,
}
