/// <summary>
/// Holds a callback type, the sending Unity GameObject, and an untyped info object.
/// </summary>
public struct AkEventCallbackMsg
{
    public AkCallbackType type;
    public UnityEngine.GameObject sender;
    public System.Object info;
}
