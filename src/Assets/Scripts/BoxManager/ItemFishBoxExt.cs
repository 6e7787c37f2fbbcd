/*
 * Shows one aquarium box entry: its artwork, name, lock state and, when the box is stocked, a 3D
 * model for each owned fish with a floating overlay beside it. ConstructFromXML caches the
 * controllers and nested children, and SetItemInfo must then run to set m_boxId before SetHave or
 * AddFish read it. AddFish clears both containers and rebuilds them from the box's pool list. Each
 * overlay gets AddFish as its callback, so collecting props or finishing a timer rebuilds the
 * whole box. Each fish model is also handed ShowLevelUpEff and ShowLevelUpText, which play their
 * effect in the shared level_eff graph.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using Talvenor.FishBox;
public class ItemFishBoxExt : UI_fish_box
{
    private Controller m_ctrl;
    private GComponent m_graph;
    private Controller m_have;
    private GTextField m_name;
    private GComponent m_prop;
    private Controller m_lockCtrl;
    private List<GImage> m_allImage = new List<GImage>();
    private List<RenderImage> m_allFish = new List<RenderImage>();
    private int m_boxId;
    public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
    {
        base.ConstructFromXML(cxml);
        m_ctrl = GetController("c1");
        m_graph = this.GetChild("con_fish").asCom;

        m_have = base.GetController("c2");
        // The name label and the lock controller both sit inside the Aquarium_02_12 child, so its
        // c1 (the lock state) is a different controller from this component's own c1.
        m_name = this.GetChild("Aquarium_02_12").asCom.GetChild("Aquarium_parts_03").asTextField;
        m_prop= this.GetChild("fish_prop").asCom;
        m_lockCtrl = this.GetChild("Aquarium_02_12").asCom.GetController("c1");
    }
    public void DisposeFish()
    {
        for (int i = 0; i < m_allFish.Count; ++i)
        {
            m_allFish[i].Dispose();
        }
    }
    public void SetItemInfo(int index,int boxId)
    {
        SetBox(index);
        m_boxId = boxId;
        aquariums_info info = Singleton<FishBoxSystem>.GetInstance().GetBoxInfo(boxId);
        m_name.text = info.aquaria_name;
        // Unlike SetBox, the lock controller takes the raw index, without clamping it.
        m_lockCtrl.selectedIndex = index;
    }
    public void AddFish()
    {
        // Old fish and overlays are disposed first, so repeated calls (including the overlay
        // callbacks) do not stack duplicates.
        GObject[] obj = m_graph.GetChildren();
        for (int i = 0; i < obj.Length; i++)
        {
            obj[i].Dispose();
        }
        GObject[] obj1 = m_prop.GetChildren();
        for (int i = 0; i < obj1.Length; i++)
        {
            obj1[i].Dispose();
        }

        List<int> m_allFs = Singleton<FishBoxSystem>.GetInstance().GetPoolFish(m_boxId);
        // Fish are added only when the box itself is owned, and within it only the fish whose data
        // has m_have set.
        if (Singleton<FishBoxSystem>.GetInstance().FishBoxIsHave(m_boxId))
        {
            for (int i = 0; i < m_allFs.Count; i++)
            {
                if (Singleton<FishSystem>.GetInstance().GetFishData(m_allFs[i]).m_have)
                {
                    UI_per_fish t_item = UI_per_fish.CreateInstance();
                    GameObject obj2 = SystemTools.GetFishObject(Singleton<FishSystem>.GetInstance().GetFishInfo(m_allFs[i]).aquatic_model);
                    // Every model gets the same fixed scale, position and rotation, so all fish
                    // start at one spot in the container.
                    obj2.transform.localScale = new Vector3(60, 60, 60);
                    obj2.transform.localPosition = new Vector3(64, -289.300f, -20);
                    obj2.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
                    // The model's FishAction learns its fish id and gets this box's two level-up
                    // effect methods as callbacks.
                    obj2.transform.GetComponent<FishAction>().FishId = m_allFs[i];
                    obj2.transform.GetComponent<FishAction>().SetEffCall(ShowLevelUpEff, ShowLevelUpText);
                    GoWrapper _wrap = new GoWrapper(obj2);
                    t_item.m_graph_fish.SetNativeObject(_wrap);
                    m_graph.AddChild(t_item);
                    // A fish with props waiting gets a clickable prop badge, and any other fish
                    // gets a progress bar; both follow obj2 and call AddFish back.
                    if (Singleton<FishSystem>.GetInstance().GetFishPropCount(m_allFs[i])>0)
                    {
                        ItemFishPropExt propItem = UIPackage.CreateObject("FishBox", "fish_prop") as ItemFishPropExt;
                        propItem.SetItemInfo(m_allFs[i], obj2, AddFish);
                        m_prop.AddChild(propItem);
                    }
                    else
                    {
                        ItemFishPriceExt priceItem = UIPackage.CreateObject("FishBox", "fish_time") as ItemFishPriceExt;
                        priceItem.SetItemInfo(m_allFs[i], obj2, AddFish);
                        m_prop.AddChild(priceItem);
                    }
                }
            }
        }
    }
    //升级动画为场景动画
    public void ShowLevelUpEff(Vector3 pos)
    {
        GameObject effect = SystemTools.GetEffectObject("effect_lvup");
        // The effect sits at local zero, so only the graph's position decides where it appears.
        effect.transform.localPosition = Vector3.zero;
        GoWrapper _wrap = new GoWrapper(effect);
        // ShowLevelUpText uses this same graph, so a later call puts its effect in place of the
        // earlier one.
        GGraph graph = this.GetChild("level_eff").asCom.GetChild("level_eff").asGraph;
        graph.SetNativeObject(_wrap);
        graph.position = pos;
    }
    //升级文字为场景动画
    public void ShowLevelUpText(Vector3 pos)
    {
        GGraph graph= this.GetChild("level_eff").asCom.GetChild("level_eff").asGraph;
        GameObject effect = SystemTools.GetEffectObject("effect_shengji");
        effect.transform.localPosition = Vector3.zero;
        GoWrapper _wrap = new GoWrapper(effect);
        graph.SetNativeObject(_wrap);
        graph.position = pos;
    }
    /// <summary>
    /// 设置是否有鱼
    /// </summary>
    public void SetHave()
    {
        // Controller c2 index 0 is the stocked look and 1 the empty look; fish are built only in
        // the stocked case.
        if (Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(m_boxId).have)
        {
            m_have.selectedIndex = 0;
            AddFish();
        }
        else
        {
            m_have.selectedIndex = 1;
        }
    }
    /// <summary>
    /// 设置是什么图
    /// </summary>
    /// <param name="index"></param>
    public void SetBox(int index)
    {
        // Clamps to four box pictures: index 5 shows picture 3, and index 2 shows picture 2.
        if (index > 3)
        {
            m_ctrl.selectedIndex = 3;
        }
        else
        {
            m_ctrl.selectedIndex = index;
        }
    }
  
}
