/*
 * Clickable badge that floats beside a fish model that has props waiting. Clicking it hides the
 * badge, opens a FishPropPanel listing that fish's props, and runs the rebuild callback once.
 * SetItemInfo must run before the first update, since OnUpdate reads the model and its FishAction
 * on every frame.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
public class ItemFishPropExt : GComponent
{
    private GLoader m_box;
    private int m_fishId;
    private GameObject m_fishModel;
    private FishAction m_action;
    private SystemTools.VoidCallBack m_callBack;
    public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
    {
        base.ConstructFromXML(cxml);
        m_box = this.GetChild("zzq_bx").asLoader;
        // The click handler is bound once, at construction.
        this.onClick.Add(OnItemClick);
    }
    public void SetItemInfo(int fishId, GameObject obj, SystemTools.VoidCallBack call)
    {
        m_fishId = fishId;
        m_fishModel = obj;
        m_callBack = call;
        m_action = m_fishModel.transform.GetComponent<FishAction>();
    }
    private void OnItemClick()
    {
        Debug.Log("PropClick");
        this.visible = false;
        List<itemInfo> list = Singleton<FishSystem>.GetInstance().GetFishProp(m_fishId);
        for (int i = 0; i < list.Count; ++i)
        {
            Debug.Log(list[i].itemid);
        }
        FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -3);
        panel.SetProp(list);
        if (m_callBack!=null)
        {
            m_callBack();
            // Clearing the callback means any later click cannot run the rebuild again.
            m_callBack = null;
        }
    }
    protected override void OnUpdate()
    {
        base.OnUpdate();
        // When m_right is set, the badge sits right of the fish at normal scale; otherwise it sits
        // on the left, mirrored by scaleX -1. Both offsets use 60 times the collider width.
        if (m_action.m_right)
        {

            this.SetPosition(m_fishModel.transform.localPosition.x + m_fishModel.GetComponent<BoxCollider2D>().bounds.size.x * 60, -m_fishModel.transform.localPosition.y - m_fishModel.GetComponent<BoxCollider2D>().bounds.size.y * 120, 0f);
            this.scaleX = 1;
        }
        else
        {

            this.SetPosition(m_fishModel.transform.localPosition.x - m_fishModel.GetComponent<BoxCollider2D>().bounds.size.x * 60, -m_fishModel.transform.localPosition.y - m_fishModel.GetComponent<BoxCollider2D>().bounds.size.y * 120, 0f);
            this.scaleX = -1;
        }

    }
}
