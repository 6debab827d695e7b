/// <summary>
/// The gift offer of a fish upgrade short of items; the buy callback runs after a paid purchase.
/// </summary>
public class GiftPanel : Gift2Panel
{
    public void SetInfo(int giftId)
    {
        SetGiftId(giftId);
    }

    public void SetBuyCallBack(SystemTools.VoidCallBack call)
    {
        SetGoldCall(call);
    }
}
