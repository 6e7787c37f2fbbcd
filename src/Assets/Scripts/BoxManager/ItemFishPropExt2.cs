/*
 * Collectible prop bubble pinned over a pool in the scene. SetItemInfo sets the icon from the item
 * table, picks a random world point for the pool type and turns on per-frame tracking through the
 * GameCamera. Clicking grants the item, records the fish's time data, stops tracking and shows an
 * explosion effect. The component disposes itself when the exit transition ends.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using Talvenor.Cover;
public class ItemFishPropExt2 : UI_yc_tb
{
    private itemInfo m_info;
    private Camera m_gameCamera;
    private int m_screeny;
    private int m_screenx;
    private Vector3 m_pos;
    private int m_fishId;
    private bool m_refPos;
    private bool m_isClick;
    private float m_time;
    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
        m_screeny = Screen.height;
        m_screenx = Screen.width;
    }
    public void SetItemInfo(itemInfo info,PoolType type,int fishId)
    {
        m_fishId = fishId;
        m_info = info;
        m_t0.Play();
        Game_Item item = ReadXml.Instance.m_GameItem[info.itemid];
        m_zzq_01.url = UIPackage.GetItemURL("Main", item.item_icon);
        switch (type)
        {
            case PoolType.one:
                // Each pool type has its own random x and z window. PoolType.three sets nothing,
                // so m_pos keeps its current value, the zero vector on a fresh item.
                m_pos = new Vector3(Random.Range(-99f, -90f), 0, Random.Range(2.4f, 6.6f));
                break;
            case PoolType.two:
                m_pos = new Vector3(Random.Range(-99f, -90f), 0, Random.Range(-23.6f, -19.4f));
                break;
            case PoolType.three:
                break;
        }
        this.onClick.Add(OnItemClick);
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        m_refPos = true;
    }
    protected override void OnUpdate()
    {
        base.OnUpdate();
        if (m_refPos)
        {
            Vector3 pos = m_gameCamera.WorldToScreenPoint(new Vector3(m_pos.x, m_pos.y, m_pos.z));
            // Screen pixels are scaled to a 720x1280 layout: on a 1080x1920 screen, pixel x 540
            // becomes 360. The next line flips y, because screen y grows upward and UI y grows
            // downward.
            pos = new Vector3(pos.x / m_screenx * 720f, pos.y / m_screeny * 1280f, pos.z);
            this.SetPosition(pos.x - this.width + 50, 1280f - pos.y - this.height, 0);
        }
        if (m_isClick)
        {
            m_time += Time.deltaTime;
        }
    }
    private void OnItemClick()
    {
        AudioManager.Instance.Play(116);
        // The handler is removed first, so a second tap during the exit animation cannot grant the
        // item twice.
        this.onClick.Remove(OnItemClick);
        m_isClick = true;
        Singleton<ItemSystem>.GetInstance().PlusItem(m_info.itemid, m_info.itemnum);
        Singleton<FishSystem>.GetInstance().SetTimeData(m_fishId);
        m_refPos = false;
        // DestroyObj runs when m_t1 finishes, so the bubble disappears only after its exit
        // animation.
        m_t1.Play(DestroyObj);
        GameObject obj = SystemTools.GetEffectObject("effect_zha");
        GoWrapper _wrap = new GoWrapper(obj);
        m_eff.SetNativeObject(_wrap);
    }
    private void DestroyObj()
    {
        this.Dispose();
    }
}
