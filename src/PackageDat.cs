/// <summary>
/// Where a panel's view comes from: the package's Resources path, the package name and the root
/// component's name.
/// </summary>
public class PackageDat
{
    public readonly string m_path;
    public readonly string m_packageName;
    public readonly string m_componentName;

    public PackageDat(string path, string packageName, string componentName)
    {
        m_path = path;
        m_packageName = packageName;
        m_componentName = componentName;
    }
}
