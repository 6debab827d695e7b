/*
 * Grants a list of won items as soon as SetProp receives it, then shows one row per item through
 * the list's renderer. Call SetProp after CreatePanel, because ViewInit sets up the renderer.
 * Closing runs the chained close callbacks.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Prompt;

/// <summary>
/// Shows won items, one row each with its icon and count, and adds them to the inventory when
/// they are given, so each list is granted once.
/// </summary>
public class FishPropPanel : BasePanelManager
{
    private UI_huode_main m_panel;
    private List<itemInfo> m_allProp;
    private SystemTools.VoidCallBack m_closeCallBack;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Prompt", "Prompt", "huode_main"); }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override void ExtendInit()
    {
        // This loads after the panel's own package and before its view is made.
        UIPackage.AddPackage("fairyGui/Main");
    }

    protected override void ViewInit()
    {
        m_panel = (UI_huode_main)m_mainView.ui;
        m_panel.m_list_prop.itemRenderer = RenderProp;
        m_panel.m_btn_close.onClick.Add(OnCloseClick);
    }

    public void SetProp(List<itemInfo> allProp)
    {
        m_allProp = allProp;
        for (int i = 0; i < allProp.Count; i++)
        {
            // Each call grants its whole list, so pass a reward list only once.
            ItemSystem.GetInstance().PlusItem(allProp[i].itemid, allProp[i].itemnum);
        }
        // Setting numItems makes the list call RenderProp for each index, so m_allProp must
        // already hold the list.
        m_panel.m_list_prop.numItems = allProp.Count;
    }

    private void RenderProp(int index, GObject obj)
    {
        UI_huode_ban item = (UI_huode_ban)obj;
        item.m_prop_icon.url = ItemSystem.GetInstance().GetItemIcon(m_allProp[index].itemid);
        // An itemnum of 500 shows "x500".
        item.m_font_num.text = "x" + m_allProp[index].itemnum;
    }

    private void OnCloseClick()
    {
        // Destroy waits until the end of the frame at the least, so the callbacks below still run.
        OnClosePanel();
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
