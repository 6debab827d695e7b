/*
 * Icon item of the Prompt package's "wupin" component, whose loader shows a Main-package image
 * looked up by name.
 */
using FairyGUI;
using Talvenor.Prompt;

public class ItemFishPropExt1 : UI_wupin
{
	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
		this.m_prop_icon = base.GetChildAt(0).asLoader;
	}

	public static ItemFishPropExt1 CreateInstance()
	{
		// The cast holds only when this class is registered as the extension for that component.
		return (ItemFishPropExt1)UIPackage.CreateObject("Prompt", "wupin");
	}

	public void SetIcon(string name)
	{
		this.m_prop_icon.url = UIPackage.GetItemURL("Main", name);
	}
}
