/*
 * Drives a FairyGUI rank screen: a virtual leaderboard list, the player's own banner, and a tier
 * (Dan) badge with up to five stars that animates after an endless-mode game. ViewInit builds the
 * view and binds the buttons once the open transition ends. It then fills the tier and the list,
 * and picks the go button state from PlayTime. When the result panel reports a win or loss, DanAni
 * starts a chain of transition and effect callbacks for a star gained or lost, a promotion or a
 * demotion, which ends by showing the go button again and, on the star paths, by advancing
 * PlayTime and offering gifts or teaching. The star field carries the animated star widget between
 * StarAni and its finishing effect, and m_danBefore holds the tier read at opening as the baseline
 * for the change.
 */
using System;
using Talvenor.Z_phb;
using Talvenor.Cover;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Collections;
using FairyGUI;

public class NewRankPanel : BasePanelManager
{
    /// <summary>
    /// Typed root view cast from m_mainView in ViewInit; every widget below is reached through its
    /// m_phb_main_1 child.
    /// </summary>
    Talvenor.Z_phb.UI_phb_main m_rank;
    /// <summary>
    /// Rank list taken from RankSystem and shared by InitData, InitUpLoad, the list renderer and
    /// both banner views.
    /// </summary>
    RankData m_data;
    /// <summary>
    /// Tier read by SetDan at opening; DanAni compares the tier after the result with it to choose
    /// a star animation or a promotion or demotion sequence.
    /// </summary>
    Dan m_danBefore;
    /// <summary>
    /// Star total captured in InitFace before the result is applied; DanAni uses it to bound the
    /// star animations, below 20 for a gain and above 0 for a loss.
    /// </summary>
    int m_starNum;
    /// <summary>
    /// Star widget picked by StarAni; it keeps its value between calls, so WinStarEff and
    /// FaildStarEff act on the last one chosen.
    /// </summary>
    UI_phb_stars star;
    /// <summary>
    /// Invoked by ShowMainTeach right after this panel closes, when a main-screen tutorial is still
    /// pending.
    /// </summary>
    SystemTools.VoidCallBack m_teachCall;
    /// <summary>
    /// Invoked at the end of ClosePanel; SetCloseCall adds with +=, so every registered handler
    /// runs.
    /// </summary>
    SystemTools.VoidCallBack m_closeCall;
    /// <summary>
    /// PlayTime values compared in ViewInit, ShowTryGift and OnFindPlayerClick to pick the trial go
    /// button and the trial role and motor ids.
    /// </summary>
    public const int tryTalvenor = 2;
    public const int tryAngle = 4;

    public NewRankPanel()
    {

    }

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    public void SetTeachCall(SystemTools.VoidCallBack call)
    {
        m_teachCall += call;
    }

    protected override PackageDat package
    {
        // A new descriptor is built on each read.
        get { return new PackageDat("fairyGui/Z_phb", "Z_phb", "phb_main"); }
    }

    protected override void ViewInit()
    {
        // Registered so PanelManager can close this panel as well; ClosePanel removes it again.
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        m_rank = (UI_phb_main)m_mainView.ui;
        // Buttons stay inert until the open transition finishes, because BindEvent runs as its
        // completion callback.
        m_rank.m_phb_main_1.m_OpenPanel.Play(BindEvent);
        // InitFace may open the result panel, whose callback later runs DanAni.
        InitFace();
        InitData();

        // Same PlayTime mapping as in ShowTryGift: 2 gives the Talvenor button, 4 the Angle
        // button, any other value the normal one.
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryTalvenor)
        {
            SetGoBtn(GoBtnType.Talvenor);
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle)
        {
            SetGoBtn(GoBtnType.Angle);
        }
        else
        {
            SetGoBtn(GoBtnType.Normal);
        }

        // Started by name; the hint it may show is reset about 12 s after opening.
        StartCoroutine("ShowPrompt");
    }

    /// <summary>
    /// After 2 s it runs only if the rank tutorial is done and a 1-in-2 draw hits, since
    /// Random.Range(0,2) yields 0 or 1. In that case it shows the hint state and plays its
    /// animation. Ten seconds later it resets c2 to 0 whether or not the hint appeared.
    /// </summary>
    IEnumerator ShowPrompt()
    {
        yield return new WaitForSeconds(2f);
        if (Singleton<TeachSystem>.GetInstance().GetData().m_rank
            && UnityEngine.Random.Range(0,2) == 0)
        {
            m_rank.m_phb_main_1.m_c2.selectedIndex = 1;
            (m_rank.m_phb_main_1.m_yc_cover_button_03 as UI_yc_cover_button_03).m_t0.Play();
        }
        yield return new WaitForSeconds(10);
        m_rank.m_phb_main_1.m_c2.selectedIndex = 0;
    }

    /// <summary>
    /// Advances PlayTime by one per star result and sets the go button for the new count. Example:
    /// PlayTime 1 becomes 2, so the button switches to the Talvenor trial.
    /// </summary>
    void ShowTryGift()
    {
        Singleton<PlayerInfoSystem>.GetInstance().PlayTime++;

        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryTalvenor)
        {
            SetGoBtn(GoBtnType.Talvenor);
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle)
        {
            SetGoBtn(GoBtnType.Angle);
        }
        else
        {
            SetGoBtn(GoBtnType.Normal);
        }

        // Gift offers fire one count after the matching trial button, and each only once because
        // TryTalvenor / TryAngle are saved as true before the panel opens.
        if(Singleton<PlayerInfoSystem>.GetInstance().PlayTime == 3 && !Singleton<PlayerInfoSystem>.GetInstance().TryTalvenor)
        {
            UMengMannger.Instance.logPlayerOpenTryPlayCount(RoleTryPlayType.TeGongTalvenor);
            Singleton<PlayerInfoSystem>.GetInstance().TryTalvenor = true;
            Gift3Panel gift3Panel = BasePanelManager.CreatePanel<Gift3Panel>("Gift3Panel");
            gift3Panel.SetGiftId(GiftType.boy);
        }
        else if(Singleton<PlayerInfoSystem>.GetInstance().PlayTime == 5 && !Singleton<PlayerInfoSystem>.GetInstance().TryAngle)
        {
            UMengMannger.Instance.logPlayerOpenTryPlayCount(RoleTryPlayType.ShanGuangAnJiLa);
            Singleton<PlayerInfoSystem>.GetInstance().TryAngle = true;
            Gift3Panel gift3Panel = BasePanelManager.CreatePanel<Gift3Panel>("Gift3Panel");
            gift3Panel.SetGiftId(GiftType.girl);
        }
    }

    /// <summary>
    /// Error callback for GetRankData; shows a text-only prompt with both callbacks null.
    /// </summary>
    void NetError()
    {
        PromptPanel prompt = CreatePanel<PromptPanel>("PromptPanel", -5f);
        prompt.SetPrompt("当前网络不佳，请关闭此页面重新进入刷新数据。", null, null);
    }

    /// <summary>
    /// Registers NewRankItem as the class for phb_ban_02 items, so the list creates NewRankItem
    /// objects that RenderListItem can cast; it must run before the list builds its items.
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Z_Jiaoxue");
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Z_phb", "phb_ban_02"), typeof(NewRankItem));
    }

    #region 排行榜
    void InitList(int itemNum)
    {
        // Virtual list: only visible rows exist, and RenderListItem refills them by index as they
        // scroll.
        m_rank.m_phb_main_1.m_list_02.SetVirtual();
        m_rank.m_phb_main_1.m_list_02.itemRenderer = RenderListItem;
        // Setting numItems starts rendering, so itemRenderer is assigned first.
        m_rank.m_phb_main_1.m_list_02.numItems = itemNum;
    }

    void RenderListItem(int index, GObject obj)
    {
        NewRankItem item = (NewRankItem)obj;
        // Rows are numbered from 1: index 0 shows rank 1 with m_allData[0].
        item.SetItemInfo(index+1, m_data.m_allData[index]);
    }
    #endregion

    #region 显示段位信息
    void InitData()
    {
        m_data = RankSystem.Instance.GetObjData;

        // Fewer than 10 cached entries counts as not loaded, so RankSystem is asked for data and
        // the list is built in InitUpLoad; otherwise it is built from the cache now.
        if (m_data.m_allData.Count < 10)
        {
            RankSystem.Instance.SetCallBack(InitUpLoad, NetError);
            RankSystem.Instance.GetRankData(0, 100);
        }
        else
        {
            // Count - 1 leaves out the last entry, the player's own record. Example: 101 entries
            // give 100 rows.
            InitList(m_data.m_allData.Count - 1);
            InitSelfInfo();
        }
    }

    /// <summary>
    /// Success callback; it reads m_allData through the m_data reference taken in InitData.
    /// </summary>
    void InitUpLoad()
    {
        // If fewer than 10 entries arrived, UploadJiaData is called, and the list is still built
        // from whatever entries exist.
        if (m_data.m_allData.Count < 10)
        {
            RankSystem.Instance.UploadJiaData();
        }

        InitList(m_data.m_allData.Count - 1);
        InitSelfInfo();
    }

    /// <summary>
    /// Follows the selected tab: c1 index 1 shows the server record, any other index the local one.
    /// </summary>
    void InitSelfInfo()
    {
        if (m_rank.m_phb_main_1.m_c1.selectedIndex == 1)
        {
            NetFaceInfo();
        }
        else
        {
            LocalFaceInfo();
        }
    }

    /// <summary>
    /// A due tier reset runs first, so m_starNum and m_danBefore reflect it, and both are captured
    /// before ShowResult can lead to DanAni.
    /// </summary>
    void InitFace()
    {
        ClearDan();
        m_starNum = Singleton<DanSystem>.GetInstance().GetStarNum();
        SetDan();
        ShowResult();
        SetTime();
    }

    void ShowResult()
    {
        // Only after an endless-mode game, and only while the PanelManager flag is false; the flag
        // is set before the result panel opens.
        if (Global.Instance.currentGameModelType == Global.GameModelType.GAME_ENDLESS 
            && Singleton<PanelManager>.GetInstance().ShowResult == false)
        {
            Singleton<PanelManager>.GetInstance().ShowResult = true;
            NewResultPanel result = CreatePanel<NewResultPanel>("NewResultPanel", 0f);
            result.IsWin(Global.Instance.getEndlessOverScore);
            // The result panel passes the win or loss outcome to DanAni.
            result.SetCallBack(DanAni);
        }
    }

    void DanAni(bool win)
    {
        // While the rank tutorial is pending the buttons are unbound; WinStarEff gives
        // RankTeachPanel BindEvent as its close call to rebind them.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_rank)
        {
            RemoveEvent();
        }

        // Hides the go button while a star animation can run; its finishing effect shows it again.
        // Example: m_starNum 5 hides it, while 0 or 20 leave it as is.
        if(m_starNum < 20 && m_starNum > 0)
            m_rank.m_phb_main_1.m_phb_button_01.visible = false;
        Dan danNow = null;
        if (win)
        {
            Singleton<DanSystem>.GetInstance().StarNum(true);
            danNow = Singleton<DanSystem>.GetInstance().GetNowDan();
            m_rank.m_phb_main_1.m_font_01.text = "玩家当前段位:" + danNow.desc;

            // Same tier: LightStar returns the lit count after the gain, which is the star to
            // animate. Example: 2 lit before a win gives 3, so star 3 flies in.
            if (danNow == m_danBefore)
            {
                int starNum = Singleton<DanSystem>.GetInstance().LightStar();
                NGUIDebug.Log(starNum);
                // At 20 or more stars no star animation runs, so WinStarEff and its PlayTime step
                // are skipped.
                if(m_starNum < 20)
                    StarAni(starNum, true);
            }
            else
            {
                // Tier changed after a win: promotion chain t3, DanIcon, t2, DanIconStar, StarAni.
                m_rank.m_phb_main_1.m_t3.Play(DanIcon);
            }
        }
        else
        {
            Singleton<DanSystem>.GetInstance().StarNum(false);
            danNow = Singleton<DanSystem>.GetInstance().GetNowDan();
            m_rank.m_phb_main_1.m_font_01.text = "玩家当前段位:" + danNow.desc;

            // After a loss LightStar returns the reduced count, so +1 targets the star just lost.
            // Example: 3 lit before and 2 after plays star 3. With m_starNum 0 no star animates
            // and the gift check runs at once.
            if (danNow == m_danBefore)
            {
                int starNum = Singleton<DanSystem>.GetInstance().LightStar();
                if (m_starNum > 0)
                    StarAni(starNum+1, false);
                else
                    ShowThreeGift();
            }
            else
            {
                // Tier changed after a loss: demotion chain t3, CutDan, t2, CutAniFinish,
                // CutStarAniFinish.
                IconEff();
                m_rank.m_phb_main_1.m_t3.Play(CutDan);
            }
        }
        // The star total is refreshed at once, before the chained animations finish.
        m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_03.text =
            Singleton<DanSystem>.GetInstance().GetStarNum().ToString();
    }

    void CutDan()
    {
        AudioManager.Instance.Play((int)EffectListType.DuanWeiShengJi);
        SetDanIcon();
        SetDanStar();
        // Lights every star of the new tier (need_Stars), after SetDanStar has cleared them all.
        LightStar(Singleton<DanSystem>.GetInstance().GetNowDan().need_Stars);
        m_rank.m_phb_main_1.m_t2.Play(CutAniFinish);
    }

    void CutAniFinish()
    {
        // Plays t1 on the star whose index equals need_Stars, the last one in the layout; only 3,
        // 4 and 5 match a case.
        switch (Singleton<DanSystem>.GetInstance().GetNowDan().need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_t1.Play(CutStarAniFinish);
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_t1.Play(CutStarAniFinish);
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_t1.Play(CutStarAniFinish);
                break;
        }
    }

    void CutStarAniFinish()
    {
        GameObject ob = SystemTools.SystemTools.GetEffectObject("shengji3");
        // Each effect gets a new wrapper, placed on the matching star's m_eff holder.
        GoWrapper wrapper = new GoWrapper(ob);
        switch (Singleton<DanSystem>.GetInstance().GetNowDan().need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_eff.SetNativeObject(wrapper);
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_eff.SetNativeObject(wrapper);
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_eff.SetNativeObject(wrapper);
                break;
        }
        // Ends the demotion chain by showing the go button that DanAni hid.
        m_rank.m_phb_main_1.m_phb_button_01.visible = true;
    }

    void IconEff()
    {
        GameObject ob = SystemTools.SystemTools.GetEffectObject("shengji4");
        GoWrapper wrapper = new GoWrapper(ob);
        m_rank.m_phb_main_1.m_graph_eff.SetNativeObject(wrapper);
    }

    void SetDanIcon()
    {
        Dan danNow = Singleton<DanSystem>.GetInstance().GetNowDan();
        m_rank.m_phb_main_1.m_zzq_01.url =
            FairyGUI.UIPackage.GetItemURL("Z_phb", danNow.icon_name);
        m_rank.m_phb_main_1.m_font_01.text =
            "玩家当前段位:" + danNow.desc;
    }

    void SetDanStar()
    {
        Dan danNow = Singleton<DanSystem>.GetInstance().GetNowDan();
        m_rank.m_phb_main_1.m_font_01.text =
            "玩家当前段位:" + danNow.desc;
        // Chooses the 3-, 4- or 5-star layout (c1 index 0, 1 or 2) for the current tier.
        switch (danNow.need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 0;
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 1;
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 2;
                break;
        }
        LightStar(0);
    }

    /// <summary>
    /// First step after the promotion transition: new icon and an empty star layout, then t2 before
    /// the first star is added.
    /// </summary>
    void DanIcon()
    {
        AudioManager.Instance.Play((int)EffectListType.DuanWeiSJStar);
        SetDanIcon();
        SetDanStar();
        m_rank.m_phb_main_1.m_t2.Play(DanIconStar);
    }

    void DanIconStar()
    {
        GameObject ob = SystemTools.SystemTools.GetEffectObject("shengji1");
        GoWrapper wrapper = new GoWrapper(ob);
        m_rank.m_phb_main_1.m_graph_eff.SetNativeObject(wrapper);
        int starNum = Singleton<DanSystem>.GetInstance().LightStar();
        StarAni(starNum, true);
    }

    void StarAni(int num, bool plus)
    {
        // Numbers 1 to 5 pick a star widget; any other value leaves star as it was, and while it
        // is still null nothing runs.
        switch (num)
        {
            case 1:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_01;
                break;
            case 2:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_02;
                break;
            case 3:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_03;
                break;
            case 4:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_04;
                break;
            case 5:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_05;
                break;
        }

        if (star != null)
        {
            // A gain flies a StarPanel to the star's global position and lights the star on
            // arrival; a loss plays the star's t1 first. Both end in the matching effect method.
            if (plus)
            {
                StarPanel starPanel = CreatePanel<StarPanel>("StarPanel");
                starPanel.SetInfo(star.LocalToGlobal(star.position), () =>
                {
                    star.m_c1.selectedIndex = 1;
                    WinStarEff();
                });
            }
            else
            {
                star.m_t1.Play(FaildStarEff);
            }
        }
    }

    void WinStarEff()
    {
        if (star != null)
        {
            AudioManager.Instance.Play((int)EffectListType.DuanWeiSJStar);
            GameObject ob = SystemTools.SystemTools.GetEffectObject("shengji2");
            GoWrapper wrapper = new GoWrapper(ob);
            star.m_eff.SetNativeObject(wrapper);
        }

        // Each star gained through StarAni advances PlayTime here, which can open a trial gift.
        ShowTryGift();

        // Rank tutorial pending: RankTeachPanel gets ShowRank for its rank call, BindEvent to
        // restore the buttons DanAni removed, and OnCloseClick for its go call. Otherwise the main
        // tutorial check runs by name 1 s later, with its result unused.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_rank)
        {
            RankTeachPanel rankTeachPanel = CreatePanel<RankTeachPanel>("RankTeachPanel");
            rankTeachPanel.SetRankCallBack(ShowRank);
            rankTeachPanel.SetCloseCall(BindEvent);
            rankTeachPanel.SetGoCall(OnCloseClick);
        }
        else
        {
            Invoke("ShowMainTeach", 1);
        }
        m_rank.m_phb_main_1.m_phb_button_01.visible = true;
    }

    void ShowRank()
    {
        // Switches to the server-rank tab, index 1.
        m_rank.m_phb_main_1.m_c1.selectedIndex = 1;
    }

    void FaildStarEff()
    {
        if (star != null)
        {
            AudioManager.Instance.Play((int)EffectListType.DuanWeiShengJi);
            GameObject ob = SystemTools.SystemTools.GetEffectObject("shengji3");
            GoWrapper wrapper = new GoWrapper(ob);
            star.m_eff.SetNativeObject(wrapper);
        }
        m_rank.m_phb_main_1.m_phb_button_01.visible = true;
        // ShowMainTeach closes this panel when it returns true, so the gift check is scheduled
        // only when it returns false.
        if (!ShowMainTeach())
        {
            Invoke("ShowThreeGift", 1f);
        }
    }

    void ShowThreeGift()
    {
        ShowTryGift();

        // The three-gift offer is shown unless all three listed gift ids have been bought.
        bool isShow = Singleton<ShopSystem>.GetInstance().GiftIsBuy(1107) &&
            Singleton<ShopSystem>.GetInstance().GiftIsBuy(1125) &&
            Singleton<ShopSystem>.GetInstance().GiftIsBuy(1127);

        if (!isShow)
        {
            // GameObject.Find looks only for active objects with these names, so the offer is
            // skipped while either gift panel is found.
            if (GameObject.Find("TryGiftPanel") == null && GameObject.Find("Gift3Panel") == null)
            {
                NewThreeGiftPanel threeGiftPanel = BasePanelManager.CreatePanel<NewThreeGiftPanel>("NewThreeGiftPanel");
            }
        }
    }
    #endregion

    #region 时间监听
    void ClearDan()
    {
        // Clears the tier once the game time has passed DanSystem's reset time.
        if (GameTimeSystem.GetInstance().GetTime() > Singleton<DanSystem>.GetInstance().GetClearDanTime())
        {
            Singleton<DanSystem>.GetInstance().ClearDan();
        }
    }

    void SetTime()
    {
        // Invoked by name every 60 s, with the first call at once; it stops only when this
        // component is destroyed.
        InvokeRepeating("UpdataTime", 0f, 60f);

        // Prop button state: index 0 while a reward can be claimed, 1 otherwise; GetDanProp also
        // sets 1 after claiming.
        if (Singleton<DanSystem>.GetInstance().CanGetProp())
        {
            m_rank.m_phb_main_1.m_n32.m_c1.selectedIndex = 0;
        }
        else
        {
            m_rank.m_phb_main_1.m_n32.m_c1.selectedIndex = 1;
        }
    }

    void UpdataTime()
    {
        // Shows the time left until the refresh, as formatted by GameTimeSystem.
        int time = GameTimeSystem.GetInstance().GetRefreshTime();
        m_rank.m_phb_main_1.m_font_04.text = GameTimeSystem.GetInstance().GetTimeString(time);
    }
    #endregion

    #region 信息
    void LocalFaceInfo()
    {
        // Banner state 0 is set before the data check, so the local layout shows even when no
        // entries exist.
        m_rank.m_phb_main_1.m_phb_ban_01.m_c1.selectedIndex = 0;
        if(m_data == null || m_data.m_allData.Count <= 0)
            return;
        // The last entry is the player's own record; uid -1 marks it unranked, as in NetFaceInfo.
        PlayerRankData rankData = m_data.m_allData[m_data.m_allData.Count-1];
        if (rankData.uid != -1)
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = rankData.rank.ToString();
        }
        else
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = "未上榜";
        }
        // All fields below come from local state; only the rank above comes from m_data.
        m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_01.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_rank.m_phb_main_1.m_phb_ban_01.m_phb_ban_00.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_03.text = Singleton<DanSystem>.GetInstance().GetStarNum().ToString();

        // Role and motor ids, turned into strings, serve as item names in the Z_phb package.
        m_rank.m_phb_main_1.m_phb_ban_01.m_zzq_01.url = FairyGUI.UIPackage.GetItemURL("Z_phb",
            Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole().ToString());
        m_rank.m_phb_main_1.m_phb_ban_01.m_zzq_02.url = FairyGUI.UIPackage.GetItemURL("Z_phb",
            Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor().ToString());
        m_rank.m_phb_main_1.m_phb_ban_01.m_phb_ban_00.m_Main_Title_05.text = SystemTools.SystemTools.GetScore().ToString();
    }

    void NetFaceInfo()
    {
        if (m_data.m_allData.Count <= 0)
            return;
        PlayerRankData rankData = m_data.m_allData[m_data.m_allData.Count-1];
        // Ranked players see the server rank and score; unranked ones (uid -1) switch the banner
        // to state 1.
        if (rankData.uid != -1)
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_c1.selectedIndex = 0;
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = rankData.rank.ToString();
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_01.text = rankData.scores.ToString();
            m_rank.m_phb_main_1.m_phb_ban_01.m_phb_ban_00.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        }
        else
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_c1.selectedIndex = 1;
        }
    }

    void SetDan()
    {
        // Baseline for DanAni; the icon, layout and lit stars show the tier before any result is
        // applied.
        m_danBefore = Singleton<DanSystem>.GetInstance().GetNowDan();
        m_rank.m_phb_main_1.m_font_01.text = 
            "玩家当前段位:" + m_danBefore.desc;
        switch (m_danBefore.need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 0;
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 1;
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 2;
                break;
        }
        SetPropText();
        LightStar(Singleton<DanSystem>.GetInstance().LightStar());
        m_rank.m_phb_main_1.m_zzq_01.url = FairyGUI.UIPackage.GetItemURL("Z_phb", m_danBefore.icon_name);
    }

    void SetPropText()
    {
        // When a reward is claimable it shows the prop count of the tier from GetLastDan;
        // otherwise the current tier's count.
        if (Singleton<DanSystem>.GetInstance().CanGetProp())
        { 
            m_rank.m_phb_main_1.m_Main_Title_02.text = "x"+Singleton<DanSystem>.GetInstance().GetLastDan().propCount;
        }
        else
        {
            m_rank.m_phb_main_1.m_Main_Title_02.text = "x" + Singleton<DanSystem>.GetInstance().GetNowDan().propCount;
        }
    }

    void LightStar(int num)
    {
        // Only 0 turns stars off; 1 to 5 light stars 1..num and leave higher stars as they were,
        // so lowering the count needs LightStar(0) first, as SetDanStar does.
        switch (num)
        {
            case 0:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_c1.selectedIndex = 0;
                break;
            case 1:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                break;
            case 2:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                break;
            case 3:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 1;
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_c1.selectedIndex = 1;
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_c1.selectedIndex = 1;
                break;
        }
    }
    #endregion

    #region 按钮注册
    /// <summary>
    /// Paired with RemoveEvent, which must remove the same handlers; any button added here also
    /// needs removing there.
    /// </summary>
    void BindEvent()
    {
        m_rank.m_phb_main_1.m_phb_button_04.onClick.Add(OnCloseClick);
        m_rank.m_phb_main_1.m_phb_button_01.onClick.Add(OnFindPlayerClick);
        m_rank.m_phb_main_1.m_phb_button_02.onClick.Add(OnLocalFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_03.onClick.Add(OnNetFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_05.onClick.Add(OnHelpClick);
        m_rank.m_phb_main_1.m_n32.onClick.Add(GetDanProp);
    }

    void RemoveEvent()
    {
        m_rank.m_phb_main_1.m_phb_button_04.onClick.Remove(OnCloseClick);
        m_rank.m_phb_main_1.m_phb_button_01.onClick.Remove(OnFindPlayerClick);
        m_rank.m_phb_main_1.m_phb_button_02.onClick.Remove(OnLocalFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_03.onClick.Remove(OnNetFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_05.onClick.Remove(OnHelpClick);
        m_rank.m_phb_main_1.m_n32.onClick.Remove(GetDanProp);
    }

    void OnLocalFaceInfoClick()
    {
        AudioManager.Instance.Play((int)EffectListType.ChooseOrWinOrBtnClick);
        LocalFaceInfo();
    }

    void OnNetFaceInfoClick()
    {
        AudioManager.Instance.Play((int)EffectListType.ChooseOrWinOrBtnClick);
        NetFaceInfo();
    }

    void OnCloseClick()
    {
        AudioManager.Instance.Play((int)EffectListType.ChooseOrWinOrBtnClick);
        // The panel closes only after the m_ClosePanel transition completes.
        m_rank.m_phb_main_1.m_ClosePanel.Play(ClosePanel);
    }

    void OnFindPlayerClick()
    {
        AudioManager.Instance.Play((int)EffectListType.ChooseOrWinOrBtnClick);
        // On trial counts 2 and 4 the trial role and motor ids are set before FindPlayerPanel
        // opens; other counts leave them unchanged.
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryTalvenor)
        {
            Singleton<PlayerInfoSystem>.GetInstance().TryRoleId = 701003;
            Singleton<PlayerInfoSystem>.GetInstance().TryMotorId = 802002;
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle)
        {
            Singleton<PlayerInfoSystem>.GetInstance().TryRoleId = 702003;
            Singleton<PlayerInfoSystem>.GetInstance().TryMotorId = 801003;
        }

        CreatePanel<FindPlayerPanel>("FindPlayerPanel");
    }

    void SetGoBtn(GoBtnType type)
    {
        // Go button controller indexes: Normal 0, Talvenor 1, Angle 2.
        switch (type)
        {
            case GoBtnType.Normal:
                m_rank.m_phb_main_1.m_phb_button_01.m_c1.selectedIndex = 0;
                break;
            case GoBtnType.Angle:
                m_rank.m_phb_main_1.m_phb_button_01.m_c1.selectedIndex = 2;
                break;
            case GoBtnType.Talvenor:
                m_rank.m_phb_main_1.m_phb_button_01.m_c1.selectedIndex = 1;
                break;
        }
    }

    void ClosePanel()
    {
        // Unregistered first, since this method is both the PanelManager close callback and the
        // end of the close transition.
        Singleton<PanelManager>.GetInstance().RemoveCloseCallBack(ClosePanel);
        OnClosePanel(0);
        if(m_closeCall != null)
            m_closeCall.Invoke();
    }

    void GetDanProp()
    { 
        AudioManager.Instance.Play((int)EffectListType.ChooseOrWinOrBtnClick);
        // Clicks do nothing unless a reward is claimable; after claiming, the button is set to
        // state 1 and the count text is refreshed.
        if (Singleton<DanSystem>.GetInstance().CanGetProp())
        {
            m_rank.m_phb_main_1.m_n32.m_c1.selectedIndex = 1;
            List<itemInfo> props = Singleton<DanSystem>.GetInstance().GetDanProp();
            FishPropPanel propPanel = CreatePanel<FishPropPanel>("FishPropPanel");
            propPanel.SetProp(props);
            SetPropText();
        }
    }

    void OnHelpClick()
    {
        CreatePanel<RankRolePanel>("RankRolePanel");
    }
    #endregion

    #region 主页教学
    bool ShowMainTeach()
    {
        TeachData teachData = Singleton<TeachSystem>.GetInstance().GetData();
        bool showTeach = false;
        // Only after the first game: when the mission or fish tutorial is pending, or the box
        // tutorial is pending with a mission box available, it closes this panel, calls
        // m_teachCall and returns true.
        if (teachData.m_firstGame)
        {
            if (!teachData.m_mission || !teachData.m_fish ||
                (!Singleton<TeachSystem>.GetInstance().GetData().m_box && Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0))
            {
                Debug.LogError("xxx");
                ClosePanel();
                if(m_teachCall != null)
                {
                    m_teachCall.Invoke();
                }
                showTeach = true;
            }
        }
        return showTeach;
    }
    #endregion
}
