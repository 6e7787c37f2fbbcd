/*
 * Shows three aquarium pages, one per id from FishBoxSystem, as a horizontal list. The player
 * pages between them with arrow buttons and levels up the current box by spending a resource.
 * ViewInit fills m_allId, builds the three box items, fills the header for page 0, and passes
 * BindEvent to the open animation so the buttons are wired through that callback. A level-up runs
 * a chain of completion callbacks: ShowLevelUpEff, ShowTuoWeiEff, ShowBoomEff, ShowChange. The
 * level-up click handler is removed at the start of the chain and re-added in ShowChange.
 * m_pageIndex indexes m_allId, m_allFishBoxItem and the image pools, and a tutorial chain shares
 * one TeachPanel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using Talvenor.FishBox;

public class FishPanel : BasePanelManager
{
    /// <summary>
    /// Root view, cast from m_mainView in ViewInit; every UI access in this panel goes through it,
    /// so it must be set before any other method runs.
    /// </summary>
    private UI_Aquarium_01 m_fishPool;

    //当前页码下标
    protected int m_pageIndex = 0;

    /// <summary>
    /// Invoked by SetFishBoxInfo each time the current page's box is at max level; subscribers
    /// accumulate through SetCallBack's +=.
    /// </summary>
    protected SystemTools.VoidCallBack m_callBack;

    /// <summary>
    /// Invoked once from CloseCallBack after the close animation, before OnClosePanel.
    /// </summary>
    protected SystemTools.VoidCallBack m_closeCallBack;

    /// <summary>
    /// Created lazily by whichever tutorial step runs first, then reused by the later steps.
    /// </summary>
    private TeachPanel m_teachPanel;

    /// <summary>
    /// Aquarium ids in page order; AddFishBoxItem reads indices 0 to 2, so it needs at least three
    /// ids.
    /// </summary>
    protected List<int> m_allId = new List<int>();

    //生成的鱼缸列表
    protected List<ItemFishBoxExt> m_allFishBoxItem = new List<ItemFishBoxExt>();

    /// <summary>
    /// Ten level images per box, indexed by level minus one in ShowChange: level 3 uses element 2.
    /// </summary>
    protected List<GImage> pool1 = new List<GImage>();
    protected List<GImage> pool2 = new List<GImage>();
    protected List<GImage> pool3 = new List<GImage>();

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/FishBox", "FishBox", "Aquarium_01");
        }
    }

    /// <summary>
    /// Uses +=, so repeated calls stack the callbacks rather than replace them.
    /// </summary>
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        m_fishPool = m_mainView.ui as UI_Aquarium_01;

        Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(UpdataDiamondCount);

        // Must be filled before SetFishBoxInfo and AddFishBoxItem, which both index it with the
        // page.
        m_allId = Singleton<FishBoxSystem>.GetInstance().GetShowFishBoxId();

        m_pageIndex = 0;

        SetFishBoxInfo(false);

        AddFishBoxItem();

        AddEffect();

        ShowArrow();

        m_fishPool.m_t0.Play();

        PlayOpenPanelAni(BindEvent);

        StartCoroutine("PlayBG");

        // Runs after AddFishBoxItem, because it reads the three created items.
        InitImage();

        FishTeach();
    }

    /// <summary>
    /// Collects each box's ten level images into its pool; assumes exactly three items exist, one
    /// per pool.
    /// </summary>
    private void InitImage()
    {
        var box1 = m_allFishBoxItem[0].m_fish_box_01;
        pool1.AddRange(new GImage[]
        {
            box1.m_fish_box_01_01, box1.m_fish_box_01_02, box1.m_fish_box_01_03, box1.m_fish_box_01_04, box1.m_fish_box_01_05,
            box1.m_fish_box_01_06, box1.m_fish_box_01_07, box1.m_fish_box_01_08, box1.m_fish_box_01_09, box1.m_fish_box_01_10
        });

        var box2 = m_allFishBoxItem[1].m_fish_box_02;
        pool2.AddRange(new GImage[]
        {
            box2.m_fish_box_02_01, box2.m_fish_box_02_02, box2.m_fish_box_02_03, box2.m_fish_box_02_04, box2.m_fish_box_02_05,
            box2.m_fish_box_02_06, box2.m_fish_box_02_07, box2.m_fish_box_02_08, box2.m_fish_box_02_09, box2.m_fish_box_02_10
        });

        var box3 = m_allFishBoxItem[2].m_fish_box_03;
        pool3.AddRange(new GImage[]
        {
            box3.m_fish_box_03_01, box3.m_fish_box_03_02, box3.m_fish_box_03_03, box3.m_fish_box_03_04, box3.m_fish_box_03_05,
            box3.m_fish_box_03_06, box3.m_fish_box_03_07, box3.m_fish_box_03_08, box3.m_fish_box_03_09, box3.m_fish_box_03_10
        });
    }

    /// <summary>
    /// No yield, so the body runs at once when StartCoroutine invokes it and then returns null.
    /// </summary>
    private IEnumerator PlayBG()
    {
        AudioManager.Instance.PlayBG(139);

        return null;
    }

    /// <summary>
    /// Escape closes the panel only when this panel's m_zorder equals the order reported by
    /// GameUIPanelController.
    /// </summary>
    private void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape)&&m_zorder==SingletonRenvilin<GameUIPanelController>.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    private void BindEvent()
    {
        m_fishPool.m_Aquarium_01_08.onClick.Add(OnLeftClick);
        m_fishPool.m_Aquarium_01_09.onClick.Add(OnRightClick);
        // This is the handler OnBoxLevelUp removes and ShowChange re-adds during a level-up.
        m_fishPool.m_btn_levelUp.onClick.Add(OnBoxLevelUp);
        m_fishPool.m_Aquarium_01_01.m_Chest_Title_01_03.onClick.Add(OnCloseClick);
        m_fishPool.m_Aquarium_01_01.m_Chest_Title_01_02.m_btn_plus.onClick.Add(OnPlusDiamondClick);
    }

    public void SetCallBack(SystemTools.VoidCallBack call)
    {
        m_callBack += call;
    }

    /// <summary>
    /// Only clears the effect graph, the same as RemoveEffect.
    /// </summary>
    private void AddEffect()
    {
        RemoveEffect();
    }

    private void RemoveEffect()
    {
        m_fishPool.m_graph_effect.SetNativeObject(null);
    }

    /// <summary>
    /// Stops any earlier schedule first, so repeated calls on page changes don't stack timers; the
    /// first bubble comes after 3 s, then one every 10 s.
    /// </summary>
    private void StartBubble()
    {
        StopBubble();
        InvokeRepeating("PlayBubble", 3, 10);
    }

    private void StopBubble()
    {
        m_fishPool.m_graph_ball.SetNativeObject(null);
        CancelInvoke("PlayBubble");
    }
    private void PlayBubble()
    {
        GameObject bubble = SystemTools.GetEffectObject("effect_water_02");
        // Integer Random.Range excludes its max: x in 0..655, y in -274..0.
        bubble.transform.position = new Vector3(Random.Range(0, 656), -Random.Range(0, 275), 0);
        GoWrapper obj = new GoWrapper(bubble);
        m_fishPool.m_graph_ball.SetNativeObject(obj);
    }

    /// <summary>
    /// Registers the extension classes so CreateObject("FishBox", "fish_box") returns an
    /// ItemFishBoxExt; the as-cast in AddFishBoxItem depends on this.
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Main");
        UIPackage.AddPackage("fairyGui/Prompt");
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "fish_box"), typeof(ItemFishBoxExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "fish_prop"), typeof(ItemFishPropExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "fish_time"), typeof(ItemFishPriceExt));
    }

    /// <summary>
    /// The left arrow hides on page 0 and the right arrow on the last page; with three items, page
    /// 2 hides the right arrow.
    /// </summary>
    private void ShowArrow()
    {
        if (m_pageIndex == 0)
        {
            m_fishPool.m_Aquarium_01_08.visible = false;
        }
        else
        {
            m_fishPool.m_Aquarium_01_08.visible = true;
        }

        if (m_pageIndex >= m_allFishBoxItem.Count - 1)
        {
            m_fishPool.m_Aquarium_01_09.visible = false;
        }
        else
        {
            m_fishPool.m_Aquarium_01_09.visible = true;
        }
    }

    private void AddFishBoxItem()
    {
        // Fixed at three pages, matching the three pools and the hard limit of 2 in OnRightClick.
        for (int i = 0; i < 3; i++)
        {
            //实例化

            ItemFishBoxExt boxItem = UIPackage.CreateObject("FishBox", "fish_box") as ItemFishBoxExt;

            // Each page is one screen wide, so a scroll moves one box at a time.
            boxItem.width = GRoot.inst.viewWidth;

            boxItem.SetItemInfo(i, m_allId[i]);

            m_fishPool.m_list_fishbox.AddChild(boxItem);

            m_allFishBoxItem.Add(boxItem);

            WaterBoxData boxData = Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(m_allId[i]);

            Debug.Log(boxData.lv);

            // Sets the box's controller to its saved level so it shows the right look on open.
            SetChange(i, boxData.lv);
        }
        StartCoroutine("AddFish");
    }

    /// <summary>
    /// No yield: AddFish runs on every item synchronously when started.
    /// </summary>
    private IEnumerator AddFish()
    {
        for (int i = 0; i < m_allFishBoxItem.Count; i++)
        {
            m_allFishBoxItem[i].AddFish();
        }
        return null;
    }

    /// <summary>
    /// Does nothing if the box isn't owned or is at max level. A held count equal to the required
    /// count is enough. Otherwise it opens a gift panel: one gift id for gold, another for
    /// diamonds; any other money type only plays the sound.
    /// </summary>
    private void OnBoxLevelUp()
    {
        if (Singleton<FishBoxSystem>.GetInstance().FishBoxIsHave(m_allId[m_pageIndex]))
        {
            if (Singleton<FishBoxSystem>.GetInstance().FishBoxLevelMax(m_allId[m_pageIndex]))
            {
                return;
            }

            aquariums_level lvUpInfo = Singleton<FishBoxSystem>.GetInstance().GetLevelUpInfo(m_allId[m_pageIndex]);
            if (lvUpInfo.res_count <= Singleton<ItemSystem>.GetInstance().GetItemData(lvUpInfo.levelup_res).m_haveNum)
            {
                AudioManager.Instance.Play(141);
                // Removed before the animation chain starts so further clicks can't start a second
                // chain; ShowChange adds it back.
                m_fishPool.m_btn_levelUp.onClick.Remove(OnBoxLevelUp);
                Singleton<FishBoxSystem>.GetInstance().FishBoxLevelUp(m_allId[m_pageIndex]);

                // Reports the box's new level, read after FishBoxLevelUp has run.
                SDKMannger.setWaterLevelUpdate(Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(m_allId[m_pageIndex]).lv);
                
                ShowLevelUpEff();
            }
            else
            {
                AudioManager.Instance.Play(141);
                MoneyType moneyType = SystemTools.GetMoneyType(lvUpInfo.levelup_res);
                if (moneyType == MoneyType.GOLD)
                {
                    Gift2Panel p = CreatePanel<Gift2Panel>("Gift2Panel", -5);
                    p.SetGiftId(1115);
                }
                else if (moneyType == MoneyType.DIAMOND)
                {
                    Gift2Panel p = CreatePanel<Gift2Panel>("Gift2Panel", -5);
                    p.SetGiftId(1114);
                }
            }
        }
    }

    private void GotoShop()
    {
        ShopPanel shop = CreatePanel<ShopPanel>("ShopPanel", -3);
    }

    /// <summary>
    /// Redraws the level pips with showEff true, so the newly reached pip gets the effect, then
    /// plays the level-up transition.
    /// </summary>
    private void ShowLevelUpEff()
    {
        WaterBoxData boxData = Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(m_allId[m_pageIndex]);
        aquariums_info boxInfo = Singleton<FishBoxSystem>.GetInstance().GetBoxInfo(m_allId[m_pageIndex]);
        SetPoolLevel(boxData.lv, boxInfo.lv_max, true);
        m_fishPool.m_levelUp.Play(ShowTuoWeiEff);
    }

    private void ShowTuoWeiEff()
    {
        GameObject effect = SystemTools.GetEffectObject("effect_tuowei");
        GoWrapper obj = new GoWrapper(effect);
        m_fishPool.m_graph_fly.SetNativeObject(obj);
        // The trail effect stays in m_graph_fly until ShowBoomEff swaps in the explosion on the
        // same graph.
        m_fishPool.m_fly.Play(ShowBoomEff);
    }

    private void ShowBoomEff()
    {
        AudioManager.Instance.Play(188);
        GameObject boom = SystemTools.GetEffectObject("effect_zha");
        GoWrapper obj = new GoWrapper(boom);
        m_fishPool.m_graph_fly.SetNativeObject(obj);

        // Refreshes the header for the new level; this rebuilds the pips again, without the
        // effect.
        SetFishBoxInfo(false);
        m_fishPool.m_Aquarium_01_02.m_t0.Play(ShowChange);
    }
    /// <summary>
    /// Ends the chain: re-enables the button, sets the box's controller to the new level and pops
    /// in that level's image, for example level 4 on page 1 uses pool2[3]. Levels must stay within
    /// 1 to 10 for the pool index.
    /// </summary>
    private void ShowChange()
    {
        AudioManager.Instance.Play(118);
        m_fishPool.m_btn_levelUp.onClick.Add(OnBoxLevelUp);
        WaterBoxData boxData = Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(m_allId[m_pageIndex]);
        SetChange(m_pageIndex, boxData.lv);
        switch (m_pageIndex)
        {
            case 0:
                PlayImage(pool1[boxData.lv - 1]);
                break;
            case 1:
                PlayImage(pool2[boxData.lv - 1]);
                break;
            case 2:
                PlayImage(pool3[boxData.lv - 1]);
                break;
        }
        // Continues the tutorial after a level-up; Teach5 returns at once unless the fish tutorial
        // is still pending.
        Teach5();
    }

    /// <summary>
    /// On page 0 only the click sound plays. Otherwise it moves one page back, refreshes the
    /// header, calls SetHave on the new page's item, scrolls the list and updates the arrows.
    /// </summary>
    private void OnLeftClick()
    {
        AudioManager.Instance.Play(140);
        if (m_pageIndex <= 0)
        {
            return;
        }
        Debug.Log("right");
        m_pageIndex--;
        SetFishBoxInfo(false);
        m_allFishBoxItem[m_pageIndex].SetHave();
        m_fishPool.m_list_fishbox.scrollPane.ScrollLeft(23f, true);
        ShowArrow();
    }

    private void OnRightClick()
    {
        AudioManager.Instance.Play(140);
        // Hard upper bound of 2 matches the three pages built in AddFishBoxItem.
        if (m_pageIndex >= 2)
        {
            return;
        }
        Debug.Log("Left");
        m_pageIndex++;
        SetFishBoxInfo(false);
        m_allFishBoxItem[m_pageIndex].SetHave();
        m_fishPool.m_list_fishbox.scrollPane.ScrollRight(23f, true);
        ShowArrow();
    }

    /// <summary>
    /// Subscribed in ViewInit and removed in OnCloseClick; writes the current total into the header
    /// label.
    /// </summary>
    private void UpdataGoldCount()
    {
        m_fishPool.m_Aquarium_01_01.m_Chest_Title_01_02.m_currency_05.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
    }

    private void UpdataDiamondCount()
    {
        m_fishPool.m_Aquarium_01_01.m_Chest_Title_01_02.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }

    /// <summary>
    /// Unsubscribes both currency handlers added in ViewInit and disposes each box's fish, then
    /// runs the close animation, which ends in CloseCallBack.
    /// </summary>
    private void OnCloseClick()
    {
        AudioManager.Instance.Play(141);
        Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(UpdataDiamondCount);
        Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(UpdataGoldCount);
        for (int i = 0; i < m_allFishBoxItem.Count; i++)
        {
            m_allFishBoxItem[i].DisposeFish();
        }
        PlayClosePanelAni(CloseCallBack);
    }
    
    /// <summary>
    /// The external close callback runs before OnClosePanel.
    /// </summary>
    void CloseCallBack()
     {
        if (m_closeCallBack != null) { m_closeCallBack(); }
        OnClosePanel();
    }

    private void OnPlusDiamondClick()
    {
        AudioManager.Instance.Play(137);

        ShopPanel shop = CreatePanel<ShopPanel>("ShopPanel", -5);
    }

    /// <summary>
    /// Reads and writes the aquarium name label directly; it holds no value of its own.
    /// </summary>
    private string PoolName
    {
        set
        {
            m_fishPool.m_Aquarium_01_07.text = value;
        }
        get
        {
            return m_fishPool.m_Aquarium_01_07.text;
        }
    }


    /// <summary>
    /// Disposes all existing pips from last to first, then adds lvMax new ones. The first lv pips
    /// get controller index 1, and with showEff the last filled pip gets the effect. Example: lv 3
    /// and lvMax 5 give pips 0 to 2 filled, the effect on pip 2, and pips 3 and 4 empty.
    /// </summary>
    protected void SetPoolLevel(int lv, int lvMax, bool showEff)
    {
        GObject[] objs = m_fishPool.m_Aquarium_01_10.m_Up_01.GetChildren();
        for (int j = objs.Length - 1; j >= 0; j--)
        {
            objs[j].Dispose();
        }

        for (int i = 0; i < lvMax; i++)
        {
            Talvenor.Prompt.UI_Level_maxItem item = Talvenor.Prompt.UI_Level_maxItem.CreateInstance();
            if (i < lv)
            {
                item.m_c1.selectedIndex = 1;
                if (i == lv - 1 && showEff)
                {
                    GameObject effectLevel = SystemTools.GetEffectObject("effect_lvup01");
                    GoWrapper obj = new GoWrapper(effectLevel);
                    item.m_graph_eff.SetNativeObject(obj);
                }
            }
            m_fishPool.m_Aquarium_01_10.m_Up_01.AddChild(item);
        }
    }

    protected void SetFishBoxInfo(bool showEff)
    {
        WaterBoxData boxData = Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(m_allId[m_pageIndex]);
        aquariums_info boxInfo = Singleton<FishBoxSystem>.GetInstance().GetBoxInfo(m_allId[m_pageIndex]);
        m_fishPool.m_Aquarium_01_02.m_Main_Title_03.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_fishPool.m_Aquarium_01_02.m_Main_Title_05.text = SystemTools.GetScore().ToString();
        PoolName = boxInfo.aquaria_name;
        SetPoolLevel(boxData.lv, boxInfo.lv_max, showEff);
        // c1 index 0 is the owned view with bubbles; index 1 is not owned, and its bubbles and
        // effect are stopped.
        if (boxData.have)
        {
            m_fishPool.m_c1.selectedIndex = 0;
            StartBubble();
            AddEffect();
        }
        else
        {
            m_fishPool.m_c1.selectedIndex = 1;
            StopBubble();
            RemoveEffect();
        }

        // At max level c2 switches to 1 and m_callBack fires; otherwise the button shows the next
        // level's cost icon and amount.
        if (Singleton<FishBoxSystem>.GetInstance().FishBoxLevelMax(m_allId[m_pageIndex]))
        {
            m_fishPool.m_c2.selectedIndex = 1;
            if (m_callBack != null)
            {
                m_callBack();
            }
        }
        else
        {
            m_fishPool.m_c2.selectedIndex = 0;
            aquariums_level info = Singleton<FishBoxSystem>.GetInstance().GetLevelUpInfo(m_allId[m_pageIndex]);
            m_fishPool.m_btn_levelUp.m_loader_icon.url = SystemTools.GetMoneyIcon(SystemTools.GetMoneyType(info.levelup_res));
            m_fishPool.m_btn_levelUp.m_Open_03_06.text = info.res_count.ToString();
        }
    }



    /// <summary>
    /// Each page's item names its box child differently, so the page index picks the child; other
    /// indexes are ignored.
    /// </summary>
    private void SetChange(int index, int count)
    {
        switch (index)
        {
            case 0:
                m_allFishBoxItem[index].m_fish_box_01.m_c1.selectedIndex = count;
                break;
            case 1:
                m_allFishBoxItem[index].m_fish_box_02.m_c1.selectedIndex = count;
                break;
            case 2:
                m_allFishBoxItem[index].m_fish_box_03.m_c1.selectedIndex = count;
                break;

        }
    }

    /// <summary>
    /// Grows the image from 0 to full scale over 0.5 s and places the explosion effect 79 px above
    /// the image.
    /// </summary>
    private void PlayImage(GImage image)
    {
        image.scale = new Vector2(0, 0);
        image.TweenScale(new Vector2(1, 1), 0.5f);
        m_fishPool.m_graph_zha.position = new Vector2(image.position.x, image.position.y - 79f);
        GameObject boom = SystemTools.GetEffectObject("effect_zha");
        GoWrapper obj = new GoWrapper(boom);
        m_fishPool.m_graph_zha.SetNativeObject(obj);
    }

    /// <summary>
    /// Starts only when the fish tutorial flag is false and the player has a fish. Steps 10 to 13
    /// chain through their completion callbacks into the next step. Step 14 passes OnBoxLevelUp and
    /// no next step, so the chain resumes only when ShowChange calls Teach5.
    /// </summary>
    private void FishTeach()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_fish && Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
            }
            m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(10), false, null, Teach1);
            m_teachPanel.PlayFishTwo();
        }
    }

    private void Teach1()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
        }
        m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(11), true, null, Teach2);
    }

    private void Teach2()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
        }
        m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(12), true, null, Teach3);
    }

    private void Teach3()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
        }
        m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(13), true, null, Teach4);
    }

    private void Teach4()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
        }
        m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(14), true, OnBoxLevelUp, null);
        m_teachPanel.CanClosePanel(true);
    }

    /// <summary>
    /// Checks the fish flag again, so Teach5 returns at once unless the tutorial is still pending.
    /// Step 15 passes OnRightClick and continues into Teach6.
    /// </summary>
    private void Teach5()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_fish && Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
            }
            m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(15), true, OnRightClick, Teach6);
        }
    }

    /// <summary>
    /// Step 16 passes OnCloseClick. CanClosePanel is set only when the panel already existed before
    /// this step.
    /// </summary>
    private void Teach6()
    {
        bool panelExisted = m_teachPanel != null;
        if (!panelExisted)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
        }
        m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(16), true, OnCloseClick, null);
        if (panelExisted)
        {
            m_teachPanel.CanClosePanel(true);
        }
        Singleton<TeachSystem>.GetInstance().FishTeach();
    }

}
