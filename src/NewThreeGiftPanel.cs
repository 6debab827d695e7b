/// <summary>
/// The three gift packs offered after a ranked loss.
/// </summary>
public class NewThreeGiftPanel : Gift2Panel
{
    protected override void ViewInit()
    {
        base.ViewInit();
        ShowGift(1107, 1125, 1127);
    }
}
