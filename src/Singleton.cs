/// <summary>
/// One shared instance per type, made on first use; a system derives from Singleton of itself, so
/// both X.GetInstance() and Singleton&lt;X&gt;.GetInstance() reach it.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T m_instance;

    public static T GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new T();
        }
        return m_instance;
    }
}
