/*
 * Plays the reward reveal for an opened box. A model chosen by box type drops in and opens, and
 * each tap shows one item from the list given to SetProp, adds it to the inventory and animates
 * the owned count upward. Timing is a chain of Invoke delays and animation callbacks that ends by
 * re-binding the tap, so reveals cannot overlap. After the last item a tap closes the panel, runs
 * the registered callbacks, closes the banner ad and releases the render image.
 */
using UnityEngine;
using System.Collections.Generic;
using Talvenor.Box;
using DG.Tweening;
using SystemTools;
using FairyGUI;

public class BoxPropPanel : BasePanelManager
{
    private UI_Box_open m_box;

    /// <summary>
    /// Rewards to reveal in order, where m_index is the next one to show.
    /// </summary>
    protected List<random_item> m_allProp;

    protected int m_index;

    private GameObject m_boxModel;

    private BoxAction m_boxAction;

    private RenderImage m_boxImg;

    private int m_propNum;

    private int m_haveNum;

    private BoxType m_type;

    private SystemTools.VoidCallBack m_closeCallBack;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Box", "Box", "Box_open");
        }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    /// <summary>
    /// ShowModel runs one second later and reads m_type, so SetProp has to be called before then.
    /// </summary>
    protected override void ViewInit()
    {
        m_box = (UI_Box_open)m_mainView.ui;
        m_boxImg = new RenderImage(m_box.m_graph_box);
        PlayOpenPanelAni();
        Invoke("ShowModel", 1.0f);
        if(SDKMannger.Instance.getIsOpneForceAD())
        {
            SDKMannger.Instance.onCreateBannerAD();
        }
    }

    protected void ShowModel()
    {
        string model = string.Empty;
        // A type other than these three leaves the model name empty.
        switch(m_type)
        {
            case BoxType.FREE:
                model = "box_07";
                break;
            case BoxType.MISSION:
                model = "box_08";
                break;
            case BoxType.DIAMOND:
                model = "box_05";
                break;
        }
        m_boxModel = m_boxImg.LoadBoxModel(model);
        m_boxAction = m_boxModel.GetComponentInChildren<BoxAction>();
        m_boxImg.SetRenderImagePos(new Vector3(-0.01f, 0.06f, 1.15f));
        m_boxImg.SetRotate(Quaternion.Euler(new Vector3(-1.6f, -13f, 2.5f)));
        // The model starts high and slides down over 0.2 s, and ShowBoxEff is scheduled at 0.21 s,
        // just after the drop ends.
        DOTween.To(() => m_boxImg.RenderImagePos, x =>{m_boxImg.RenderImagePos = x; }, new Vector3(-0.01f, -0.21f, 1.15f), 0.2f);
        m_boxAction.PlayDown();
        Invoke("ShowBoxEff", 0.21f);
    }

    private void ShowBoxEff()
    {
        AudioManager.Instance.Play(167);
        GameObject obj = SystemTools.SystemTools.GetEffectObject("effect_yan");
        GoWrapper wrapper = new GoWrapper(obj);
        m_box.m_Graph_boxDown.SetNativeObject(wrapper);
        m_boxAction.PlayOpen();
        BindEvent();
    }

    public void SetProp(List<random_item> allProp, BoxType type)
    {
        m_allProp = allProp;
        m_type = type;
    }

    /// <summary>
    /// The tap handler is removed at the start of each reveal and added back by BindEvent one
    /// second after ChangeNum1, so a tap mid-animation does nothing. Once m_index reaches the list
    /// size, the next tap closes the panel instead.
    /// </summary>
    protected void OnOpenClick()
    {
        if(m_index < m_allProp.Count)
        {
            AudioManager.Instance.Play(143);
            m_box.m_Box_ban.m_graph_eff.visible = false;
            m_box.m_graph_touch.onClick.Remove(OnOpenClick);
            m_boxAction.PlayJump();
            m_propNum = m_allProp[m_index].item_count;
            m_box.m_Box_ban.m_Main_Title_01.text = "jia" + m_propNum.ToString();
            ItemData data = ItemSystem.GetInstance().GetItemData(m_allProp[m_index].item_id);
            m_box.m_Box_ban.m_currency_05.text = data.m_haveNum.ToString();
            // The count before adding is kept so ChangeNum can count up from it.
            m_haveNum = data.m_haveNum;
            ItemSystem.GetInstance().PlusItem(m_allProp[m_index].item_id, m_allProp[m_index].item_count);
            m_box.m_t0.Play(GetEff);
            m_box.m_Box_ban.m_zzq_money01.url = UIPackage.GetItemURL("Main", ItemSystem.GetInstance().GetItemInfo(m_allProp[m_index].item_id).item_icon); 
            m_box.m_Box_ban.m_zzq_money03.url = UIPackage.GetItemURL("Main", ItemSystem.GetInstance().GetItemInfo(m_allProp[m_index].item_id).item_icon);
            m_index++;
            m_boxAction.HidePackage(m_index);
        }
        else
        {
            AudioManager.Instance.Play(141);
            PlayClosePanelAni(ClosePanel);
        }
    }

    private void ClosePanel()
    {
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
        SDKMannger.Instance.onCloseBannerAD();
        m_boxImg.Dispose();
        OnClosePanel();
    }

    private void GetEff()
    {
        Invoke("ChangeNum1", 0.3f);
    }



    private void ChangeNum1()
    {
        Invoke("BindEvent", 1);
        m_box.m_Box_ban.m_graph_eff.visible = true;
        GameObject obj = SystemTools.SystemTools.GetEffectObject("effect_tuowei");
        GoWrapper wrapper = new GoWrapper(obj);
        m_box.m_Box_ban.m_graph_eff.SetNativeObject(wrapper);
        m_box.m_Box_ban.m_fly.Play(HideEff);
    }

    private void HideEff()
    {
        DOTween.To(() => m_propNum, ChangeNum, 0, 0.3f);
        GameObject obj = SystemTools.SystemTools.GetEffectObject("effect_zha");
        GoWrapper wrapper = new GoWrapper(obj);
        m_box.m_Box_ban.m_graph_eff.SetNativeObject(wrapper);
    }

    private void BindEvent()
    {
        m_box.m_graph_touch.onClick.Add(OnOpenClick);
    }

    /// <summary>
    /// HideEff tweens num from m_propNum down to 0 over 0.3 s. With 10 owned and 5 gained, num runs
    /// from 5 to 0 and the label goes from 10 to 15.
    /// </summary>
    private void ChangeNum(int num)
    {
        m_box.m_Box_ban.m_currency_05.text = (m_haveNum + m_propNum - num).ToString() ;
    }
}
