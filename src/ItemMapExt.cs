/*
 * Map card in a map list. Construction caches controller c1, the water graph and transition t0,
 * and binds the click. SetItemInfo sets the card's page from the map index, greys it unless
 * LevelSystem reports it unlocked and shows the player's top score. Clicks on maps 0 and 1 invoke
 * the stored callback; other indices only play the sound.
 */
using FairyGUI;
using SystemTools;
using Talvenor.Cover;
using UnityEngine;

public class ItemMapExt : UI_Map
{
	private Controller m_ctrl;

	private int m_mapIndex;

	private GGraph m_effect;

	private Transition m_moveEff;

	private VoidCallBack m_callBack;

	public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
	{
		base.ConstructFromXML(cxml);
		this.m_ctrl = base.GetController("c1");
		this.BindEvent();
		this.m_effect = base.GetChild("graph_water").asGraph;
		this.m_moveEff = base.GetTransition("t0");
	}

	public void BindEvent()
	{
		base.onClick.Add(new EventCallback0(this.OnItemClick));
	}

	public void RemoveEvent()
	{
		base.onClick.Remove(new EventCallback0(this.OnItemClick));
	}

	public void SetItemInfo(int mapIndex)
	{
		this.m_mapIndex = mapIndex;
		this.SetCtrl(mapIndex);
		this.SetLock();
		this.m_Main_Title_02.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
	}

	public void SetClickCallBack(VoidCallBack call = null)
	{
		// += adds to callbacks already stored, and OnItemClick never clears them, so every click
		// runs all of them.
		this.m_callBack += call;
	}

	public void SetLock()
	{
		// GetMapLock is true for an unlocked map; a locked one is greyed.
		if (Singleton<LevelSystem>.GetInstance().GetMapLock(this.m_mapIndex))
		{
			base.GetChild("n6").asImage.grayed = false;
			base.GetChild("map_05").asImage.grayed = false;
		}
		else
		{
			base.GetChild("n6").asImage.grayed = true;
			base.GetChild("map_05").asImage.grayed = true;
		}
	}

	public void SetCtrl(int index)
	{
		// The map index doubles as the controller page, so index 2 shows page 2.
		this.m_ctrl.selectedIndex = index;
	}

	private void OnItemClick()
	{
		AudioManager.Instance.Play(141);
		switch (this.m_mapIndex)
		{
		case 0:
			if (this.m_callBack != null)
			{
				this.m_callBack.Invoke();
			}
			break;
		case 1:
			if (this.m_callBack != null)
			{
				this.m_callBack.Invoke();
			}
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}

	private void ShowWaterEffect()
	{
		GameObject effectObject = SystemTools.SystemTools.GetEffectObject("effect_lang");
		GoWrapper displayObject = new GoWrapper(effectObject);
		this.m_effect.SetNativeObject(displayObject);
	}
}
