using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using FairyGUI;
using Xunit;

/// <summary>The FairyGUI packages as the panels load them.</summary>
public class ViewTests
{
    /// <summary>
    /// Every panel's root view, from the PackageDat the panel itself gives, is created as the class
    /// its package's binder registers, with every view field that class looks up present and each
    /// on a child of its own, down through the nested view classes.
    /// </summary>
    [Fact]
    public void EveryPanelsViewIsBuiltAsItsBoundClassWithAllItsFields()
    {
        World.Reset();
        Type[] panels = typeof(BasePanelManager).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(BasePanelManager)) && !t.IsAbstract).ToArray();
        foreach (Type panel in panels)
        {
            object blank = RuntimeHelpers.GetUninitializedObject(panel);
            var dat = (PackageDat)panel.GetProperty("package", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(blank);
            UIPackage.AddPackage(dat.m_path);
            GObject view = UIPackage.CreateObject(dat.m_packageName, dat.m_componentName);
            Assert.True(view != null, panel.Name + ": no component " + dat.m_componentName);
            Type bound = typeof(GameBinderInit).Assembly.GetTypes().FirstOrDefault(t =>
                t.GetField("URL")?.GetValue(null) as string == UIPackage.GetItemURL(dat.m_packageName, dat.m_componentName));
            if (bound != null) Assert.IsType(bound, view);
            CheckFields(view, panel.Name);
        }
    }

    private static void CheckFields(object view, string path)
    {
        var held = new System.Collections.Generic.HashSet<object>();
        foreach (FieldInfo f in view.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (!f.Name.StartsWith("m_")) continue;
            object value = f.GetValue(view);
            Assert.True(value != null, path + "." + f.Name + " is missing from the view");
            Assert.True(held.Add(value), path + "." + f.Name + " holds the child of another field");
            if (value is GComponent && value.GetType().Namespace != null && value.GetType().Namespace.StartsWith("Talvenor"))
                CheckFields(value, path + "." + f.Name);
        }
    }
}
