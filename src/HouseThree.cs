/// <summary>
/// Pool three ("House3"); it opens at the king tier.
/// </summary>
public class HouseThree : PoolHouse
{
    protected override PoolType Type { get { return PoolType.three; } }
}
