/// <summary>In-run analytics events, sent to the platform's analytics service.</summary>
public class GamingMannger : SingletonRenvilin<GamingMannger>
{
    public void onOpenTalvenorPack(bool open, TalvenorPackType type)
    {
        Sdk.Analytics.Send("onOpenTalvenorPack", open + " " + type);
    }
}
