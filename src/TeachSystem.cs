/// <summary>Which tutorials are done (TeachData) and the tutorial lines.</summary>
public class TeachSystem : Singleton<TeachSystem>
{
    /// <summary>
    /// The flags are loaded once, when the singleton is made, with a new TeachData if nothing is
    /// saved under "TeachData"; Save writes m_data back under that same key.
    /// </summary>
    private TeachData m_data = SystemTools.SystemTools.Load("TeachData", new TeachData());

    private void Save()
    {
        SystemTools.SystemTools.Save("TeachData", m_data);
    }

    public TeachData GetData()
    {
        return m_data;
    }

    /// <summary>The tutorial line with that id.</summary>
    public Game_teachPlot GetTeachPlit(int id)
    {
        return ReadXml.Instance.m_teachPlot[id];
    }

    /// <summary>
    /// Tools.roleGoinLevel calls this on every level entry, so the flag is saved each time. Like
    /// the other setters here, it only sets a flag to true and saves at once; nothing in this class
    /// clears a flag.
    /// </summary>
    public void FirstGame()
    {
        m_data.m_firstGame = true;
        Save();
    }

    public void BoxTeach()
    {
        m_data.m_box = true;
        Save();
    }

    public void RankTeach()
    {
        m_data.m_rank = true;
        Save();
    }

    public void LevelOneTeach()
    {
        m_data.m_levelOne = true;
        Save();
    }

    public void LevelTwoTeach()
    {
        m_data.m_levelTwo = true;
        Save();
    }

    public void LevelThreeTeach()
    {
        m_data.m_levelThree = true;
        Save();
    }

    public void MotorTeach()
    {
        m_data.m_motor = true;
        Save();
    }

    public void BuildTeach()
    {
        m_data.m_build = true;
        Save();
    }

    public void PathTeach()
    {
        m_data.m_path = true;
        Save();
    }
}
