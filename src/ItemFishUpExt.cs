/*
 * Level-up popup for one fish. SetItemInfo stores the fish id and a callback, fills the view
 * through InitItem and binds two cost buttons: m_n16 for the upgrade and m_n17 for missing
 * resources. Controller m_c1 picks the shown state: 0 when the upgrade is ready, 1 when resources
 * are missing and 2 at max level. Each successful upgrade, direct or through ToolClipPanel, reruns
 * InitItem to redraw and plays an upgrade effect. m_call is used only as GiftPanel's buy callback.
 */
using System;
using FairyGUI;
using SystemTools;
using Talvenor.Cover;
using Talvenor.Prompt;
using UnityEngine;

public class ItemFishUpExt : UI_yc_siyang
{
	private int m_fishId;

	private VoidCallBack m_call;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
	}

	public void SetItemInfo(int fishId, VoidCallBack call)
	{
		this.m_fishId = fishId;
		// += adds to any callback already stored, so each call to SetItemInfo adds another one to
		// be passed on.
		this.m_call += call;
		this.InitItem();
		this.BindEvent();
	}

	private void BindEvent()
	{
		this.m_n16.onClick.Add(new EventCallback0(this.OnFishUpClick));
		this.m_n17.onClick.Add(new EventCallback0(this.OnResNotEnoughClick));
	}

	private void InitItem()
	{
		aquatic_info fishInfo = ReadXml.Instance.m_fishInfo[this.m_fishId];
		FishData fishData = Singleton<FishSystem>.GetInstance().GetFishData(this.m_fishId);
		aquatic_level levelInfo = Singleton<FishSystem>.GetInstance().GetLevelInfo(this.m_fishId, fishData.m_lv);
		// The next level's row is used only for the after label; when it is null that label keeps
		// its old text.
		aquatic_level nextLevelInfo = Singleton<FishSystem>.GetInstance().GetLevelInfo(this.m_fishId, fishData.m_lv + 1);
		// Both buttons start with the icon of the item this level's upgrade uses; the tool clip
		// branch below may replace n16's.
		string itemURL = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(levelInfo.levelup_items).item_icon);
		this.m_zzq_fish.url = UIPackage.GetItemURL("Prompt", this.m_fishId.ToString());
		this.m_Aquariu_Eject_01_01.text = fishInfo.aquatic_name;
		this.m_Aquariu_Eject_01_02.text = "等级" + fishData.m_lv;
		this.m_Aquariu_Eject_01_05.text = levelInfo.output_count.ToString() + "小时";
		this.m_n16.m_Fish_up_04.url = itemURL;
		this.m_n17.m_Fish_up_04.url = itemURL;
		if (levelInfo != null)
		{
			this.m_font_before.text = levelInfo.output_count.ToString() + "小时";
			this.m_n16.m_Fish_up_05.text = levelInfo.res_count.ToString();
			// The n16 count reads needed/owned; 5 needed and 3 held show "5/3".
			this.m_n16.m_Fish_up_06.text = levelInfo.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_items).m_haveNum.ToString();
			this.m_n17.m_Fish_up_05.text = levelInfo.res_count.ToString();
			this.m_n17.m_Fish_up_06.text = levelInfo.items_count.ToString();
		}
		if (nextLevelInfo != null)
		{
			this.m_font_after.text = nextLevelInfo.output_count.ToString() + "小时";
		}
		this.SetLv(fishData.m_lv, fishInfo.lv_max, false);
		this.SetProp(fishInfo.output_item);
		// Money is checked first. With enough money, the normal item check comes before the tool
		// clip fallback. That fallback keeps m_c1 as it was but shows the tool clip icon and stock
		// on n16.
		if (Singleton<FishSystem>.GetInstance().FishLevelUpMoneyIsEnough(this.m_fishId))
		{
			if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(this.m_fishId, false))
			{
				this.m_c1.selectedIndex = 0;
			}
			else if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(this.m_fishId, true))
			{
				this.m_n16.m_Fish_up_04.url = UIPackage.GetItemURL("Main", "fishmark019_2");
				this.m_n16.m_Fish_up_06.text = levelInfo.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().ToolClip.ToString();
			}
			else
			{
				this.m_c1.selectedIndex = 1;
				this.m_n17.m_Fish_up_04.grayed = true;
				this.m_n17.m_Fish_up_06.text = levelInfo.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_items).m_haveNum.ToString();
			}
		}
		else
		{
			this.m_c1.selectedIndex = 1;
			this.m_n17.m_Fish_up_04.grayed = true;
			this.m_n17.m_Fish_up_06.text = levelInfo.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_items).m_haveNum.ToString();
		}
		// Max level is checked last, so page 2 overrides whatever the checks above chose.
		if (Singleton<FishSystem>.GetInstance().FishMax(this.m_fishId))
		{
			this.m_c1.selectedIndex = 2;
		}
	}

	/// <summary>
	/// Rebuilds the output list: old children are disposed, then one icon is added per
	/// ';'-separated item id, so "1001;1002" gives two icons. A segment that is not an int, such as
	/// the empty one after a trailing ';', makes int.Parse throw.
	/// </summary>
	private void SetProp(string propStr)
	{
		GObject[] children = this.m_list_wupin.GetChildren();
		for (int i = 0; i < children.Length; i++)
		{
			children[i].Dispose();
		}
		string[] propIds = this.GetString(propStr);
		for (int j = 0; j < propIds.Length; j++)
		{
			ItemFishPropExt1 itemFishPropExt = ItemFishPropExt1.CreateInstance();
			itemFishPropExt.SetIcon(Singleton<ItemSystem>.GetInstance().GetItemInfo(int.Parse(propIds[j])).item_icon);
			this.m_list_wupin.AddChild(itemFishPropExt);
		}
	}

	private string[] GetString(string str)
	{
		return str.Split(new char[]
		{
			';'
		});
	}

	/// <summary>
	/// Rebuilds one pip per level up to maxLv and lights the first lv of them. With lv 3 and maxLv
	/// 5, pips 0 to 2 are lit and 3 and 4 are not; when eff is true, pip 2 also gets the level-up
	/// effect. InitItem passes false.
	/// </summary>
	private void SetLv(int lv, int maxLv, bool eff)
	{
		GObject[] children = this.m_Up_01.GetChildren();
		for (int i = 0; i < children.Length; i++)
		{
			children[i].Dispose();
		}
		for (int j = 0; j < maxLv; j++)
		{
			UI_Level_maxItem levelItem = UI_Level_maxItem.CreateInstance();
			if (j < lv)
			{
				levelItem.m_c1.selectedIndex = 1;
				if (j == lv - 1 && eff)
				{
					GameObject effectObject = SystemTools.SystemTools.GetEffectObject("effect_lvup01");
					GoWrapper displayObject = new GoWrapper(effectObject);
					levelItem.m_graph_eff.SetNativeObject(displayObject);
				}
			}
			this.m_Up_01.AddChild(levelItem);
		}
	}

	/// <summary>
	/// Handler for n16: the fish must be owned and below max, or a prompt shows. A direct upgrade
	/// runs FishLevelUp and redraws. Otherwise, if the tool clip route is possible, ToolClipPanel
	/// opens with the required count and LevelUpCall as its callback. If neither route is possible,
	/// only the sound plays.
	/// </summary>
	private void OnFishUpClick()
	{
		if (Singleton<FishSystem>.GetInstance().GetFishData(this.m_fishId).m_have)
		{
			if (!Singleton<FishSystem>.GetInstance().FishMax(this.m_fishId))
			{
				if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(this.m_fishId, false))
				{
					AudioManager.Instance.Play(171);
					Singleton<FishSystem>.GetInstance().FishLevelUp(this.m_fishId);
					this.InitItem();
					this.AddEffect();
				}
				else
				{
					AudioManager.Instance.Play(141);
					if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(this.m_fishId, true))
					{
						aquatic_level levelUpInfo = Singleton<FishSystem>.GetInstance().GetLevelUpInfo(this.m_fishId);
						ToolClipPanel toolClipPanel = BasePanelManager.CreatePanel<ToolClipPanel>("ToolClipPanel", -5f);
						toolClipPanel.SetFaceInfo(levelUpInfo.items_count, new VoidCallBack(this.LevelUpCall));
					}
				}
			}
			else
			{
				PromptPanel promptPanel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0f);
				promptPanel.SetPrompt("满级了", null, null);
			}
		}
		else
		{
			PromptPanel promptPanel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0f);
			promptPanel.SetPrompt("没有鱼", null, null);
		}
	}

	/// <summary>
	/// Handler for n17: with too little currency it shows a prompt; otherwise GiftPanel 1012 opens
	/// with m_call as its buy callback.
	/// </summary>
	private void OnResNotEnoughClick()
	{
		AudioManager.Instance.Play(137);
		if (!Singleton<FishSystem>.GetInstance().FishLevelUpMoneyIsEnough(this.m_fishId))
		{
			PromptPanel promptPanel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0f);
			promptPanel.SetPrompt("货币不足", null, null);
		}
		else
		{
			GiftPanel giftPanel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", 0f);
			giftPanel.SetInfo(1012);
			giftPanel.SetBuyCallBack(this.m_call);
		}
	}

	/// <summary>
	/// Passed to ToolClipPanel as its callback; it upgrades through LevelUpWithToolClip, then
	/// redraws as a direct upgrade does.
	/// </summary>
	private void LevelUpCall()
	{
		Singleton<FishSystem>.GetInstance().LevelUpWithToolClip(this.m_fishId);
		this.InitItem();
		this.AddEffect();
	}

	private void AddEffect()
	{
		// Each call wraps a new effect object and sets it as m_eff's native object.
		GameObject effectObject = SystemTools.SystemTools.GetEffectObject("effect_shengji");
		GoWrapper displayObject = new GoWrapper(effectObject);
		this.m_eff.SetNativeObject(displayObject);
	}
}
