/*
 * Holds UI state that all panels share through one singleton instance: a stack of panels and a
 * running sort-order counter.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

public class GameUIPanelController : SingletonRenvilin<GameUIPanelController>
{
    private int zOrder;


    public Stack<BasePanelManager> m_uiPanelStack= new Stack<BasePanelManager>();

    public void PushPanel(BasePanelManager panel)
    {
        m_uiPanelStack.Push(panel);
    }

    public int GetOrder()
    {
        return zOrder;
    }

    /// <summary>
    /// Returns null when the stack is empty instead of throwing.
    /// </summary>
    public BasePanelManager PopPanel()
    {
        BasePanelManager panel = null;
        if (m_uiPanelStack.Count==0)
        {
            panel = null;
        }
        else
        {
            panel = m_uiPanelStack.Pop();
        }
        return panel;
    }

    public void ClearStack()
    {
        m_uiPanelStack.Clear();
    }

    /// <summary>
    /// BasePanelManager.Init uses the returned value as its sorting order and closing decrements
    /// it, so two open panels get 1 and 2.
    /// </summary>
    public int AddPanelZorder()
    {
        return zOrder += 1;
    }

    public int RemovePanelZorder()
    {
        return zOrder -= 1;
    }

    public void ResetPanelZorder()
    {
        zOrder = 0;
    }
}
