/*
 * Builds a reward button that runs its registered callback once. A click reports to the SDK,
 * invokes the callback and clears it, so later clicks only repeat the SDK call. GotBefore unhooks
 * the click and drops the callback.
 */
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using Talvenor.Prompt;

public class ItemMissionExt : UI_Jiangli_ban
{

    SystemTools.VoidCallBack m_callBack;
    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
    }

    public void SetItemInfo(SystemTools.VoidCallBack call)
    {
        m_callBack += call;
        BindEvent();
        
    }

    public void GotBefore()
    {
        RemoveEvent();
        m_callBack = null;
    }

    public void BindEvent()
    {
        onClick.Add(OnItemClick);
    }

    public void RemoveEvent()
    {
        onClick.Remove(OnItemClick);
    }

    void OnItemClick()
    {
        SDKMannger.setDailyTaskReward(string.Empty);
        if (m_callBack != null)
        {
            m_callBack();
            m_callBack = null;
        }
    }
}
