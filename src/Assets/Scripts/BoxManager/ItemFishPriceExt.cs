/************************
 *鱼缸界面价格条
 ************************/

using UnityEngine;
using FairyGUI;
public class ItemFishPriceExt : GComponent
{
    private GameObject m_fishModel;
    private int m_fishId;
    private SystemTools.VoidCallBack m_callBack;
    public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
    {
        base.ConstructFromXML(cxml);
    }
    public void SetItemInfo(int fishId,GameObject obj,SystemTools.VoidCallBack call)
    {
        m_fishModel = obj;
        m_fishId = fishId;
        m_callBack = call;
    }
    /// <summary>
    /// Needs SetItemInfo first, because it reads the fish model on every frame.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
        Vector3 pos = m_fishModel.transform.localPosition;

        // Keeps the bar left of and above the fish: scene y is negated for UI y, and the collider
        // size scales the offsets.
        this.SetPosition(pos.x - m_fishModel.GetComponent<BoxCollider2D>().bounds.size.x * 30, -pos.y - m_fishModel.GetComponent<BoxCollider2D>().bounds.size.y * 120, 3f);
        int at_pregess = Singleton<FishSystem>.GetInstance().GetPregess(m_fishId);
        (this.GetChild("price") as GProgressBar).value = at_pregess;
        // At 100 the callback runs once and is then cleared, so the rebuild is not repeated every
        // frame.
        if (at_pregess>=100)
        {
            if (m_callBack!=null)
            {
                m_callBack();
                m_callBack = null;
            }
        }
    }
}
