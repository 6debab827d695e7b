/// <summary>Which maps are open. Only map 0 has a lock: buying its gift (MAP_GIFT_ID) opens it.</summary>
public class LevelSystem : Singleton<LevelSystem>
{
    /// <summary>True when the map is open.</summary>
    public bool GetMapLock(int mapIndex)
    {
        return mapIndex != 0 || Singleton<ShopSystem>.GetInstance().GiftIsBuy(GameDefine.MAP_GIFT_ID);
    }
}
