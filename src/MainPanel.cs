using FairyGUI;
using Talvenor.Main;
using UnityEngine.SceneManagement;

/// <summary>
/// The hub: the map cards (card 0 the fish farm, card 1 the adventure map), the ranked screen and the
/// chests. It reopens the map when the player left for a map level, and the ranked screen, which shows
/// the result, after a ranked run.
/// </summary>
public class MainPanel : BasePanelManager
{
    private UI_Main_ditu m_main;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Main", "Main", "Main_ditu"); }
    }

    protected override void ExtendInit()
    {
        // The map cards are Cover's Map items, shown through ItemMapExt.
        UIPackage.AddPackage("fairyGui/Cover");
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "Map"), typeof(ItemMapExt));
    }

    protected override void ViewInit()
    {
        PanelManager manager = Singleton<PanelManager>.GetInstance();
        manager.EnterMainNum++;
        m_main = (UI_Main_ditu)m_mainView.ui;
        ItemMapExt[] maps = { (ItemMapExt)m_main.m_map_0, (ItemMapExt)m_main.m_map_1, (ItemMapExt)m_main.m_map_2, (ItemMapExt)m_main.m_map_3 };
        for (int i = 0; i < maps.Length; ++i)
        {
            maps[i].SetItemInfo(i);
        }
        maps[0].SetClickCallBack(OnFarmClick);
        maps[1].SetClickCallBack(OnMapClick);
        m_main.m_btn_rank.onClick.Add(OnRankClick);
        m_main.m_btn_box.onClick.Add(OnBoxClick);
        if (manager.GoToMap)
        {
            OnMapClick();
        }
        else if (Global.Instance.currentGameModelType == Global.GameModelType.GAME_ENDLESS && !manager.ShowResult)
        {
            OnRankClick();
        }
    }

    private void OnFarmClick()
    {
        SceneManager.LoadScene("Pool");
    }

    private void OnMapClick()
    {
        CreatePanel<MapPanel>("MapPanel");
    }

    private void OnRankClick()
    {
        AudioManager.Instance.Play(137);
        NewRankPanel rank = CreatePanel<NewRankPanel>("NewRankPanel");
        rank.SetTeachCall(OnRankTeach);
    }

    /// <summary>
    /// The ranked screen hands the first game's tutorial back here: the chest tutorial when a mission
    /// chest waits for it, otherwise the fish farm.
    /// </summary>
    private void OnRankTeach()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_box && Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0)
        {
            OnBoxClick();
        }
        else
        {
            OnFarmClick();
        }
    }

    private void OnBoxClick()
    {
        AudioManager.Instance.Play(137);
        CreatePanel<BoxPanel>("BoxPanel");
    }
}
