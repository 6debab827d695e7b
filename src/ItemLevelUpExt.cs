/*
 * Upgrade marker for a pool, pinned at the pool's configured world position. SetItemInfo colours
 * the hammer and cost labels red when short, picks m_c1 page 1 only when both suffice, binds the
 * buttons and loops the t1 animation. OnLevelUpClick spends hammers and money and starts the pool
 * timer in PoolSceneManager. OnBtnClick and a tutorial flag start timers that OnUpdate advances
 * each frame to switch m_c2 hint pages.
 */
using System;
using FairyGUI;
using SystemTools;
using Talvenor.Cover;
using UnityEngine;

public class ItemLevelUpExt : UI_yc_lvup
{
	private PoolInfo m_info;

	private Camera m_gameCamera;

	private int m_screeny;

	private int m_screenx;

	private PoolType m_poolType;

	private bool m_startTime;

	private bool m_aniPlay;

	private float m_allTime;

	private bool m_startBuildTime;

	private float m_allBuildTime;

	private bool m_hideBuildTime;

	private bool m_hammerTime;

	private float m_allHammerTime;

	/// <summary>
	/// Timer lengths in seconds: m_goldTime for the gold hint, m_waitBuildTime before the build
	/// hint and for the hammer hint, m_showBuildTime for how long the build hint stays.
	/// </summary>
	private float m_goldTime = 2f;

	private float m_waitBuildTime = 4f;

	private float m_showBuildTime = 10f;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
		this.m_screeny = Screen.height;
		this.m_screenx = Screen.width;
	}

	public void SetItemInfo(PoolInfo info, PoolType type)
	{
		this.m_info = info;
		this.m_poolType = type;
		this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
		int hammerNum = Singleton<PlayerInfoSystem>.GetInstance().HammerNum;
		bool hammerEnough = false;
		bool moneyEnough = false;
		if (hammerNum >= info.key_num)
		{
			hammerEnough = true;
			this.m_Title_01.color = new Color(1f, 1f, 1f);
			this.m_Title_01.text = hammerNum.ToString() + "/" + info.key_num.ToString();
		}
		else
		{
			this.m_Title_01.text = hammerNum.ToString() + "/" + info.key_num.ToString();
			this.m_Title_01.color = new Color(1f, 0f, 0f);
		}
		if (this.MoneyIsEnough())
		{
			moneyEnough = true;
			// The build hint timer starts only when money suffices and the tutorial data's
			// m_levelThree flag is set.
			this.m_startBuildTime = Singleton<TeachSystem>.GetInstance().GetData().m_levelThree;
			this.m_gold_num.color = new Color(1f, 1f, 1f);
		}
		else
		{
			this.m_gold_num.color = new Color(1f, 0f, 0f);
		}
		if (hammerEnough && moneyEnough)
		{
			this.m_c1.selectedIndex = 1;
		}
		else
		{
			this.m_c1.selectedIndex = 0;
		}
		this.m_gold_num.text = info.build_cost.ToString();
		this.m_t0.Play();
		this.m_yc_newbutton_04.onClick.Add(new EventCallback0(this.OnLevelUpClick));
		this.m_yc_newbutton_03.onClick.Add(new EventCallback0(this.OnBtnClick));
		this.m_yc_cover_button_01.onClick.Add(new EventCallback0(this.OnLevelUpClick));
		this.SetPos();
		this.PlayAni();
	}

	private void PlayAni()
	{
		// Replaying t1 from its own completion callback loops the animation; nothing here stops
		// it.
		this.m_t1.Play(new PlayCompleteCallback(this.PlayAni));
	}

	private bool MoneyIsEnough()
	{
		bool result = false;
		// build_itims selects the currency, gold or diamonds; any other value counts as not enough.
		if (this.m_info.build_itims == GameDefine.GOLD_ID)
		{
			if (Singleton<ItemSystem>.GetInstance().GoldCount >= this.m_info.build_cost)
			{
				result = true;
			}
		}
		else if (this.m_info.build_itims == GameDefine.DIAMOND_ID && Singleton<ItemSystem>.GetInstance().DiamondCount >= this.m_info.build_cost)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Deducts build_cost from the same currency MoneyIsEnough checks; any other build_itims value
	/// takes nothing.
	/// </summary>
	private void CutMoney()
	{
		if (this.m_info.build_itims == GameDefine.GOLD_ID)
		{
			Singleton<ItemSystem>.GetInstance().GoldCount -= this.m_info.build_cost;
		}
		else if (this.m_info.build_itims == GameDefine.DIAMOND_ID)
		{
			Singleton<ItemSystem>.GetInstance().DiamondCount -= this.m_info.build_cost;
		}
	}

	public void SetPos()
	{
		if (this.m_gameCamera != null)
		{
			// levelUp_pos holds "x,y,z"; fewer than three parts or a non-number makes the parse
			// throw.
			string[] coords = this.m_info.levelUp_pos.Split(new char[]
			{
				','
			});
			Vector3 vector = this.m_gameCamera.WorldToScreenPoint(new Vector3(float.Parse(coords[0]), float.Parse(coords[1]), float.Parse(coords[2])));
			vector = new Vector3(vector.x / this.m_screenx * 720f, vector.y / this.m_screeny * 1280f, vector.z);
			// This puts the right edge 50 units right of the point and the bottom edge on it. A
			// scaled point (400, 700) with width 200 and height 100 gives (250, 480).
			base.displayObject.SetPosition(vector.x - base.width + 50f, 1280f - vector.y - base.height, vector.z);
		}
	}

	public void OnLevelUpClick()
	{
		AudioManager.Instance.Play(137);
		// Hammers and money are both checked before either is taken.
		if (Singleton<PlayerInfoSystem>.GetInstance().HammerNum >= this.m_info.key_num && this.MoneyIsEnough())
		{
			UMengMannger.Instance.logHouseUpLevel(this.m_info.tool_id);
			PoolSceneManager poolScene = GameObject.Find("GameCamera").GetComponent<PoolSceneManager>();
			poolScene.StartTime(this.m_info, this.m_poolType);
			Singleton<PlayerInfoSystem>.GetInstance().HammerNum -= this.m_info.key_num;
			this.CutMoney();
		}
	}

	private void OnBtnClick()
	{
		// With too little money, this starts the gold timer, which opens a gift panel after
		// m_goldTime. Otherwise it shows hint page 3 and starts the hammer timer that clears it.
		AudioManager.Instance.Play(137);
		if (!this.MoneyIsEnough())
		{
			this.m_startTime = true;
		}
		else
		{
			this.m_hammerTime = true;
			this.m_c2.selectedIndex = 3;
		}
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		if (this.m_startTime)
		{
			// Page 2 is reapplied every frame while the gold timer runs. After more than 2
			// seconds, it returns to page 0, resets and opens Gift2Panel 1115, whose gold callback
			// is GoldCall.
			this.m_c2.selectedIndex = 2;
			this.m_allTime += Time.deltaTime;
			if (this.m_allTime > this.m_goldTime)
			{
				this.m_c2.selectedIndex = 0;
				this.m_startTime = false;
				this.m_allTime = 0f;
				Gift2Panel gift2Panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
				gift2Panel.SetGiftId(1115);
				gift2Panel.SetGoldCall(new VoidCallBack(this.GoldCall));
			}
		}
		if (this.m_startBuildTime)
		{
			this.m_allBuildTime += Time.deltaTime;
			// After 4 seconds, page 1 shows and the cover button's t0 plays. m_allBuildTime is
			// reset and reused by the hide phase, which clears the page after 10 more seconds,
			// about 14 in all.
			if (this.m_allBuildTime > this.m_waitBuildTime)
			{
				this.m_c2.selectedIndex = 1;
				this.m_startBuildTime = false;
				this.m_hideBuildTime = true;
				this.m_allBuildTime = 0f;
				this.m_yc_cover_button_01.m_t0.Play();
			}
		}
		if (this.m_hideBuildTime)
		{
			this.m_allBuildTime += Time.deltaTime;
			if (this.m_allBuildTime > this.m_showBuildTime)
			{
				this.m_hideBuildTime = false;
				this.m_c2.selectedIndex = 0;
			}
		}
		if (this.m_hammerTime)
		{
			// Counted apart from the build timers, so overlapping states keep their own times.
			this.m_allHammerTime += Time.deltaTime;
			if (this.m_allHammerTime > this.m_waitBuildTime)
			{
				this.m_hammerTime = false;
				this.m_allHammerTime = 0f;
				this.m_c2.selectedIndex = 0;
			}
		}
	}

	private void GoldCall()
	{
		// FishMainPanel is looked up by GameObject name, so that object must exist in the scene
		// when Gift2Panel calls back.
		GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>().ShowHouseOnePrompt();
	}
}
