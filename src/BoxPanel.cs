/*
 * Runs the chest screen. It reads box state from BoxSystem, picks one of four button states for
 * the mission box, lights one slot per mission box held, and keeps countdown labels current with
 * once-a-second repeating invokes. ViewInit fills the slot callback table, draws the mission and
 * free boxes, starts effects and the box tutorial, then binds clicks through the open animation.
 * Each way of opening a box hands BoxSystem's reward list to a new BoxPropPanel. Gold and diamond
 * labels follow ItemSystem events from ViewInit until the close click, and the close path runs
 * registered callbacks and releases the box model.
 */
using UnityEngine;
using Talvenor.Box;
using DG.Tweening;
using SystemTools;
using FairyGUI;

public class BoxPanel : BasePanelManager
{
    private UI_Chest m_chest;

    private TeachPanel m_teachPanel;

    protected long m_time;

    private SystemTools.VoidCallBack m_closeCallBack;

    private RenderImage m_boxModel;

    /// <summary>
    /// Builds a new PackageDat from these three strings on every read.
    /// </summary>
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Box", "Box", "Chest");
        }
    }

    /// <summary>
    /// Uses += so callbacks from several callers pile up, and all of them run together in
    /// CloseCallBack.
    /// </summary>
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    /// <summary>
    /// Slot handlers indexed 0 to 3: entry 0 drives the big box and entries 1 to 3 the three small
    /// ones, and SetBoxNum calls each entry with true or false.
    /// </summary>
    protected BoolCallBack[] m_allCallBack = new BoolCallBack[4];


	/// <summary>
	/// The callback table must be filled before ShowBox, because ShowBox calls SetBoxNum, which
	/// invokes all four entries. Clicks are not wired here; BindEvent is handed to PlayOpenPanelAni
	/// as its callback instead.
	/// </summary>
	protected override void  ViewInit()
    {
        m_chest = (UI_Chest)m_mainView.ui;

        ItemSystem.GetInstance().AddGoldCountEvent(UpdataGoldCount);
        ItemSystem.GetInstance().AddDiamondCountEvent(UpdataDiamondCount);
        m_allCallBack[0] = FirstBoxState;
        m_allCallBack[1] = SecondBoxState;
        m_allCallBack[2] = ThirdBoxState;
        m_allCallBack[3] = FourthBoxState;
        // The diamond price label is written once here and not refreshed anywhere else in this
        // panel.
        m_chest.m_Chest_10.m_Task_02_03.m_Diamonds_03.text = BoxSystem.GetInstance().DiamondBoxPrice().ToString();
        ShowBox();
        ShowFreeBox();
        AddAllEff();
        BoxTeach();
        PlayOpenPanelAni(BindEvent);
    }

    void Update()
    {
        // Escape closes the panel only when its m_zorder equals the order the UI controller
        // reports; otherwise the key press is ignored here.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(m_zorder == SingletonRenvilin<GameUIPanelController>.Instance.GetOrder())
            {
                OnCloseClick();
            }
        }
    }

    /// <summary>
    /// Adds the seven click handlers, and RemoveEvent mirrors it one for one, so a handler added
    /// here must also be removed there or it stays live while the shop from OnPlusDiamondClick is
    /// open.
    /// </summary>
    private void BindEvent()
    {
        m_chest.m_Chest_02.m_Chest_Title_01_02.onClick.Add(OnPlusDiamondClick);
        m_chest.m_Chest_02.m_Chest_Title_01_03.onClick.Add(OnCloseClick);
        m_chest.m_Chest_08.onClick.Add(OnOpenClick);
        m_chest.m_Chest_09.m_Task_01_04.onClick.Add(OnOpenFreeClick);
        m_chest.m_Chest_10.m_Task_02_03.onClick.Add(OnOpenDiamondClick);
        m_chest.m_Chest_11.onClick.Add(OnMoneyOpenClick);
        m_chest.m_Open_04.onClick.Add(OnNowOpenClick);
    }

    private void RemoveEvent()
    {
        m_chest.m_Chest_02.m_Chest_Title_01_02.onClick.Remove(OnPlusDiamondClick);
        m_chest.m_Chest_02.m_Chest_Title_01_03.onClick.Remove(OnCloseClick);
        m_chest.m_Chest_08.onClick.Remove(OnOpenClick);
        m_chest.m_Chest_09.m_Task_01_04.onClick.Remove(OnOpenFreeClick);
        m_chest.m_Chest_10.m_Task_02_03.onClick.Remove(OnOpenDiamondClick);
        m_chest.m_Chest_11.onClick.Remove(OnMoneyOpenClick);
        m_chest.m_Open_04.onClick.Remove(OnNowOpenClick);
    }

    /// <summary>
    /// Chooses the mission box state from BoxSystem: no boxes gives NOBOX with every slot hidden;
    /// boxes but none opening gives NOTOPEN with the glow; opening with time at or below zero gives
    /// NOWOPEN with the glow; otherwise MONEYOPEN, the remaining time goes to m_time and the
    /// countdown loops start. It is called again after each open action to redraw.
    /// </summary>
    private void ShowBox()
    {
        if (BoxSystem.GetInstance().GetMissionBox() == 0)
        {
            SetButtonState(BoxState.NOBOX);
            SetBoxNum(0);
            HideMissionEff();
        }
        else
        {
            // A new RenderImage is made on every refresh; the one before it is released first.
            if (m_boxModel != null)
            {
                m_boxModel.Dispose();
            }
            m_boxModel = new RenderImage(m_chest.m_graph_box);
            m_boxModel.LoadBoxModel("box_06");
            // The count lights up that many of the four slots, as traced in SetBoxNum.
            SetBoxNum(BoxSystem.GetInstance().GetMissionBox());
            if (!BoxSystem.GetInstance().GetOpeningBox())
            {
                Debug.Log("have no open");
                SetButtonState(BoxState.NOTOPEN);
                ShowMissionEff();
            }
            else if(BoxSystem.GetInstance().GetBoxTime(BoxType.MISSION) <= 0 )
            {
                SetButtonState(BoxState.NOWOPEN);
                ShowMissionEff();
                
            }
            else
            {
                SetButtonState(BoxState.MONEYOPEN);
                m_time = BoxSystem.GetInstance().GetBoxTime(BoxType.MISSION);
                BoxIsOpening();
                HideMissionEff();
            }
        }
    }


    /// <summary>
    /// Loads the package named Main alongside this panel's own, and BoxPropPanel reads item icons
    /// from a package of that name.
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Main");
    }

    /// <summary>
    /// Index 0 of the free box controller is the ready view with glow, and index 1 is the countdown
    /// view, refreshed every second until the timer runs out.
    /// </summary>
    private void ShowFreeBox()
    {
        if(BoxSystem.GetInstance().FreeBoxCanOpen())
        {
            m_chest.m_Chest_09.m_c1.selectedIndex = 0;
            ShowFreeEff();
        }
        else
        {
            m_chest.m_Chest_09.m_c1.selectedIndex = 1;
            // Runs UpdataFreeBoxInfo now and then once a second; the method cancels itself when
            // the free timer reaches zero.
            InvokeRepeating("UpdataFreeBoxInfo", 0, 1);
            HideFreeEff();
        }
    }

    private void UpdataFreeBoxInfo()
    {
        // The cast narrows the seconds to int for display; the check below uses the raw value.
        int time = (int)BoxSystem.GetInstance().GetBoxTime(BoxType.FREE);
        m_chest.m_Chest_09.m_Task_01_06.text = SystemTools.SystemTools.GetTimeString(time, ":");
        // When time is up the loop stops and the slot returns to the ready view, the same view
        // ShowFreeBox picks when the box can be opened.
        if (BoxSystem.GetInstance().GetBoxTime(BoxType.FREE) <= 0)
        {
            CancelInvoke("UpdataFreeBoxInfo");
            m_chest.m_Chest_09.m_c1.selectedIndex = 0;
            ShowFreeEff();
        }
    }

    private void AddAllEff()
    {
        m_chest.m_t2.Play();
        m_chest.m_Chest_09.m_t0.Play();
    }

    private void ShowMissionEff()
    {
        m_chest.m_lignt.visible = true;
    }

    private void HideMissionEff()
    {
        m_chest.m_lignt.visible = false;
    }

    private void ShowFreeEff()
    {
        m_chest.m_Chest_09.m_light.visible = true;
    }

    private void HideFreeEff()
    {
        m_chest.m_Chest_09.m_light.visible = false;
    }

    /// <summary>
    /// Repeats once a second during the mission countdown, alongside UpdataBoxInfo. At zero it
    /// stops itself and shows the ready state: button index 2 matches NOWOPEN, the big box goes
    /// back to index 0, its t0 animation stops, and the glow and model reappear.
    /// </summary>
    private void UpdataMissionBoxInfo()
    {
        int time = (int)BoxSystem.GetInstance().GetBoxTime(BoxType.MISSION);
        m_chest.m_font_time.text = SystemTools.SystemTools.GetTimeString(time, ":");
        if (BoxSystem.GetInstance().GetBoxTime(BoxType.MISSION) <= 0)
        {
            CancelInvoke("UpdataMissionBoxInfo");
            m_chest.m_c1.selectedIndex = 2;
            m_chest.m_box_big.m_c1.selectedIndex = 0;
            m_chest.m_box_big.m_t0.Stop();
            ShowMissionEff();
            m_chest.m_graph_box.visible = true;
        }
    }

    /// <summary>
    /// Refreshes the gold price for opening the mission box early, the same value OnMoneyOpenClick
    /// checks against the player's gold; at zero it stops itself and switches to NOWOPEN.
    /// </summary>
    private void UpdataBoxInfo()
    {
       m_chest.m_Chest_11.m_moneyCount.text = BoxSystem.GetInstance().GetMoney().ToString();
        if (BoxSystem.GetInstance().GetBoxTime(BoxType.MISSION) <= 0)
        {
            CancelInvoke("UpdataBoxInfo");
            SetButtonState(BoxState.NOWOPEN);
        }
    }

    /// <summary>
    /// Registered with ItemSystem in ViewInit and removed in OnCloseClick, together with
    /// UpdataDiamondCount.
    /// </summary>
    private void UpdataGoldCount()
    {
        m_chest.m_Chest_02.m_Chest_Title_01_02.m_currency_05.text = ItemSystem.GetInstance().GoldCount.ToString();
    }

    private void UpdataDiamondCount()
    {
        m_chest.m_Chest_02.m_Chest_Title_01_02.m_currency_06.text = ItemSystem.GetInstance().DiamondCount.ToString();
    }
    private void OnPlusDiamondClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        // Click handlers are removed while the shop is open, and BindEvent is registered as the
        // shop's close callback to add them back.
        RemoveEvent();
        ShopPanel panel = CreatePanel<ShopPanel>("ShopPanel");
        panel.SetCloseCallBack(BindEvent);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(141);
        // Currency events are dropped before the close animation starts; the rest of the cleanup
        // waits for CloseCallBack.
        ItemSystem.GetInstance().RemoveGoldCountEvent(UpdataGoldCount);
        ItemSystem.GetInstance().RemoveDiamondCountEvent(UpdataDiamondCount);
        PlayClosePanelAni(CloseCallBack);
    }

    private void CloseCallBack()
    {
        if(m_closeCallBack != null)
        {
            m_closeCallBack();
        }
        // Releases the model created by the last ShowBox before the panel closes.
        if (m_boxModel != null)
        {
            m_boxModel.Dispose();
        }
        OnClosePanel();
    }
    /// <summary>
    /// Starts the mission box timer in BoxSystem, then redraws with ShowBox and starts the opening
    /// visuals. BoxTeach also passes this method to the teach panel as a callback.
    /// </summary>
    private void OnOpenClick()
    {
        AudioManager.Instance.Play(187);
        BoxSystem.GetInstance().CountDownMissionBox();
        SetButtonState(BoxState.MONEYOPEN);
        ShowBox();
        BoxIsOpening();

    }

    /// <summary>
    /// Starts both once-a-second mission loops, plays the big box animation at index 2, attaches
    /// the effect_baoxiang effect and hides the glow. It relies on m_boxModel having been set by
    /// ShowBox, which only happens while at least one mission box is held.
    /// </summary>
    private void BoxIsOpening()
    {
        InvokeRepeating("UpdataBoxInfo", 0, 1);
        InvokeRepeating("UpdataMissionBoxInfo", 0, 1);
        m_chest.m_box_big.m_t0.Play();
        m_chest.m_box_big.m_c1.selectedIndex = 2;
        m_chest.m_graph_box.visible = true;
        GameObject effObject = SystemTools.SystemTools.GetEffectObject("effect_baoxiang");
        GoWrapper wrapper = new GoWrapper(effObject);
        m_chest.m_box_big.m_graph_eff.SetNativeObject(wrapper);
        HideMissionEff();
        BoxAction open = m_boxModel._model.GetComponentInChildren<BoxAction>();
        if (open != null)
        {  
            // Invoke cannot pass arguments, so OpenBox looks up the BoxAction again after the
            // half-second delay.
            Invoke("OpenBox", 0.5f);
        }
    }

    private void OpenBox()
    {
        BoxAction open = m_boxModel._model.GetComponentInChildren<BoxAction>();
        if (open != null)
        {
            open.PlayOpen();
        }
    }
    private void OnOpenFreeClick(EventContext context)
    {
        if (BoxSystem.GetInstance().FreeBoxCanOpen())
        {
            // AdvIsFinish is passed as both SDK callbacks, so whichever one the SDK calls leads to
            // the same reward path; with video ads off it runs at once.
            if(SDKMannger.Instance.getIsOpenViodeAD())
            {
                //广告
                SDKMannger.Instance.onLookAdGetReward(AdvIsFinish, AdvIsFinish);

            }
            else
            {
                AdvIsFinish();
            }
        }
    }

    /// <summary>
    /// OpenFreeBox supplies the reward list for the prop panel; the free slot then switches to its
    /// countdown view and its refresh loop starts.
    /// </summary>
    private void AdvIsFinish()
    {
        BoxPropPanel panelProp = CreatePanel<BoxPropPanel>("BoxPropPanel");
        panelProp.SetProp(BoxSystem.GetInstance().OpenFreeBox(), BoxType.FREE);
        m_chest.m_Chest_09.m_c1.selectedIndex = 1;
        InvokeRepeating("UpdataFreeBoxInfo", 0, 1);
        HideFreeEff();
    }

    private void OnOpenDiamondClick(EventContext context)
    {
        // With enough diamonds for DiamondBoxPrice the box opens straight away; otherwise a
        // Gift2Panel for gift 1114 is shown.
        if(SystemTools.SystemTools.MoneyEnough(MoneyType.DIAMOND, BoxSystem.GetInstance().DiamondBoxPrice()))
        {
            BoxPropPanel panelProp = CreatePanel<BoxPropPanel>("BoxPropPanel");
            panelProp.SetProp(BoxSystem.GetInstance().OpenDiamondBox(), BoxType.DIAMOND);
        }
        else
        {
            AudioManager.Instance.Play(141);
            Gift2Panel p = CreatePanel<Gift2Panel>("Gift2Panel", -5f);
            p.SetGiftId(1114);
        }
    }

    private void GotoShop()
    {
        CreatePanel<ShopPanel>("ShopPanel");
    }
    private void OnMoneyOpenClick(EventContext context)
    {
        AudioManager.Instance.Play(141);
        // The gold price is the same GetMoney value the countdown displays; after paying, ShowBox
        // redraws and both mission loops are cancelled.
        if (SystemTools.SystemTools.MoneyEnough(MoneyType.GOLD, BoxSystem.GetInstance().GetMoney()))
        {
            BoxPropPanel panelProp = CreatePanel<BoxPropPanel>("BoxPropPanel");
            panelProp.SetProp(BoxSystem.GetInstance().OpenBoxWithMoney(), BoxType.MISSION);
            ShowBox();
            CancelInvoke("UpdataMissionBoxInfo");
            CancelInvoke("UpdataBoxInfo");
        }
        else
        {
            Gift2Panel p = CreatePanel<Gift2Panel>("Gift2Panel", -5f);
            p.SetGiftId(1115);
        }
    }

    /// <summary>
    /// Reached once the timer has finished. NOTOPEN is set first, and ShowBox then overwrites the
    /// button state from BoxSystem's current values.
    /// </summary>
    private void OnNowOpenClick(EventContext context)
    {
        BoxPropPanel panelProp = CreatePanel<BoxPropPanel>("BoxPropPanel");
        panelProp.SetProp(BoxSystem.GetInstance().OpenMissionBox(), BoxType.MISSION);
        SetButtonState(BoxState.NOTOPEN);
        ShowBox();
    }

    /// <summary>
    /// Big slot: index 0 with the model visible when a box is held, index 1 with the model hidden
    /// when not. The three small-slot handlers below only flip their controllers.
    /// </summary>
    private void FirstBoxState(bool have)
    {
        if(have)
        {
            m_chest.m_box_big.m_c1.selectedIndex = 0;
            m_chest.m_graph_box.visible = true;
          
        }
        else
        {
            m_chest.m_box_big.m_c1.selectedIndex = 1;
            m_chest.m_graph_box.visible = false;
        }
    }

    private void SecondBoxState(bool have)
    {
        if (have)
        {
            m_chest.m_box_small_1.m_c1.selectedIndex = 0;

        }
        else
        {
            m_chest.m_box_small_1.m_c1.selectedIndex = 1;
        }
    }

    private void ThirdBoxState(bool have)
    {
        if (have)
        {
            m_chest.m_box_small_2.m_c1.selectedIndex = 0;

        }
        else
        {
            m_chest.m_box_small_2.m_c1.selectedIndex = 1;
        }
    }
    private void FourthBoxState(bool have)
    {
        if (have)
        {
            m_chest.m_box_small_3.m_c1.selectedIndex = 0;

        }
        else
        {
            m_chest.m_box_small_3.m_c1.selectedIndex = 1;
        }
    }
    /// <summary>
    /// Maps each state to a main controller index: NOTOPEN 0, MONEYOPEN 1, NOWOPEN 2, NOBOX 3; any
    /// other value leaves the index unchanged.
    /// </summary>
    private void SetButtonState(BoxState state)
    {
        switch(state)
        {
            case BoxState.MONEYOPEN:
                m_chest.m_c1.selectedIndex = 1;
                break;
            case BoxState.NOBOX:
                m_chest.m_c1.selectedIndex = 3;
                break;
            case BoxState.NOTOPEN:
                m_chest.m_c1.selectedIndex = 0;
                break;
            case BoxState.NOWOPEN:
                m_chest.m_c1.selectedIndex = 2;
                break;
        }
    }

    /// <summary>
    /// Slot i is lit when i &lt; num. With num 2, slots 0 and 1 get true and slots 2 and 3 get
    /// false; num 0 clears all four, and any num above 4 lights all four.
    /// </summary>
    private void SetBoxNum(int num)
    {
        for(int i = 0; i < 4; i++)
        {
            if(i < num)
            {
                m_allCallBack[i](true);
            }
            else
            {
                m_allCallBack[i](false);
            }
        }
    }


    /// <summary>
    /// Starts the three-step chest tutorial only while the tutorial data's m_box flag is false and
    /// at least one mission box is held. Step one uses GetTeachPlit(6) with OnOpenClick and Teach1
    /// as callbacks; Teach1 uses GetTeachPlit(7) and chains to Teach2; Teach2 uses GetTeachPlit(8),
    /// lets the teach panel close and calls TeachSystem.BoxTeach. Each step reuses m_teachPanel if
    /// it exists and creates it otherwise.
    /// </summary>
    private void BoxTeach()
    {
        if (!TeachSystem.GetInstance().GetData().m_box && BoxSystem.GetInstance().GetMissionBox() > 0)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
                m_teachPanel.SetTeachType(TeachSystem.GetInstance().GetTeachPlit(6), false, OnOpenClick, Teach1);
                 m_teachPanel.PlayBoxTeach();
            }
            else
            {
                m_teachPanel.SetTeachType(TeachSystem.GetInstance().GetTeachPlit(6), false, OnOpenClick, Teach1);
                 m_teachPanel.PlayBoxTeach();
            }
        }
    }

    private void Teach1()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
            m_teachPanel.SetTeachType(TeachSystem.GetInstance().GetTeachPlit(7), true, null, Teach2);
        }
        else
        {
            m_teachPanel.SetTeachType(TeachSystem.GetInstance().GetTeachPlit(7), true, null, Teach2);
        }
    }

    private void Teach2()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
            m_teachPanel.SetTeachType(TeachSystem.GetInstance().GetTeachPlit(8), true);
            m_teachPanel.CanClosePanel(true);
            TeachSystem.GetInstance().BoxTeach();
        }
        else
        {
            m_teachPanel.SetTeachType(TeachSystem.GetInstance().GetTeachPlit(8), true);
            m_teachPanel.CanClosePanel(true);
            TeachSystem.GetInstance().BoxTeach();
        }
    }
}
