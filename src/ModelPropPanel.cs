/*
 * Shows one reward model at a time, either a role or a motorboat, rendered into a graph on the
 * panel. SetModelList displays the last id and stores the rest. Pressing the get button disposes
 * the render, closes the panel and opens a new ModelPropPanel with the stored ids, passing the
 * close callback on. This repeats until no ids remain, and then the callback runs. An id that is
 * neither a role nor a motorboat entry in ReadXml closes the panel at once.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Shop;
using UnityEngine;
using Logic.Core;

public class ModelPropPanel : BasePanelManager
{
    private UI_shop_gxhd m_shop;
    private RenderImage m_renderModel;
    private GameObject m_model;
    private SystemTools.VoidCallBack m_closeCallBack;
    private bool m_isRole = false;
    private List<int> m_allId = new List<int>();

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_gxhd"); }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        AudioManager.Instance.Play((int)VoiceId.Voice_OpenPanel);
        m_shop = (UI_shop_gxhd) m_mainView.ui;
        m_renderModel = new RenderImage(m_shop.m_graph_model);
        m_shop.m_get.onClick.Add(OnGetClick);
        m_shop.m_t0.Play();
        (m_shop.m_get as Talvenor.Box.UI_Open_05).m_t0.Play();
        // PlayRoleAction runs when the opening transition ends, and it plays the greeting only for
        // role models.
        m_shop.m_OpenPanel.Play(PlayRoleAction);
    }

    private void PlayRoleAction()
    {
        if (m_isRole)
            m_model.GetComponentInChildren<RoleAction>().PlayHi();
    }

    /// <summary>
    /// allId must hold at least one id. Ids are shown from the end: for [5, 7, 9] this panel shows
    /// 9 and stores [5, 7], the next shows 7 and stores [5], and the third shows 5 and then runs
    /// the close callback.
    /// </summary>
    public void SetModelList(List<int> allId)
    {
        SetModel(allId[allId.Count - 1]);
        for (int i = 0; i < allId.Count-1; i++)
        {
            m_allId.Add(allId[i]);
        }
    }

    public void SetModel(int id)
    {
        if (IsRoleId(id))
        {
            m_isRole = true;
            m_model = m_renderModel.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(id).role_model);
            m_renderModel.SetRotate(new Quaternion(0, 180, 0, 0));
            m_renderModel.SetRenderImagePos(new Vector3(0, 0, 5.72f));
            m_model.GetComponentInChildren<RoleAction>().m_roleId = id;
            m_model.GetComponentInChildren<RoleAction>().SoundSwitch = true;
            // When the role's have count is above 1, the label is made visible and unlock_count is
            // appended to its current text.
            if (Singleton<RoleSystem>.GetInstance().GetRoleData(id).have>1)
            {
                m_shop.m_font_text.visible = true;
                m_shop.m_font_text.text += ReadXml.Instance.m_Role[id].unlock_count.ToString();
            }
        }
        else if (IsMotorId(id))
        {
            m_isRole = false;
            m_model = m_renderModel.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(id).motorboat_model);
            m_renderModel.SetRotate(Quaternion.Euler(new Vector3(-6, 115, -26)));
            m_renderModel.SetRenderImagePos(new Vector3(0.1f, 0.06f, 8.62f));
        }
        else
        {
            m_isRole = false;
            m_renderModel.Dispose();
            OnClosePanel();
        }
    }

    private void OnGetClick()
    {
        AudioManager.Instance.Play((int)VoiceId.Voice_Click);
        m_renderModel.Dispose();
        OnClosePanel();
        if (m_allId.Count > 0)
        {
            // The chained panel gets the same callback, so it runs when the get button is pressed
            // on the last model rather than on each one.
            ModelPropPanel model = CreatePanel<ModelPropPanel>("ModelPropPanel", -5);
            model.SetModelList(m_allId);
            model.SetCloseCallBack(m_closeCallBack);
        }
        else
        {
            if (m_closeCallBack != null)
            {
                m_closeCallBack();
            }
        }
    }

    public bool IsRoleId(int id)
    {
        bool isHave = false;
        // Scans the role table keys in order and stops at the first match. Returns false when the
        // id is not a key.
        foreach (KeyValuePair<int, role> role in ReadXml.Instance.m_Role)
        {
            if (role.Key == id)
            {
                isHave = true;
                break;
            }
        }
        return isHave;
    }

    public bool IsMotorId(int id)
    {
        bool isHave = false;
        foreach (KeyValuePair<int, motorboat> motor in ReadXml.Instance.m_motorboat)
        {
            if (motor.Key == id)
            {
                isHave = true;
                break;
            }
        }
        return isHave;
    }
}
