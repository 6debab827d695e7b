/// <summary>Fixed game values.</summary>
public static class GameDefine
{
    /// <summary>Base forward speed in units per second, before Global's AddSpeed.</summary>
    public const float MOVE_SPEED = 10f;
}
