/// <summary>
/// Plain data holder for a player's account fields and counters, with no logic.
/// </summary>
public class ServerPlayer
{
    public string id;
    public string nickName;
    public string email;
    public string password;
    public string playFabID;
    public int winRate;
    public int defeatsRate;
    public int fansCount;
}
