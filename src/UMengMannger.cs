/// <summary>Analytics events, sent to the platform's analytics service.</summary>
public class UMengMannger : SingletonRenvilin<UMengMannger>
{
    /// <summary>
    /// Each method sends one event named after the method, with its argument as text, or an empty
    /// string where it takes none.
    /// </summary>
    public void playerStartLevel(string levelId)
    {
        Sdk.Analytics.Send("playerStartLevel", levelId);
    }

    public void logVisitorsCout()
    {
        Sdk.Analytics.Send("logVisitorsCout", "");
    }

    public void logHouseUpLevel(int toolId)
    {
        Sdk.Analytics.Send("logHouseUpLevel", toolId.ToString());
    }

    public void MP_FristGoinGame()
    {
        Sdk.Analytics.Send("MP_FristGoinGame", "");
    }

    public void MP_ClickStartGame()
    {
        Sdk.Analytics.Send("MP_ClickStartGame", "");
    }

    /// <summary>
    /// Enum.ToString sends the value's name, not its number.
    /// </summary>
    public void logPlayerOpenTryPlayCount(RoleTryPlayType type)
    {
        Sdk.Analytics.Send("logPlayerOpenTryPlayCount", type.ToString());
    }
}
