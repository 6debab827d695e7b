/// <summary>
/// 新路教学：参观的路修好后第一次进入鱼场时显示
/// </summary>
public class PathTeachPanel : BuildTeachPanel
{
    /// <summary>
    /// Reports the finished path teach to the shared TeachSystem instance, which is made on first
    /// use.
    /// </summary>
    protected override int TeachType
    {
        get { return 2; }
    }

    protected override void TeachFinish()
    {
        Singleton<TeachSystem>.GetInstance().PathTeach();
    }
}
