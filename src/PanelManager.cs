/*
 * Holds app-wide flags and counters that panels and scenes set and read across screens, plus one
 * shared close callback. Panels register close handlers with AddCloseCallBack, and CloseAllPanel
 * runs all of them in one call and then clears the registrations. Most flags start false.
 * FirstEnter starts true. A small index cycles through fishIndex so GetIndex hands out 2, 0, 1 in
 * turn.
 */
using UnityEngine;

public class PanelManager : Singleton<PanelManager>
{

	public delegate void CloseCallBack();
	/// <summary>
	/// Multicast delegate: each AddCloseCallBack appends a handler, and RemoveCloseCallBack takes
	/// out one matching handler.
	/// </summary>
	protected CloseCallBack m_closeCallBack;

	private bool m_logoIsShow = false;


    private bool m_upPrompt = false;
    private bool m_getNewFish = false;

	private bool m_showSign = false;
	private bool m_gotoMap = false;

	private bool m_isGameReturn = false;

	private bool m_showResult = false;
	private bool m_backFromPool = false;

	private bool m_poolTask = false;
    /// <summary>
    /// The only flag that starts true, so the first read reports a first entry until something
    /// clears it.
    /// </summary>
    private bool m_firstEnter = true;

	private bool m_16Gift = false;
	private bool m_6Gift = false;

	/// <summary>
	/// GetIndex reads this table through m_fishindex, so successive indices 0, 1, 2 yield 2, 0, 1.
	/// </summary>
	private int[] fishIndex = {2,0,1};

	private int m_fishindex = 0;
	public int GetIndex()
	{
		return fishIndex[m_fishindex];
	}

	/// <summary>
	/// Wraps modulo 3, so m_fishindex goes 0→1→2→0 and GetIndex never reads past the three-entry
	/// table.
	/// </summary>
	public void PlusFishIndex()
	{
		++m_fishindex;
		m_fishindex = m_fishindex%3;
	}

	private bool m_isFish = false;

	public bool Gift6
	{
		set
		{
			m_6Gift = value;
		}
		get
		{
			return m_6Gift;
		}
	}

	public bool Gift16
	{
		set
		{
			m_16Gift = value;
		}
		get
		{
			return m_16Gift;
		}
	}

	private int m_EnterfishNum = 0;
	private int m_enterMainNum = 0;
	public int EnterMainNum
	{
		set { m_enterMainNum = value; }
		get { return m_enterMainNum; }
	}
	public int EnterFishNum
    {
		set { m_EnterfishNum = value; }
		get { return m_EnterfishNum; }
    }

	public bool IsFish
    {
		set { m_isFish = value; }
		get { return m_isFish; }
	}


    public bool PoolTask
	{
		set { m_poolTask = value; }
		get { return m_poolTask; }
	}


	public bool BackFromPool
	{
		set { m_backFromPool = value; }
		get { return m_backFromPool; }
	}

	public bool ShowResult
    {
		set { m_showResult = value; }
		get { return m_showResult; }
	}


	public bool GameReturn
	{
		set
		{
			m_isGameReturn = value;
		}
		get
		{
			return m_isGameReturn;
		}
	}

    public bool FirstEnter
    {
        set { m_firstEnter = value; }
        get { return m_firstEnter; }
    }

	public bool GoToMap
	{
		set
		{
			m_gotoMap = value;
		}
		get
		{
			return m_gotoMap;
		}
	}

	public bool ShowSign
	{
		set
		{
			m_showSign = value;
		}
		get
		{
			return m_showSign;
		}
	}

	public bool GetNewFish{
		set{
			m_getNewFish = value;
		}
		get{
			return m_getNewFish;
		}
	}
	public bool UpPrompt{
		set
		{
			m_upPrompt = value;
		}
		get
		{
			return m_upPrompt;
		}
	}
	
	public void AddCloseCallBack(CloseCallBack call)
	{
		m_closeCallBack += call;
	}
	public void RemoveCloseCallBack(CloseCallBack call)
	{
		m_closeCallBack -= call;
	}
	/// <summary>
	/// Runs every registered handler once and then drops them all. A handler must be added again to
	/// fire on the next close, and a call with nothing registered does nothing.
	/// </summary>
	public void CloseAllPanel()
    {
        if( m_closeCallBack != null )
        {
            m_closeCallBack();
            m_closeCallBack = null;
        }
    }
	
	public bool LogoIsShow
	{
		set
		{
			m_logoIsShow = value;
		}
		get
		{
			return m_logoIsShow;
		}
	}
}
