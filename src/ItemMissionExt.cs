/*
 * Reward button whose callback runs once. SetItemInfo adds the callback and binds the click. A
 * click reports to SDKMannger, then invokes and clears the callback. GotBefore unbinds the click
 * and drops the callback, so later clicks do nothing.
 */
using FairyGUI;
using SystemTools;
using Talvenor.Prompt;

public class ItemMissionExt : UI_Jiangli_ban
{
	private VoidCallBack m_callBack;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
	}

	public void SetItemInfo(VoidCallBack call)
	{
		this.m_callBack += call;
		this.BindEvent();
	}

	public void GotBefore()
	{
		this.RemoveEvent();
		this.m_callBack = null;
	}

	public void BindEvent()
	{
		base.onClick.Add(new EventCallback0(this.OnItemClick));
	}

	public void RemoveEvent()
	{
		base.onClick.Remove(new EventCallback0(this.OnItemClick));
	}

	private void OnItemClick()
	{
		SDKMannger.setDailyTaskReward(string.Empty);
		if (this.m_callBack != null)
		{
			this.m_callBack.Invoke();
			this.m_callBack = null;
		}
	}
}
