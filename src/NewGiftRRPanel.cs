/// <summary>
/// The gift offer of the hearts, the visit and the locked map level.
/// </summary>
public class NewGiftRRPanel : Gift2Panel
{
    public void SetFaceInfo(int giftId)
    {
        SetGiftId(giftId);
    }
}
