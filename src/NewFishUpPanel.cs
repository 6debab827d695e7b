using FairyGUI;
using Talvenor.FishBox;
using UnityEngine;

/// <summary>
/// 鱼缸：拥有的鱼在缸里游动，产出满了出现气泡，下方是每种鱼的升级卡片
/// </summary>
public class NewFishUpPanel : BasePanelManager
{
    private UI_yugang_main m_panel;
    private GameObject m_tank;
    private SystemTools.VoidCallBack m_closeCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/FishBox", "FishBox", "yugang_main"); }
    }

    /// <summary>
    /// Loads the packages the cards use and binds the tank's widgets to their classes.
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Cover");
        UIPackage.AddPackage("fairyGui/Prompt");
        UIPackage.AddPackage("fairyGui/Main");
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "yg_price"), typeof(ItemFishPriceExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "yg_bx"), typeof(ItemFishPropExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_siyang"), typeof(ItemFishUpExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt", "wupin"), typeof(ItemFishPropExt1));
    }

    public void SetCloseBack(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    /// <summary>
    /// The fish swim in UI pixels inside the graph, so their bars and bubbles share its origin.
    /// </summary>
    protected override void ViewInit()
    {
        m_panel = (UI_yugang_main)m_mainView.ui;
        m_panel.m_btn_close.onClick.Add(ClosePanel);
        m_tank = new GameObject("yugang");
        m_panel.m_graph_fish.SetNativeObject(new GoWrapper(m_tank));
        foreach (int fishId in ReadXml.Instance.m_fishInfo.Keys)
        {
            if (Singleton<FishSystem>.GetInstance().GetFishData(fishId).m_have)
            {
                GameObject fish = (GameObject)Instantiate(Resources.Load<GameObject>("modelPref/Fish/" + fishId), m_tank.transform);
                fish.AddComponent<FishAction>().FishId = fishId;
                AddPrice(fishId, fish);
            }
        }
        InitCards();
    }

    /// <summary>
    /// One card per fish, owned or not; a bought gift rebuilds them with the new counts.
    /// </summary>
    private void InitCards()
    {
        foreach (GObject card in m_panel.m_con_up.GetChildren())
        {
            card.Dispose();
        }
        foreach (int fishId in ReadXml.Instance.m_fishInfo.Keys)
        {
            ItemFishUpExt card = (ItemFishUpExt)UIPackage.CreateObject("Cover", "yc_siyang");
            card.name = fishId.ToString();
            card.SetItemInfo(fishId, InitCards);
            m_panel.m_con_up.AddChild(card);
        }
    }

    /// <summary>
    /// A full bar turns into a bubble, unless the farm shows that cycle as drops; taking the
    /// bubble's items starts a new bar.
    /// </summary>
    private void AddPrice(int fishId, GameObject fish)
    {
        ItemFishPriceExt price = (ItemFishPriceExt)UIPackage.CreateObject("FishBox", "yg_price");
        price.SetItemInfo(fishId, fish, () =>
        {
            if (!Singleton<FishSystem>.GetInstance().ShowFishProp(fishId, this))
                return;
            price.Dispose();
            ItemFishPropExt prop = (ItemFishPropExt)UIPackage.CreateObject("FishBox", "yg_bx");
            prop.SetItemInfo(fishId, fish, () =>
            {
                prop.Dispose();
                AddPrice(fishId, fish);
            });
            m_panel.m_con_price.AddChild(prop);
        });
        m_panel.m_con_price.AddChild(price);
    }

    /// <summary>
    /// Public so the level-3 tutorial can close the tank itself.
    /// </summary>
    public void ClosePanel()
    {
        AudioManager.Instance.Play(137);
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }
}
