/// <summary>
/// Pool two ("House2"); it opens at the gold tier.
/// </summary>
public class HouseTwo : PoolHouse
{
    protected override PoolType Type { get { return PoolType.two; } }
}
