/*
 * Level dot on a stage map. SetItemInfo derives the level id as 501000 plus the index, so 3 gives
 * "501003", and makes only passed levels clickable, with their stars. SetNow makes a level
 * clickable and plays t0. A click opens MapInfoPanel for the level. Level 501003 first needs map 0
 * unlocked; otherwise a click opens NewGiftRRPanel 1110.
 */
using FairyGUI;
using Talvenor.Arengzhe;

public class ItemMapExt1 : UI_renzhe_gk_dian
{
	public bool m_pass;

	private string m_levelId = string.Empty;

	private bool m_click = true;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
	}

	private void OnItemClick()
	{
		AudioManager.Instance.Play(141);
		if (this.m_click)
		{
			if (this.m_levelId == "501003")
			{
				if (Singleton<LevelSystem>.GetInstance().GetMapLock(0))
				{
					this.GoToGame();
				}
				else
				{
					NewGiftRRPanel newGiftRRPanel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0f);
					newGiftRRPanel.SetFaceInfo(1110);
				}
			}
			else
			{
				this.GoToGame();
			}
		}
	}

	private void GoToGame()
	{
		Singleton<PanelManager>.GetInstance().GoToMap = true;
		MapInfoPanel mapInfoPanel = BasePanelManager.CreatePanel<MapInfoPanel>("MapInfoPanel", 0f);
		mapInfoPanel.SetLevelInfo(this.m_levelId);
	}

	public void SetItemInfo(int index)
	{
		this.m_font_num.text = index.ToString();
		this.m_levelId = (501000 + index).ToString();
		MapData mapData = Singleton<MapSystem>.GetInstance().GetMapData(this.m_levelId);
		this.m_pass = mapData.m_pass;
		if (this.m_pass)
		{
			this.m_click = true;
			this.m_c1.selectedIndex = 0;
			this.m_renzhe_stars.m_c1.selectedIndex = mapData.m_star;
			base.onClick.Add(new EventCallback0(this.OnItemClick));
		}
		else
		{
			// A level that is not passed gets page 1 and no click handler unless SetNow is called.
			this.m_c1.selectedIndex = 1;
		}
	}

	public void SetNow()
	{
		this.m_click = true;
		this.m_c1.selectedIndex = 0;
		this.m_t0.Play();
		base.onClick.Add(new EventCallback0(this.OnItemClick));
	}
}
