/*
 * Keeps the panel stack and a z-order counter shared by all panels through the SingletonRenvilin
 * instance. Panels are pushed when first opened and popped when closed. AddPanelZorder and
 * RemovePanelZorder move the counter up and down by one and return the new value. ResetPanelZorder
 * sets the counter back to 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 游戏UI面板控制器:GameUIPanelController是单例便于所有类使用，记录界面状态
/// </summary>

public class GameUIPanelController : SingletonRenvilin<GameUIPanelController> {
    //界面层级
    private int zOrder;

    //界面栈：初次打开界面压栈，关闭界面出栈
    public Stack<BasePanelManager> m_uiPanelStack;
    public GameUIPanelController()
    {
        m_uiPanelStack = new Stack<BasePanelManager>();
    }

    //压栈,申请
    public  void PushPanel( BasePanelManager panel ) {
        m_uiPanelStack.Push( panel );
    }
    public  int GetOrder() {
        return zOrder;
    }
    //出栈，销毁
    public  BasePanelManager PopPanel() {
        BasePanelManager panel = null;
        // On an empty stack, PopPanel returns null instead of letting Stack.Pop throw.
        if ( m_uiPanelStack.Count == 0 )
            return null;
        else
            panel = m_uiPanelStack.Pop();
        return panel;
    }
    //当界面栈中没有界面时清空界面栈
    public  void ClearStack() {
        m_uiPanelStack.Clear();
    }
    /// <summary>
    /// There is no bound on the counter. It starts at 0, so calling RemovePanelZorder first returns
    /// -1.
    /// </summary>
    public  int AddPanelZorder() {
        return zOrder += 1;
    }
    public  int RemovePanelZorder() {
        return zOrder -= 1;
    }
    public void ResetPanelZorder() {
        zOrder = 0;
    }
}


/// <summary>
/// 单例方法(只执行一次构造方法)
/// </summary>
/// <typeparam name="T"></typeparam>
public class SingletonRenvilin<T> where T : new() {
    /// <summary>
    /// The static initializer builds the instance once for each closed generic type, the first time
    /// that type is used. T needs a public parameterless constructor for this.
    /// </summary>
    private static T _instance = new T();
    public static T Instance {
        get { return _instance; }
    }         

}
