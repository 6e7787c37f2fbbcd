/*
 * Fish upgrade card. SetItemInfo stores the fish id, adds the owner's callback, fills the card
 * through InitItem and binds the two buttons. InitItem reads the current and next level rows to
 * show output hours, costs, level pips and output items, then sets c1 from the fish's upgrade
 * state. The n16 button upgrades directly or offers tool clips, and the n17 button handles missing
 * currency or items through prompt, gift and video panels. m_call is handed to those panels and
 * runs after a tool-clip upgrade, so the owner can refresh.
 */
using UnityEngine;
using FairyGUI;
using Talvenor.Prompt;
public class ItemFishUpExt : UI_yc_siyang
{
    private int m_fishId;
    private SystemTools.VoidCallBack m_call;
    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
    }
    public void SetItemInfo(int fishId, SystemTools.VoidCallBack call)
    {
        m_fishId = fishId;
        // With +=, a callback is added to any already held, so every one stored runs when m_call
        // is invoked.
        m_call += call;
        InitItem();
        BindEvent();
    }
    private void BindEvent()
    {
        m_n16.onClick.Add(OnFishUpClick);
        m_n17.onClick.Add(OnResNotEnoughClick);
    }
    public void InitItem()
    {
        aquatic_info fish_info = ReadXml.Instance.m_fishInfo[m_fishId];
        FishData data = Singleton<FishSystem>.GetInstance().GetFishData(m_fishId);
        aquatic_level level_info = Singleton<FishSystem>.GetInstance().GetLevelInfo(m_fishId, data.m_lv);
        // The next-level row is only for the after-upgrade preview and is checked for null below.
        aquatic_level level2_info = Singleton<FishSystem>.GetInstance().GetLevelInfo(m_fishId, data.m_lv + 1);

        string goods_name = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(level_info.levelup_items).item_icon);
        m_zzq_fish.url= UIPackage.GetItemURL("Prompt", m_fishId.ToString());
        m_Aquariu_Eject_01_01.text = fish_info.aquatic_name;
        m_Aquariu_Eject_01_02.text = "等级"+ data.m_lv;
        m_Aquariu_Eject_01_05.text = level_info.output_count.ToString() + "小时";

        m_n16.m_Fish_up_04.url = goods_name;
        m_n17.m_Fish_up_04.url = goods_name;
        if (level_info != null)
        {
            m_font_before.text = level_info.output_count.ToString() + "小时";
            m_n16.m_Fish_up_05.text = level_info.res_count.ToString();
            m_n16.m_Fish_up_06.text = level_info.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().GetItemData(level_info.levelup_items).m_haveNum;

            m_n17.m_Fish_up_05.text = level_info.res_count.ToString();
            m_n17.m_Fish_up_06.text = level_info.items_count.ToString();
        }
        if (level2_info != null)
        {
            m_font_after.text = level2_info.output_count.ToString() + "小时";
        }

        SetLv(data.m_lv, fish_info.lv_max, false);
        SetProp(fish_info.output_item);
        // Enough currency plus FishCanLevelUp gives c1 0. If only the tool-clip check passes, c1
        // is left as it was and n16 shows the clip icon and clip count. Otherwise, as with too
        // little currency, c1 is 1 and the n17 icon is grayed.
        if (Singleton<FishSystem>.GetInstance().FishLevelUpMoneyIsEnough(m_fishId))
        {
            if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId))
            {
                m_c1.selectedIndex = 0;
            }
            else if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId, true))
            {
                m_n16.m_Fish_up_04.url = UIPackage.GetItemURL("Main", "fishmark019_2");
                m_n16.m_Fish_up_06.text = level_info.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().ToolClip;
            }
            else
            {
                m_c1.selectedIndex = 1;
                m_n17.m_Fish_up_04.grayed = true;
                m_n17.m_Fish_up_06.text = level_info.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().GetItemData(level_info.levelup_items).m_haveNum;
            }
        }
        else
        {
            m_c1.selectedIndex = 1;
            m_n17.m_Fish_up_04.grayed = true;
            m_n17.m_Fish_up_06.text = level_info.items_count.ToString() + "/" + Singleton<ItemSystem>.GetInstance().GetItemData(level_info.levelup_items).m_haveNum;
        }
        // Checked last, so max level always ends with c1 2, whatever the earlier branches chose.
        if (Singleton<FishSystem>.GetInstance().FishMax(m_fishId))
        {
            m_c1.selectedIndex = 2;
        }
    }
    /// <summary>
    /// propStr holds item ids split by ';'; for example, "101;205" gives two icons. An empty string
    /// splits to one empty piece, which int.Parse rejects with a FormatException.
    /// </summary>
    private void SetProp(string propStr)
    {
        GObject[] obj = m_list_wupin.GetChildren();
        for (int i = 0; i < obj.Length; i++)
        {
            obj[i].Dispose();
        }
        string[] str = GetString(propStr);
        for (int i = 0; i < str.Length; i++)
        {
            ItemFishPropExt1 item = ItemFishPropExt1.CreateInstance();
            item.SetIcon(Singleton<ItemSystem>.GetInstance().GetItemInfo(int.Parse(str[i])).item_icon);
            m_list_wupin.AddChild(item);
        }
    }
    private string[] GetString(string str)
    {
        return str.Split(';');
    }
    /// <summary>
    /// Rebuilds maxLv pips, and the first lv are lit (c1 1): lv 3 with max 5 lights three of five.
    /// With eff set, the last lit pip also gets an effect, but InitItem passes false.
    /// </summary>
    private void SetLv(int lv, int maxLv, bool eff)
    {
        GObject[] obj = m_Up_01.GetChildren();
        for (int i = 0; i < obj.Length; i++)
        {
            obj[i].Dispose();
        }
        for (int i = 0; i < maxLv; i++)
        {
            UI_Level_maxItem item = UI_Level_maxItem.CreateInstance();
            if (i < lv)
            {
                item.m_c1.selectedIndex = 1;
                if (i == lv - 1 && eff)
                {
                    GameObject effect = SystemTools.GetEffectObject("effect_lvup01");
                    GoWrapper _wrap = new GoWrapper(effect);
                    item.m_graph_eff.SetNativeObject(_wrap);
                }
            }
            m_Up_01.AddChild(item);
        }
    }

    /// <summary>
    /// The fish must be owned and below max level, or a prompt panel opens instead. When it can
    /// upgrade, it levels up, refreshes the card and plays the effect. Otherwise, if tool clips can
    /// cover the shortfall, a ToolClipPanel opens with the required count and LevelUpCall as its
    /// confirm.
    /// </summary>
    private void OnFishUpClick()
    {
        if (Singleton<FishSystem>.GetInstance().GetFishData(m_fishId).m_have.Equals(true))
        {
            if (Singleton<FishSystem>.GetInstance().FishMax(m_fishId).Equals(false))
            {
                if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId))
                {
                    AudioManager.Instance.Play(171);
                    Singleton<FishSystem>.GetInstance().FishLevelUp(m_fishId);
                    InitItem();
                    AddEffect();
                }
                else
                {
                    AudioManager.Instance.Play(141);
                    if (Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId, true))
                    {
                        aquatic_level info = Singleton<FishSystem>.GetInstance().GetLevelUpInfo(m_fishId);
                        ToolClipPanel pnl = BasePanelManager.CreatePanel<ToolClipPanel>("ToolClipPanel", -5);
                        pnl.SetFaceInfo(info.items_count, LevelUpCall);
                    }
                }
            }
            else
            {
                PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0);
                panel.SetPrompt("满级了", null, null);
            }
           
        }
        else
        {
            PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0);
            panel.SetPrompt("没有鱼", null, null);
        }
    }
    /// <summary>
    /// With too little currency, only a prompt shows. Otherwise the gift panel for id 1012 opens,
    /// unless the tool-clip ad feature is on and video ads are open; then the video panel opens,
    /// and it falls back to the same gift through NotSeeVidioCall.
    /// </summary>
    private void OnResNotEnoughClick()
    {
        AudioManager.Instance.Play(137);
        if (!Singleton<FishSystem>.GetInstance().FishLevelUpMoneyIsEnough(m_fishId))
        {
            PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0);
            panel.SetPrompt("货币不足", null, null);
        }
        else
        {
            if (!Singleton<VipSystem>.GetInstance().ToolClipAdvOpen)
            {
                GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", 0);
                panel.SetInfo(1012);
                panel.SetBuyCallBack(m_call);
            }
            else
            {
                if (SDKMannger.Instance.getIsOpenViodeAD())
                {
                    GetClipPanel panel = BasePanelManager.CreatePanel<GetClipPanel>("GetClipPanel", 0);
                    panel.SetCloseCall(m_call);
                    panel.SetNotSeeVideoCall(NotSeeVidioCall);
                }
                else
                {
                    GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", 0);
                    panel.SetInfo(1012);
                    panel.SetBuyCallBack(m_call);
                }
            }
        }
    }
    private void NotSeeVidioCall()
    {
        GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", 0);
        panel.SetInfo(1012);
        panel.SetBuyCallBack(m_call);
    }
    /// <summary>
    /// Levels up by spending tool clips, refreshes the card, plays the effect, then runs the
    /// owner's callback.
    /// </summary>
    private void LevelUpCall()
    {
        Singleton<FishSystem>.GetInstance().LevelUpWithToolClip(m_fishId);
        InitItem();
        AddEffect();
        if (m_call != null)
        {
            m_call();
        }
    }
    private void AddEffect()
    {
        GameObject effect = SystemTools.GetEffectObject("effect_shengji");
        GoWrapper _wrap = new GoWrapper(effect);
        m_eff.SetNativeObject(_wrap);
    }
}
