/*
 * Runs the main fishing-ground screen: it fills the view from the player, pool, fish, task and ad
 * singletons, opens tutorial or gift panels on entry, and wires button, drag and pinch input.
 * Markers floating over the 3D scene (level-up, lock, build timers, fish props, diamonds) are
 * FairyGUI objects built from extension types registered in ExtendInit. Most marker kinds are kept
 * in lists so SetItemPos can move them after every camera change. Callbacks added in InitFace and
 * ViewInit are detached by RemoveListener, which runs on panel close, before a level loads and
 * when leaving to the pool panel. Starting a level spends a heart, plays an animation and then
 * loads the level picked from LevelNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using Talvenor.Cover;
using System.Collections;
using LitJson;

public class FishMainPanel : BasePanelManager
{
    /// <summary>
    /// Typed view, cast from m_mainView.ui in ViewInit. Almost every method here reads it, so none
    /// of them may run before that cast.
    /// </summary>
    private UI_Main_yuchang m_main;



    /// <summary>
    /// Last finger position seen by MoveCamera. Vector2.zero means no drag is in progress, so the
    /// next move takes the current finger as its start point instead of jumping the camera.
    /// </summary>
    private Vector2 m_fingerPos = Vector2.zero;

    /// <summary>
    /// Scene camera found by name in ViewInit. It is panned by MoveCamera and raised or lowered by
    /// SetCamera.
    /// </summary>
    private GameObject m_camera;

    /// <summary>
    /// Seconds until the next heart. UpdataTime shows it and counts it down once per second.
    /// </summary>
    private int m_time;
    private int m_fishGroup = 1;
    /// <summary>
    /// Level-up markers inside m_con_levelUp. DestroyItem clears them, and SetItemPos repositions
    /// them whenever the camera moves.
    /// </summary>
    private List<ItemLevelUpExt> m_allLevelItem = new List<ItemLevelUpExt>();

    /// <summary>
    /// Build-upgrade countdown items. HaveLevelUpBuild disposes and rebuilds the whole list each
    /// time it runs.
    /// </summary>
    private List<ItemBuildTimeExt> m_allTimeItem = new List<ItemBuildTimeExt>();

    /// <summary>
    /// Lock prompts in m_con_lockPrompt. Entries are only added in this class, so once a pool type
    /// has prompts, AddLockExt adds no more for that type.
    /// </summary>
    private List<ItemLockExt> m_allLockExt = new List<ItemLockExt>();

    /// <summary>
    /// Lock items shown in place of level-up markers when a pool has reached its upgrade cap.
    /// DestroyItem clears them together with m_allLevelItem.
    /// </summary>
    private List<ItemLockExt> m_allPoolLockExt = new List<ItemLockExt>();

    /// <summary>
    /// Tutorial panel set by FirstPoolTeach. ShowLevelUpPrompt passes it each new marker's click
    /// handler while it is non-null.
    /// </summary>
    private Level1PassTeachPanel m_level1panel = null;


    private Level2PassPanel m_level2panel = null;

    /// <summary>
    /// Level-three tutorial panel. When it is set, OnFoodClick and OnTaskClick give it a way to
    /// close the panels they open.
    /// </summary>
    private Level3PassTeachPanel m_level3panel = null;

    protected override PackageDat package
    {
        get
        {
            // Arguments are the package path, the package name and the component that becomes
            // m_mainView.ui.
            return new PackageDat("fairyGui/Cover", "Cover", "Main_yuchang");
        }
    }

    protected override void ViewInit()
    {
        // Counted on every entry. ShowPrompt uses it so its hint shows only on every third visit.
        Singleton<PanelManager>.GetInstance().EnterFishNum++;
        // Must run before InitFace, because InitFace goes through ShowHouseOnePrompt into
        // ShowLevelUpPrompt, which hands callbacks to the tutorial panels created here.
        FirstPoolTeach();
       	AudioManager.Instance.PlayBG(251,1.0f,true);
        m_camera = GameObject.Find("GameCamera");
        // Every UI call below depends on this cast, so it has to stay ahead of InitFace and
        // BindEvent.
        m_main = (UI_Main_yuchang)m_mainView.ui;
        Singleton<PlayerInfoSystem>.GetInstance().PlusHeart();
        m_main.m_con_role.visible = false;
        Singleton<SwimTaskSystem>.GetInstance().RefreshSwimTask();
        m_main.m_jiantou.Play();
        InitFace();
        BindEvent();
        HaveLevelUpBuild();
        // Makes sure the singleton callbacks are detached when the panel manager closes this
        // panel.
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(RemoveListener);
        ShowFirstTeach();
        ShowTaskFace();
        ShowBtnRecharge();

        // The gold-count listener is only added after the third-level tutorial. goldListenerAdded
        // records this so that RemoveListener unsubscribes only what was actually subscribed.
        if (Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
        {
            Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(ShowHouseOnePrompt);
            goldListenerAdded = true;
        }
        // Started by name, so the string must keep matching the coroutine method's name.
        StartCoroutine("ShowPrompt");
        ShowAdvBtn();
    }

    //设置广告按钮
    private void ShowAdvBtn()
    {
        // The button shows only when video ads are enabled and the gift table has an entry for
        // AdvNum + 1. Example: with AdvNum 2 and keys 1 to 3, gift 3 is offered; with AdvNum 3 the
        // count check hides the button. If AdvNum is below the count but key AdvNum + 1 is
        // missing, visibility is left as it was.
        if (SDKMannger.Instance.getIsOpenViodeAD()) {
            if (Singleton<SwimTaskSystem>.GetInstance ().AdvNum >= ReadXml.Instance.m_allAdvGift.Count) {
                m_main.m_free_zuan.visible = false;
            } else {
                if (ReadXml.Instance.m_allAdvGift.ContainsKey (Singleton<SwimTaskSystem> .GetInstance ().AdvNum + 1)) {
                    m_main.m_free_zuan.visible = true;
                    // Compares the whole prompt_id string, so a comma list such as one starting
                    // with 101 still gets the gold icon.
                    if (ReadXml.Instance.m_allAdvGift[ Singleton<SwimTaskSystem>.GetInstance ().AdvNum + 1].prompt_id == "101") {
                        m_main.m_free_zuan.m_loader_icon.url = UIPackage.GetItemURL ("Cover", "free_zuan");
                    } else {
                        m_main.m_free_zuan.m_loader_icon.url = UIPackage.GetItemURL ("Cover", "free_jinbi");
                    }
                }
            }
        } else {
            m_main.m_free_zuan.visible = false;
        }
    }


    private IEnumerator ShowPrompt()
    {
        // After 14 s, if this is the 3rd, 6th, 9th… entry and the level-three tutorial is done,
        // controller c2 switches to 1 and the button animation plays. Ten seconds later c2 goes
        // back to 0 whether or not it was changed.
        yield return new WaitForSeconds(14f);
        if(Singleton<PanelManager>.GetInstance().EnterFishNum%3==0 &&
            Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
        {
            m_main.m_c2.selectedIndex = 1;
            m_main.m_yc_cover_button_02.m_t0.Play();
        }
        yield return new WaitForSeconds(10f);
        m_main.m_c2.selectedIndex = 0;

    }

    //显示赠送礼包
    private void ShowFaildGift()
    {
        // LevelType is set to Faild by OnStartClick before a level loads. Resetting it to Null
        // here means the gift is offered only once per failed run.
        if(Singleton<PlayerInfoSystem>.GetInstance().LevelType==LevelPassType.Faild
            &&Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
        {
            Singleton<PlayerInfoSystem>.GetInstance().LevelType = LevelPassType.Null;

            // IsFish comes from ChangeScene, based on whether the level had a fish list. It
            // decides which of the two gift ids is offered.
            if (!Singleton<PanelManager>.GetInstance().IsFish)
            {
                var panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5.0f);
                panel.SetGiftId(1108);
              
            }
            else
            {
                var panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5.0f);
                panel.SetGiftId(1128);
            }
        }
        else if(Singleton<TeachSystem>.GetInstance().GetData().m_levelThree&& Singleton<PlayerInfoSystem>.GetInstance().LevelType == LevelPassType.Success)
        {
            SDKMannger.Instance.CheckJumpJudge();
        }

    }

    //任务信息（唤醒任务系统存档）
    private void ShowTaskFace()
    {


        // When the PoolTask flag is set, the mission panel opens instead of the gift check.
        // Dragging is unbound while it is open; on close the task button is refreshed and dragging
        // is rebound. The flag itself is not cleared here.
        if (Singleton<PanelManager>.GetInstance().PoolTask)
        {
            Debug.LogError("xxx");
            RemoveScreenMove();
 
            var panel = BasePanelManager.CreatePanel<NewFishMissionPanel>("NewFishMissionPanel", 0.0f);
			panel.SetCloseCall(SetEveryDayTaskBtn);
            panel.SetCloseCall(BindScreenMove);
            

        }
        else
        {
            ShowFaildGift();
        }

    }



    //第一次建造建筑教学
    private void ShowFirstTeach()
    {
        // Build tutorial shown until its flag is set. Closing it goes straight to OnStartClick.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_build)
        {
            var panel = BasePanelManager.CreatePanel<BuildTeachPanel>("BuildTeachPanel", 0.0f);

             panel.SetCloseCall(OnStartClick);
            

        }
    }

    private void FirstPoolTeach()
    {
        // Only runs when the player has hammers. The first unfinished tutorial among one, two and
        // three is opened. Level three also needs the player to own a fish, and its panel gets the
        // food, mission and start handlers.
        if (Singleton<PlayerInfoSystem>.GetInstance().HammerNum > 0)
        {
            if (!Singleton<TeachSystem>.GetInstance().GetData().m_levelOne)
            {
                m_level1panel = BasePanelManager.CreatePanel<Level1PassTeachPanel>("Level1PassTeachPanel", 0.0f);
                m_level1panel.SetCloseCall(OnStartClick);
            }
            else if (!Singleton<TeachSystem>.GetInstance().GetData().m_levelTwo)
            {
                 m_level2panel = BasePanelManager.CreatePanel<Level2PassPanel>("Level2PassPanel", 0.0f);
                m_level2panel.SetCloseCall(OnStartClick);
            }
            else if (!Singleton<TeachSystem>.GetInstance().GetData().m_levelThree&&Singleton<FishSystem>.GetInstance().GetHaveFish())
            {
                m_level3panel = BasePanelManager.CreatePanel<Level3PassTeachPanel>("Level3PassTeachPanel", 0.0f);
				m_level3panel.SetFishCall(OnFoodClick);
				m_level3panel.SetMissionCall(OnTaskClick);
                m_level3panel.SetStartGameCall(OnStartClick);
            }
        }
    }


    /// <summary>
    /// Adds the dependent packages and maps each package item URL to an extension class. That
    /// mapping is what lets the `as` casts after UIPackage.CreateObject elsewhere return these
    /// types and not null.
    /// </summary>
    protected override void ExtendInit()
    {
        //初始化
        UIPackage.AddPackage("fairyGui/Z_phb");
        UIPackage.AddPackage("fairyGui/Main");
        UIPackage.AddPackage("fairyGui/FishBox");
        UIPackage.AddPackage("fairyGui/Z_Jiaoxue");


        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_lvup"), typeof(ItemLevelUpExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_time"), typeof(ItemBuildTimeExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_tb"), typeof(ItemFishPropExt2));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_zuanshi"), typeof(ItemRoleDiamondExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "con_clock"), typeof(ItemFishPropTimeExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_tb_main"), typeof(ItemLockExt));
    }

    /// <summary>
    /// Called from ShowHouseOnePrompt on every hammer or gold change. The HaveLockPrompt guard
    /// stops each change from adding another set of lock prompts for the same pool.
    /// </summary>
    public void AddLockExt(List<PoolInfo> info,PoolType type)
    {
        
            if (!HaveLockPrompt(type))
            {
                for (int i = 0; i < info.Count; i++)
                {
                    ItemLockExt lockItem = UIPackage.CreateObject("Cover", "yc_tb_main") as ItemLockExt;
                    lockItem.SetItemInfo(info[i], type);
                    m_main.m_con_lockPrompt.AddChild(lockItem);
                    m_allLockExt.Add(lockItem);
                }
            }
        
    }

    /// <summary>
    /// Linear scan of m_allLockExt for any item with this pool type.
    /// </summary>
    private bool HaveLockPrompt(PoolType type)
    {
        bool have = false;
        for (int i = 0; i < m_allLockExt.Count; i++)
        {
            if (m_allLockExt[i].m_poolType == type)
            {
                have = true;
                break;
            }
        }
        return have;
    }


    /// <summary>
    /// Shows the full score, unlike InitFace which subtracts m_plusTime. It then plays the number
    /// animation and the explosion effect.
    /// </summary>
    public void TimeAni()
    {

        m_main.m_Main_Title_05.text = SystemTools.SystemTools.GetScore().ToString();
        m_main.m_shuzi.Play();
        AddEff();
    }

    /// <summary>
    /// The effect GameObject is wrapped in a GoWrapper so it can sit inside the FairyGUI graph
    /// m_eff. Each call sets a new native object on that graph.
    /// </summary>
    private void AddEff()
    {
        AudioManager.Instance.Play(116);
        GameObject go = SystemTools.SystemTools.GetEffectObject("effect_zha");
        GoWrapper goWrapper = new GoWrapper(go);
        m_main.m_eff.SetNativeObject(goWrapper);

    }

    #region 初始化当前UI信息
    private void InitFace()
    {
        m_main.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        // The displayed score leaves out PoolSceneManager.m_plusTime; for example a score of 500
        // with m_plusTime 20 shows 480. TimeAni later shows the full value.
        m_main.m_Main_Title_05.text = ((SystemTools.SystemTools.GetScore()- GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().m_plusTime)).ToString();
        m_main.m_zzq_01.url = UIPackage.GetItemURL("Z_phb", Singleton<DanSystem>.GetInstance().GetNowDan().icon_name);
        m_main.m_yc_button_00.m_Title_01.text = Singleton<PlayerInfoSystem>.GetInstance().LevelNum.ToString();
        ShowHouseOnePrompt();
        // Both hammer callbacks registered here are removed again in RemoveListener.
        Singleton<PlayerInfoSystem>.GetInstance().AddHammerCall(ShowHouseOnePrompt);
        Singleton<PlayerInfoSystem>.GetInstance().AddHammerCall(HaveLevelUpBuild);
        m_time = Singleton<PlayerInfoSystem>.GetInstance().GetHeartTime();
        // Zero delay, so the heart timer text is filled on the first frame and then once per
        // second.
        InvokeRepeating("UpdataTime", 0, 1f);
        Singleton<PlayerInfoSystem>.GetInstance().AddHeartCall(UpdataHeartNum);
        //关卡舞台处理
        FaceStage();
        // Overrides the stage controller that FaceStage just set. Any later ShowHouseOnePrompt
        // call runs FaceStage again and replaces this value.
        if (Singleton<PlayerInfoSystem>.GetInstance().LevelNum > 72)
        {
            m_main.m_c1.selectedIndex = 1;
        }

        //处理参观按钮信息
        SetVisitBtn();

        //设置捕鱼场的按钮信息
        SetFoodBtn();

        //设置副本按钮信息
        SetEveryDayTaskBtn();

        //添加角色钻石
        AddRoleDiamond();

    }


    //关卡舞台处理
    private void FaceStage()
    {
        // Controller c1 is 2 while a building requirement blocks progress, otherwise 0. The text
        // always shows GetNum, which is 0 when nothing blocks.
        if (Limite())
        {
            m_main.m_c1.selectedIndex = 2;
        }
        else
        {
            m_main.m_c1.selectedIndex = 0;
        }

        m_main.m_yc_newbutton_06.m_text.text = "还差(" + GetNum().ToString() + ")个建筑";
    }


    /// <summary>
    /// True if any unlocked OpenLevel entry, meaning LevelNum &gt;= level_num, needs more buildings
    /// than the player has.
    /// </summary>
    public bool Limite()
    {
        bool limite = false;
        // Stops at the first blocking entry. One blocking entry is enough, so enumeration order
        // does not change the result.
        foreach (var item in ReadXml.Instance.m_openLevel)
        {
            if(Singleton<PlayerInfoSystem>.GetInstance().LevelNum>=item.Value.level_num)
            {
                Debug.LogError(Singleton <PoolLevelUpSystem>.GetInstance().GetBuildNum()+"  "+item.Value.build_num);
                if (Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum()<item.Value.build_num)
                {
                    limite = true;
                    break;
                }
            }
        }
        Debug.LogError(limite);
        return limite;
    }


    /// <summary>
    /// Returns the shortfall of the first blocking entry in dictionary order, not the largest one.
    /// Example: LevelNum 30, entries (level 10, 5 buildings) and (level 25, 8 buildings), 6
    /// buildings owned: the first entry passes and the second gives 8 − 6 = 2. Returns 0 when
    /// nothing blocks, which matches Limite returning false.
    /// </summary>
    public int GetNum()
    {
        int num = 0;
        foreach (var item in ReadXml.Instance.m_openLevel)
        {
            if (Singleton<PlayerInfoSystem>.GetInstance().LevelNum >= item.Value.level_num)
            {
                Debug.LogError(Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() + "  " + item.Value.build_num);
                if (Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() < item.Value.build_num)
                {
                    num = item.Value.build_num - Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum();
                    break;
                }
            }
        }
        return num;
    }


    //设置参观按钮信息
    public void SetVisitBtn()
    {
        // The visit button exists only once pool path 1 is upgraded. State 0/1 of c1/c2 means
        // ready, and 1/0 means counting down.
        if (Singleton<PoolLevelUpSystem>.GetInstance().PoolPathIsUp(1))
        {
            m_main.m_yc_canguan.visible = true;
            long visitTime = Singleton<PlayerInfoSystem>.GetInstance().VisitTime;
            long time = GameTimeSystem.GetInstance().GetTime();
            // −1 means the player has never visited. This check always uses 6 hours. SetVisitTime
            // and OnVisitClick use 4 hours for VIP players, so for a VIP between 4 and 6 hours the
            // countdown starts and SetVisitTime switches to ready on its first tick.
            if (visitTime == -1 || time - 6 * 3600 >= visitTime)
            {
                m_main.m_yc_canguan.m_c1.selectedIndex = 0;
                m_main.m_yc_canguan.m_c2.selectedIndex = 1;
                m_main.m_yc_canguan.m_n8.m_t0.Play();
            }
            else
            {
                // Cancelled first because OnVisitClick calls this again. Without it, repeating
                // timers would stack up.
                CancelInvoke("SetVisitTime");
                m_main.m_yc_canguan.m_c1.selectedIndex = 1;
                m_main.m_yc_canguan.m_c2.selectedIndex = 0;
                InvokeRepeating("SetVisitTime", 0f, 1f);
            }
            // Opens the path tutorial only while its flag is unset, and skips it when an object
            // named PathTeachPanel already exists.
            if (!Singleton<TeachSystem>.GetInstance().GetData().m_path && GameObject.Find("PathTeachPanel") == null)
            {

                BasePanelManager.CreatePanel<PathTeachPanel>("PathTeachPanel", 0.0f);

            }
        }
        else
        {
            m_main.m_yc_canguan.visible = false;
        }
    }




    void SetVisitTime()
    {
        long visitTime = Singleton<PlayerInfoSystem>.GetInstance().VisitTime;
        long time = GameTimeSystem.GetInstance().GetTime();
        // Remaining time is the last visit minus (now − cooldown). Example: non-VIP, VisitTime
        // 1000, now 10000 gives 1000 − (10000 − 21600) = 12600 s. At 0 or below, the timer stops
        // and the button returns to ready.
        int hour= Singleton<PlayerInfoSystem>.GetInstance().IsVip ? 4 : 6;
        int secondsLeft = (int)(visitTime - (time - hour * 3600));
        if (secondsLeft > 0)
        {
            m_main.m_yc_canguan.m_Chest_icon_04.text = SystemTools.SystemTools.GetTimeString(secondsLeft, ":");
        }
        else
        {
            CancelInvoke("SetVisitTime");
            m_main.m_yc_canguan.m_c1.selectedIndex = 0;
            m_main.m_yc_canguan.m_c2.selectedIndex = 1;
            m_main.m_yc_canguan.m_n8.m_t0.Play();
        }
    }

    //捕鱼场
    // 设置主界面上捕鱼场按钮信息
    private void SetFoodBtn()
    {
        // Hidden when the player owns no fish. Otherwise the exclamation animation plays when any
        // fish can level up. NewFishUpPanel runs this again on close.
        if (Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            if (Singleton<FishSystem>.GetInstance().HaveFishCanLevelUp())
            {
                m_main.m_yc_yangzhi.m_c1.selectedIndex = 1;
                m_main.m_yc_yangzhi.m_tanhao.m_t0.Play();
            }
            else
            {
                m_main.m_yc_yangzhi.m_c1.selectedIndex = 0;
            }
        }
        else
        {
            m_main.m_yc_yangzhi.visible = false;
        }
    }

    private void SetEveryDayTaskBtn()
    {
        // State 1 with the prompt animation while daily tasks remain. It is refreshed when the
        // mission panel closes.
        if (Singleton<SwimTaskSystem>.GetInstance().TaskAreFinish())
        {
            m_main.m_Task_Button_new2.m_c1.selectedIndex =0;

        }
        else
        {
            m_main.m_Task_Button_new2.m_c1.selectedIndex = 1;
            m_main.m_Task_Button_new2.m_prompt.m_t0.Play();
        }

    }


    /// <summary>
    /// Heart callback registered in InitFace. It copies the current heart count into the label.
    /// </summary>
    private void UpdataHeartNum()
    {
        m_main.m_yc_heart.m_font_heartNum.text = Singleton<PlayerInfoSystem>.GetInstance().HeartNum.ToString();
    }
    private void UpdataTime()
    {
        // Shows the time before decrementing. When the timer reaches 0 or hearts are already at
        // max, a heart is added and the timer reloads. Once hearts are at max, the repeat is
        // cancelled and the label shows the full text.
        m_main.m_yc_heart.m_font_01.text = SystemTools.SystemTools.GetTimeTwoString(m_time, ":");
        if (m_time<=0|| Singleton<PlayerInfoSystem>.GetInstance().HeartIsMax())
        {
            Singleton<PlayerInfoSystem>.GetInstance().PlusHeart();
            m_time = Singleton<PlayerInfoSystem>.GetInstance().GetHeartTime();
            if (Singleton<PlayerInfoSystem>.GetInstance().HeartIsMax())
            {
                CancelInvoke("UpdataTime");
                m_main.m_yc_heart.m_font_01.text = "已满";
            }
                
        }
        m_main.m_yc_heart.m_font_heartNum.text = Singleton<PlayerInfoSystem>.GetInstance().HeartNum.ToString();
        m_time--;
    }


    #endregion

    /// <summary>
    /// 检查当前建筑升级情况
    /// </summary>
    public void HaveLevelUpBuild()
    {
        // Old timer items are disposed before rebuilding, so each call leaves exactly one item per
        // pending upgrade. It is also a hammer callback, so it reruns when hammers change.
        for (int i = 0; i < m_allTimeItem.Count; i++)
        {
            m_allTimeItem[i].Dispose();
        }
        m_allTimeItem.Clear();
        List<PoolLevelUpData> info = Singleton<PoolLevelUpSystem>.GetInstance().GetLevelUpData();
       
        for (int i=0;i< info.Count;i++)
        {
            for (int j = 0; j< info[i].m_levelUpData.Count; j++)
            {
                // Remaining seconds are the server end time minus now. One second is added when
                // passed on; for example an end time of 1060 at now 1000 passes 61. The pool
                // number passed is i + 1.
                float time= info[i].m_levelUpData[j].m_serTime - GameTimeSystem.GetInstance().GetTime() ;
                ItemBuildTimeExt timeItem = UIPackage.CreateObject("Cover", "yc_time") as ItemBuildTimeExt;
                timeItem.SetItemInfo(info[i].m_levelUpData[j].m_type, (time+1),i+1);
                m_main.m_con_Buildclock.AddChild(timeItem);
                m_allTimeItem.Add(timeItem);
            }
        }
    }


    #region 第一个大池信息
    //第一个大池升级后，建造升级按钮，第一个池子和建筑管理模块刷新
    public void ShowHouseOnePrompt()
    {
        // Pool one always gets level-up markers. Pools two and three get them only with IsGold or
        // IsKing, and lock prompts otherwise. Scene objects House, House2 and House3 must exist,
        // or GetComponent is called on null and throws.
        m_main.m_yc_chuizi.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().HammerNum.ToString();
        ShowLevelUpPrompt(GameObject.Find("House").GetComponent<HouseOne>().GetCanLevelUp(), PoolType.one);
        if (Singleton<PlayerInfoSystem>.GetInstance().IsGold)
        {
            ShowLevelUpPrompt(GameObject.Find("House2").GetComponent<HouseTwo>().GetCanLevelUp(), PoolType.two);
        }
        else
        {
            AddLockExt(GameObject.Find("House2").GetComponent<HouseTwo>().GetCanLevelUp(), PoolType.two);
        }
        if (Singleton<PlayerInfoSystem>.GetInstance().IsKing)
            ShowLevelUpPrompt(GameObject.Find("House3").GetComponent<HouseThree>().GetCanLevelUp(), PoolType.three);
        else
        {
            AddLockExt(GameObject.Find("House3").GetComponent<HouseThree>().GetCanLevelUp(), PoolType.three);
        }
        FaceStage();

    }


    /// <summary>
    /// 添加食物进度条
    /// </summary>
    public void AddFishClock(GameObject obj,int fishId)
    {
        // These clocks are not put in any list, so SetItemPos does not move them and nothing here
        // removes them.
        ItemFishPropTimeExt item = UIPackage.CreateObject("FishBox", "con_clock") as ItemFishPropTimeExt;
        item.SetItemInfo(obj,fishId);
        m_main.m_con_clock.AddChild(item);
    }


    #endregion
    /// <summary>
    /// 添加角色钻石信息
    /// </summary>
    private void AddRoleDiamond()
    {
        // Rebuilds saved diamonds without re-saving them, because AddRoleProp is called with
        // addToSave false.
        List<threeValue> diamond = Singleton<PlayerInfoSystem>.GetInstance().GetAllDiamond();
        for (int i=0;i< diamond.Count;i++)
        {
            AddRoleProp(new Vector3(diamond[i].m_x,diamond[i].m_y,diamond[i].m_z));
        }

    }

    public void AddRoleProp(Vector3 pos, bool addToSave =false)
    {
        // Only newly found diamonds pass true, so each position is stored once.
        if(addToSave)
             Singleton<PlayerInfoSystem>.GetInstance().AddDiamond(pos);
        ItemRoleDiamondExt item = UIPackage.CreateObject("Cover", "yc_zuanshi") as ItemRoleDiamondExt;
        item.SetInfo(pos);
        m_main.m_con_visitRoleProp.AddChild(item);
    }




    /// <summary>
    /// 添加鱼本捕获的道具信息
    /// </summary>
    public void AddFishProp(List<itemInfo> prop,PoolType type,int fishId)
    {
        // One marker per captured item. They are not tracked in a list, so camera moves do not
        // reposition them.
        for (int i = 0; i < prop.Count; i++)
        {
            ItemFishPropExt2 item = UIPackage.CreateObject("Cover", "yc_tb") as ItemFishPropExt2;
            item.SetItemInfo(prop[i], type, fishId);
            m_main.m_con_fishProp.AddChild(item);
        }
    }







    /// <summary>
    /// 显示关卡升级提示信息
    /// </summary>
    public void ShowLevelUpPrompt(List<PoolInfo> info,PoolType type)
    {
        // Pool one is capped at 7 upgrades unless IsYin, and pool two at 6 unless IsDiamond. Pool
        // three has no cap. isOpen starts true, so a type not handled in the switch creates
        // nothing.
        bool isOpen = true;
        int maxNum=-1, lastNum=-1;
        bool showItem = true;
        switch (type)
        {
            case PoolType.one:
                isOpen = Singleton<PoolLevelUpSystem>.GetInstance().PoolIsOpen(1);
                maxNum = 7;
                lastNum = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(1).m_upNum;
                if(lastNum>=maxNum&&!Singleton<PlayerInfoSystem>.GetInstance().IsYin)
                {
                    showItem = false;
                }
                break;
            case PoolType.two:
                isOpen= Singleton<PoolLevelUpSystem>.GetInstance().PoolIsOpen(2);
                maxNum = 6;
                lastNum = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(2).m_upNum;
                if (lastNum >= maxNum && !Singleton<PlayerInfoSystem>.GetInstance().IsDiamond)
                {
                    showItem = false;
                }
                break;
            case PoolType.three:
                isOpen = Singleton<PoolLevelUpSystem>.GetInstance().PoolIsOpen(3);
                break;
        }
        // Markers are built only when PoolIsOpen returns false. When m_upNum reaches the cap, for
        // example 7 for pool one without IsYin, lock items are shown in place of level-up markers.
        if (!isOpen)
        {
            DestroyItem();
            for (int i = 0; i < info.Count; i++)
            {
                if (showItem)
                {
                    ItemLevelUpExt item = UIPackage.CreateObject("Cover", "yc_lvup") as ItemLevelUpExt;
                    item.SetItemInfo(info[i], type);
                    m_main.m_con_levelUp.AddChild(item);
                    m_allLevelItem.Add(item);
                    // Each new marker's click handler goes to whichever level-one or level-two
                    // tutorial panel is active.
                    if (m_level1panel != null)
                    {
                        m_level1panel.SetLevelUpCall(item.OnLevelUpClick);
                    }
                    if (m_level2panel != null)
                    {
                        m_level2panel.SetLevelUpCall(item.OnLevelUpClick);
                    }
                }
                else
                {
                    // The lock item's rank is ZS for pool two and BY otherwise, which here means
                    // pool one, since pool three is never capped.
                    DanType danType= DanType.BY;
                    if (type == PoolType.two)
                        danType = DanType.ZS;
                    ItemLockExt item = UIPackage.CreateObject("Cover", "yc_tb_main") as ItemLockExt;
                    item.SetItemInfo(info[i], danType);
                    m_main.m_con_levelUp.AddChild(item);
                    m_allPoolLockExt.Add(item);
                }
            }
        }
    }


    private void DestroyItem()
    {
        // Disposes every child of the container, lock items included. Both lists are then cleared
        // so SetItemPos never touches disposed objects.
        GObject[] children = m_main.m_con_levelUp.GetChildren();
        for (int i = 0; i < children.Length; i++)
        {
            children[i].Dispose();
        }
        m_allLevelItem.Clear();
        m_allPoolLockExt.Clear();
    }





    /// <summary>
    /// Click handlers here are undone one by one in RemoveEvent. Dragging goes through
    /// BindScreenMove so that modal panels can switch it off and on separately. Both m_btn_left and
    /// m_yc_cover_button_02 lead to OnLeftClick.
    /// </summary>
    private void BindEvent()
    {
        m_main.m_Main_09.onClick.Add(OnShopClick);
        m_main.m_btn_recharge.onClick.Add(OnRechargeClick);
        m_main.m_Main_19.onClick.Add(OnSetClick);
        m_main.m_yc_button_02.onClick.Add(OnRoleClick);
        m_main.m_yc_button_01.onClick.Add(OnBoatClick);
        m_main.m_yc_button_00.onClick.Add(OnStartClick);
        m_main.m_btn_left.onClick.Add(OnLeftClick);
        m_main.m_yc_canguan.onClick.Add(OnVisitClick);
        m_main.m_yc_yangzhi.onClick.Add(OnFoodClick);
        m_main.m_Task_Button_new2.onClick.Add(OnTaskClick);
        m_main.m_yc_heart.m_n6.onClick.Add(OnHeartClick);
        m_main.m_con_role.onClick.Add( OnVisitGiftClick);
        m_main.m_yc_cover_button_02.onClick.Add(OnLeftClick);
        var pinchGesture= new PinchGesture(m_main.m_graph_touch);
        pinchGesture.onAction.Add(SetCamera);
        BindScreenMove();
        //广告按键处理
        m_main.m_free_zuan.onClick.Add(OnAdvClick);

    }


    private void BindScreenMove()
    {
        Debug.LogError("log");
        // Handlers sit on the global stage, so they fire for touches anywhere. Panels opened over
        // this one call RemoveScreenMove first and rebind on close.
        Stage.inst.onTouchMove.Add( MoveCamera);
		Stage.inst.onTouchEnd.Add(ResetCameraInfo);
    }

    private void RemoveScreenMove()
    {
        Debug.LogError("remove");
        Stage.inst.onTouchMove.Remove(MoveCamera);
		Stage.inst.onTouchEnd.Remove(ResetCameraInfo);
    }

    private void RemoveEvent()
    {
        // Undoes BindEvent's click handlers. OnStartClick calls it so no button can be pressed
        // during the heart animation. Drag handlers are removed in RemoveListener instead.
        m_main.m_Main_09.onClick.Remove(OnShopClick);
        m_main.m_btn_recharge.onClick.Remove(OnRechargeClick);
        m_main.m_Main_19.onClick.Remove(OnSetClick);
        m_main.m_yc_button_02.onClick.Remove(OnRoleClick);
        m_main.m_yc_button_01.onClick.Remove(OnBoatClick);
        m_main.m_yc_button_00.onClick.Remove(OnStartClick);
        m_main.m_btn_left.onClick.Remove(OnLeftClick);
        m_main.m_yc_canguan.onClick.Remove(OnVisitClick);
        m_main.m_yc_yangzhi.onClick.Remove(OnFoodClick);
        m_main.m_Task_Button_new2.onClick.Remove(OnTaskClick);
        m_main.m_yc_cover_button_02.onClick.Remove(OnLeftClick);
      
        m_main.m_yc_heart.m_n6.onClick.Remove(OnHeartClick);
        m_main.m_con_role.onClick.Remove(OnVisitGiftClick);
        m_main.m_free_zuan.onClick.Remove(OnAdvClick);
    }

    //广告按钮点击处理
    private void OnAdvClick()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            // Success grants the next gift; failure shows a prompt.
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess,AdvFaild);
        }
    }


    private void AdvFaild()
    {
        var promptPanel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0.0f);
        // The message depends on whether video ads are the active mode.
        if (SDKMannger.IsOpnVideoAD)
        {
            promptPanel.SetPrompt("暂时没有视频可看啦，\n过一会再来哦！");
        }
        else
        {
            promptPanel.SetPrompt("“点击安装”后,\n可获得奖励哦！");
        }
    }


    /// <summary>
    /// Increments AdvNum before granting, so each gift index is paid out once. prompt_id and
    /// prompt_num are parallel comma lists and must have the same length, or nums[j] throws.
    /// </summary>
    private void AdvSuccess()
    {
        int index = Singleton<SwimTaskSystem>.GetInstance().AdvNum;

        // Example: AdvNum 0 grants gift 1 and leaves AdvNum at 1. When no entry exists for the
        // next index, nothing is granted, and ShowAdvBtn still refreshes the button.
        if (ReadXml.Instance.m_allAdvGift.ContainsKey(index+1))
        {
            Singleton<SwimTaskSystem>.GetInstance().AdvNum++;
        
            List<itemInfo> prop = new List<itemInfo>();
            string[] ids = ReadXml.Instance.m_allAdvGift[index+1].prompt_id.Split(',');
            string[] nums = ReadXml.Instance.m_allAdvGift[index+1].prompt_num.Split(',');
            for (int j = 0; j < ids.Length; j++)
            {
                itemInfo item = new itemInfo(ids[j],nums[j]);
                prop.Add(item);
            }


            var panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", 0.0f);
            panel.SetProp(prop);
            
        }
        ShowAdvBtn();

    }


    /// <summary>
    /// Opens gift panel 1131, the same one OnStartClick shows when no hearts remain.
    /// </summary>
    private void OnHeartClick()
    {
        AudioManager.Instance.Play(137);
        var panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0.0f);
        panel.SetFaceInfo(1131);
    }


    private void OnCutHeart()
    {
        // When hearts are at max, the heart timer is reset before the count drops below max.
        if (Singleton<PlayerInfoSystem>.GetInstance().HeartIsMax())
        {
            Singleton<PlayerInfoSystem>.GetInstance().ResetHeartTime();
        }

        Singleton<PlayerInfoSystem>.GetInstance().HeartNum--;
    }



    #region 主场景按键处理
    void MoveCamera()
    {
        // Only single-finger drags pan, so a pinch never moves the camera sideways. Screen x maps
        // to world x and screen y to world z, scaled by 1/50. Example: a 100 px move right adds 2
        // to x.
        if (Input.touchCount == 1)
        {
            if (m_fingerPos == Vector2.zero)
            {
                m_fingerPos = Input.touches[0].position;
            }
            Vector2 newDelta = Input.touches[0].position - m_fingerPos;
            m_camera.transform.localPosition += new Vector3(newDelta.x / 50f, 0, newDelta.y / 50);

            // Keeps the camera inside the pool area: x in [−104, −86] and z in [−45, 25].
            float x = Mathf.Clamp(m_camera.transform.localPosition.x, -104f,-86f);
            float z = Mathf.Clamp(m_camera.transform.localPosition.z, -45f, 25f);
            m_camera.transform.localPosition = new Vector3(x,m_camera.transform.localPosition.y, z);
            m_fingerPos = Input.touches[0].position;
            // Screen-anchored markers are recomputed after every camera change, or they would
            // drift away from their buildings.
            SetItemPos();
        }

    }

    void ResetCameraInfo()
    {
        if(Input.touchCount == 1)
        {
            // Clearing the start point means the next drag begins fresh and does not use a gap
            // from the previous touch.
            m_fingerPos = Vector2.zero;
            SetItemPos();
        }
    }

    void SetCamera(EventContext context)
    {
        // Also clears the drag start, so a pan right after a pinch does not jump.
        m_fingerPos = Vector2.zero;
        PinchGesture pinch = (PinchGesture)context.sender;
        // The pinch delta is scaled by 10 and subtracted from the height, clamped to [13, 23].
        // Example: y 18 with delta 0.2 becomes 16, so a positive delta lowers the camera.
        float y= Mathf.Clamp(m_camera.transform.localPosition.y - pinch.delta * 10f, 13f, 23f);
        Vector3 vec = m_camera.transform.localPosition;
        m_camera.transform.localPosition = new Vector3(vec.x,y,vec.z);
        SetItemPos();
    }

    void SetItemPos()
    {
        // Null checks skip empty entries. Fish props, fish clocks and diamonds are not in these
        // lists.
        for (int i = 0; i < m_allLevelItem.Count; i++)
        {
            if(m_allLevelItem[i]!=null)
                m_allLevelItem[i].SetPos();
        }
        for (int i = 0; i < m_allLockExt.Count; i++)
        {
            if (m_allLockExt[i] != null)
                m_allLockExt[i].SetPos();
        }
        for (int i = 0; i < m_allPoolLockExt.Count; i++)
        {
            if (m_allPoolLockExt[i] != null)
                m_allPoolLockExt[i].SetPos();
        }

    }

    private void OnShopClick()
    {
        AudioManager.Instance.Play(137);
        BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", 0.0f);

    }
    /// <summary>
    /// Screen dragging is unbound before the network check and rebound when the prompt or the
    /// activity centre closes.
    /// </summary>
    private void OnRechargeClick()
    {
        AudioManager.Instance.Play(141);
        RemoveScreenMove();
        if (!Global.Instance.GetIsNet)
        {
            var panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5.0f);
            // Both callbacks rebind dragging, so either way of closing the prompt restores it.
            panel.SetPrompt("抱歉，您的网络状况不佳，请联网后重启游戏打开活动中心！", BindScreenMove, BindScreenMove);
            return;
        }
        AudioManager.Instance.Play(141);
        var huoDongPanel = BasePanelManager.CreatePanel<HuoDongPanel>("HuoDongPanel", 0.0f);
        // On close, the red-dot state is rechecked and dragging is rebound.
        huoDongPanel.SetCloseCallBack(ShowBtnRecharge);
        huoDongPanel.SetCloseCallBack(BindScreenMove);
    }

    //检查显示活动按钮状态
    private void ShowBtnRecharge()
    {
        // When the event centre has something new, the highlight animations play and c1 switches
        // to 1.
        if (Tools.getIsHuoDongRed())
        {
            m_main.m_btn_recharge.m_t0.Play();
            m_main.m_btn_recharge.m_c1.selectedIndex = 1;
            m_main.m_btn_recharge.m_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_btn_recharge.m_c1.selectedIndex = 0;
        }
    }

    private void OnSetClick()
    {
        AudioManager.Instance.Play(137);
        // Dragging stays off while settings are open and is rebound when they close.
        RemoveScreenMove();
        var panel = BasePanelManager.CreatePanel<SetPanel>("SetPanel", 0.0f);
        panel.SetCloseCall(BindScreenMove);

    }
    private void OnRoleClick()
    {
        AudioManager.Instance.Play(137);
        BasePanelManager.CreatePanel<PeoplePanel>("PeoplePanel", 0.0f);


    }
    private void OnBoatClick()
    {
        AudioManager.Instance.Play(137);
        BasePanelManager.CreatePanel<MotorUpPanel>("MotorUpPanel", 0.0f);
 

    }
	//开始游戏
    private void OnStartClick()
    {
        // With hearts: clicks are removed so the level can't start twice, a heart is spent, and
        // ChangeScene runs when the animation ends. LevelType is set to Faild up front, and
        // ShowFaildGift reads it on the next entry. Without hearts, the heart gift panel opens.
        if (Singleton<PlayerInfoSystem>.GetInstance().HeartNum > 0)
        {
            RemoveEvent();
            OnCutHeart();
            m_main.m_xin.Play(ChangeScene);
            Singleton<PlayerInfoSystem>.GetInstance().LevelType = LevelPassType.Faild;
        }
        else
        {
            AudioManager.Instance.Play(137);
            var panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0.0f);
            panel.SetFaceInfo(1131);
        }
    } 

    /// <summary>
    /// Level data is indexed from 0, so LevelNum 1 maps to index 0.
    /// </summary>
    private void ChangeScene()
    {
        AudioManager.Instance.Play(103);
        RemoveListener();
        int id = (Singleton<PlayerInfoSystem>.GetInstance().LevelNum - 1);
		// Example: LevelNum 1 reads entry 0. When LevelNum is past the level count, nothing loads.
		if (ReadXml.Instance.m_gameswimminglevel.Count>id)
        {
            string key = ReadXml.Instance.m_gameswimminglevellist[id].level_id;
            // A fish list of "-1" marks a level without fish. IsFish then decides which gift
            // ShowFaildGift offers after a failure.
            if (ReadXml.Instance.m_gameswimminglevellist[id].fishlist=="-1")
            {
                Singleton<PanelManager>.GetInstance().IsFish = false;
            }
            else
            {
                Singleton<PanelManager>.GetInstance().IsFish = true;
            }
            UMengMannger.Instance.playerStartLevel(key);
            Tools.roleGoinLevel(GameModelType.GameModelType_Level,key,false,0);

			Global.Instance.CurrentSceneId = 3;
        }
    }


    private bool goldListenerAdded;

    /// <summary>
    /// Detaches dragging and the singleton callbacks, so the player and item systems stop calling
    /// into this panel after it leaves. Click handlers are removed separately in RemoveEvent.
    /// </summary>
    private void RemoveListener()
    {
        RemoveScreenMove();
        
        Singleton<PlayerInfoSystem>.GetInstance().RemoveHammerCall(ShowHouseOnePrompt);
        Singleton<PlayerInfoSystem>.GetInstance().RemoveHammerCall(HaveLevelUpBuild);
        Singleton<PlayerInfoSystem>.GetInstance().RemoveHeartCall(UpdataHeartNum);
       if(goldListenerAdded)
            Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(ShowHouseOnePrompt);

    }


    private void OnLeftClick()
    {
        AudioManager.Instance.Play(137);
        RemoveListener();
        // Marks the return from the pool, advances the fish index, and opens the pool panel with
        // false.
        Singleton<PanelManager>.GetInstance().BackFromPool = true;
        Singleton<PanelManager>.GetInstance().PlusFishIndex();
        var panel = BasePanelManager.CreatePanel<NewPoolPanel>("NewPoolPanel", 0.0f);
		panel.SetInfo(false);
    }

    /// <summary>
    /// 参观事件响应
    /// </summary>
    private void OnVisitClick()
    {
        AudioManager.Instance.Play(137);
       
        long lastTime = Singleton<PlayerInfoSystem>.GetInstance().VisitTime;
        long nowTime = GameTimeSystem.GetInstance().GetTime();
        int hour = Singleton<PlayerInfoSystem>.GetInstance().IsVip ? 4 : 6;
        // Example, non-VIP: last visit 0 and now 21600 gives 21600 − 21600 = 0 ≥ 0, so a visit is
        // allowed. VIP players wait 4 hours instead of 6.
        if (lastTime== -1 || (nowTime- hour*3600) >= lastTime)
        {
            // Saved before the visits so the SetVisitBtn call below shows the countdown at once.
            Singleton<PlayerInfoSystem>.GetInstance().VisitTime = nowTime;
            // Each house is visited only when its pool allows visits.
            if (Singleton<PoolLevelUpSystem>.GetInstance().PoolCanVisit(1))
            {
                HouseOne house = GameObject.Find("House").GetComponent<HouseOne>();
                house.Visit();
            }
            if (Singleton<PoolLevelUpSystem>.GetInstance().PoolCanVisit(2))
            {
                HouseTwo house = GameObject.Find("House2").GetComponent<HouseTwo>();
                house.Visit();
            }
            if (Singleton<PoolLevelUpSystem>.GetInstance().PoolCanVisit(3))
            {
                HouseThree house = GameObject.Find("House3").GetComponent<HouseThree>();
                house.Visit();
            }
            SetVisitBtn();
            ShowVisitGiftBtn();
            UMengMannger.Instance.logVisitorsCout();
            // The camera move gets SetItemPos as its callback so markers follow the camera.
            GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().VisitMoveCamera(SetItemPos);
        }
        else
        {
            var panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0.0f);
            panel.SetPrompt("拥有的角色越多获得钻石越多哦~ 参观时间未到，请稍后再来~");
        }

    }


    //参观完显示出现礼物按钮
    private void ShowVisitGiftBtn()
    {
        // The integer Random.Range excludes its upper bound, so i is 2 or 3. The button hides
        // after 60 s.
        int i = UnityEngine.Random.Range(2, 4);
        m_main.m_con_role.visible = true;
        m_main.m_con_role.m_c1.selectedIndex = i;
        Invoke("HideVisitGiftBtn", 60f);
    }
    private void HideVisitGiftBtn()
    {
        m_main.m_con_role.visible =false;
    }

    private void OnVisitGiftClick()
    {
        
        // Maps the role button's controller state to a gift panel id. States 2 and 3 are the ones
        // ShowVisitGiftBtn sets.
        int index=m_main.m_con_role.m_c1.selectedIndex;
        if (index == 0)
        {
            var panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0.0f);
            panel.SetFaceInfo(1127);
        }
        else if (index==1)
        {
            var panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0.0f);
            panel.SetFaceInfo(1128);

        }
        else if (index == 2)
        {
            var panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0.0f);
            panel.SetFaceInfo(1113);
        }
        else if (index == 3)
        {
            var panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0.0f);
            panel.SetFaceInfo(1112);
        }

    }

    private void OnFoodClick()
    {
        
        AudioManager.Instance.Play(137);
        // Dragging stays off while the fish panel is open. On close, the food button is refreshed
        // and dragging rebound. With the level-three tutorial active, the tutorial gets a way to
        // close this panel.
        RemoveScreenMove();
        var panel = BasePanelManager.CreatePanel<NewFishUpPanel>("NewFishUpPanel", 0.0f);
        panel.SetCloseBack(SetFoodBtn);
        panel.SetCloseBack(BindScreenMove);
        if (m_level3panel != null)
        {
            m_level3panel.SetFishCloseCall(panel.ClosePanel);
        }
      

    }

    private void OnTaskClick()
    {
        
        AudioManager.Instance.Play(137);
        // Same pattern as OnFoodClick: drag off, task button refresh and drag rebind on close, and
        // a close hook for the level-three tutorial.
        RemoveScreenMove();
        var panel = BasePanelManager.CreatePanel<NewFishMissionPanel>("NewFishMissionPanel", 0.0f);
		panel.SetCloseCall(SetEveryDayTaskBtn);
        panel.SetCloseCall(BindScreenMove);
        if(m_level3panel!=null)
        {
            m_level3panel.SetMissionCloseCall(panel.OnCloseClick);
        }

    }
    #endregion
}
