/// <summary>
/// Lists connection kinds: Direct is zero and the three send kinds are separate bit values.
/// </summary>
public enum AkConnectionType
{
    ConnectionType_Direct,
    ConnectionType_GameDefSend = 1,
    ConnectionType_UserDefSend = 2,
    ConnectionType_CrossDeviceSend = 4,
}
