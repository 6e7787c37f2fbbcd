/*
 * Shows the player's rank tier with its star row, a leaderboard list and the player's own
 * leaderboard entry, and plays the tier change after a match. ViewInit reads the tier and star
 * count before anything changes them, then the result panel's callback DanAni applies the win or
 * loss to DanSystem and starts a chain of transition callbacks that animates a star, a tier change
 * or an effect. The shared star field carries the chosen star widget from StarAni to the later
 * effect callbacks. PlayerInfoSystem.PlayTime picks the go button style, and one play after each
 * try threshold it opens a try gift panel. Buttons are unbound during some animations and bound
 * again when they finish.
 */
using FairyGUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talvenor;
using UnityEngine;
using Talvenor.Cover;
using Talvenor.Z_phb;
/// <summary>
///段位
/// </summary>
public class NewRankPanel : BasePanelManager
{
    /// <summary>
    /// Root view cast from m_mainView.ui; every widget this panel touches is reached through its
    /// m_phb_main_1 child.
    /// </summary>
    Talvenor.Z_phb.UI_phb_main m_rank;
    /// <summary>
    /// Leaderboard data from RankSystem; the last entry of m_allData is read as the player's own
    /// entry, and the list shows Count - 1 items, so that entry is not drawn as a row.
    /// </summary>
    RankData m_data;
    /// <summary>
    /// Tier captured by SetDan before the match result is applied; DanAni compares the tier after
    /// StarNum with it using == to tell a star change from a tier change.
    /// </summary>
    Dan m_danBefore;
    /// <summary>
    /// Star count read in InitFace before the result is applied; DanAni uses it to decide whether a
    /// star is animated (below 20) or lost (above 0).
    /// </summary>
    int m_starNum;
    /// <summary>
    /// Star widget chosen by StarAni and read later by the StarPanel callback, WinStarEff,
    /// FaildStarEff and DeleteEff; it is null until StarAni receives a number from 1 to 5.
    /// </summary>
    Talvenor.Z_phb.UI_phb_stars star;

    /// <summary>
    /// Both callbacks are combined with +=, so every delegate passed in stays subscribed; the teach
    /// call runs from ShowMainTeach after the panel closes, and the close call runs from
    /// ClosePanel.
    /// </summary>
    SystemTools.VoidCallBack m_teachCall;
    SystemTools.VoidCallBack m_closeCall;

    public NewRankPanel()
    {
    }
    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }
    public void SetTeachCall(SystemTools.VoidCallBack call)
    {
        m_teachCall += call;
    }
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_phb", "Z_phb", "phb_main");
        }
    }

    /// <summary>
    /// PlayTime values at which the go button shows a try style; ShowTryGift opens the matching
    /// gift panel when PlayTime reaches the value plus one.
    /// </summary>
    public const int tryTalvenor = 8;
    public const int tryAngle = 10;

    /// <summary>
    ///   初始化界面
    /// </summary>
    protected override void ViewInit()
    {
        // ClosePanel removes this registration again before closing.
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        m_rank = m_mainView.ui as Talvenor.Z_phb.UI_phb_main;
        // Buttons are bound only when the opening transition completes, so clicks during it do
        // nothing.
        m_rank.m_phb_main_1.m_OpenPanel.Play(BindEvent);
        // InitFace must run before the result panel's callback changes DanSystem, because it
        // stores the star count and tier that DanAni compares against.
        InitFace();//段位
        InitData();

        // Same PlayTime to button style mapping as in ShowTryGift, but without incrementing
        // PlayTime.
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryTalvenor)
        {
            SetGoBtn(GoBtnType.Talvenor);
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle)
        {
            SetGoBtn(GoBtnType.Angle);
        }
        else
        {
            SetGoBtn(GoBtnType.Normal);
        }
        StartCoroutine("ShowPrompt");
    }
    /// <summary>
    /// Waits 2 seconds; if the rank teaching is done, Random.Range(0, 2) yields 0 or 1, so the
    /// prompt shows on about half of the openings; 10 seconds later the controller is set back to 0
    /// whether or not it was shown.
    /// </summary>
    IEnumerator ShowPrompt()
    {
        yield return new WaitForSeconds(2);

        TeachData data = Singleton<TeachSystem>.GetInstance().GetData();
        if (data.m_rank && UnityEngine.Random.Range(0, 2) == 0)
        {
            m_rank.m_phb_main_1.m_c2.selectedIndex = 1;
            (m_rank.m_phb_main_1.m_yc_cover_button_03 as UI_yc_cover_button_03).m_t0.Play();
        }
        yield return new WaitForSeconds(10);
        m_rank.m_phb_main_1.m_c2.selectedIndex = 0;
    }
    /// <summary>
    /// Counts one more play, then updates the button. For example PlayTime 7 becomes 8 and the
    /// button shows the Talvenor style; on the next call 8 becomes 9, which equals tryTalvenor + 1,
    /// so Gift3Panel opens with gift 1132 if TryTalvenor is still false.
    /// </summary>
    void ShowTryGift()
    {
        Singleton<PlayerInfoSystem>.GetInstance().PlayTime++;
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryTalvenor)
        {
            SetGoBtn(GoBtnType.Talvenor);
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle)
        {
            SetGoBtn(GoBtnType.Angle);
        }
        else
        {
            SetGoBtn(GoBtnType.Normal);
        }

        // Setting the flag before opening the panel keeps this gift from opening again while the
        // flag stays true.
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryTalvenor + 1 && !Singleton<PlayerInfoSystem>.GetInstance().TryTalvenor)
        {
            UMengMannger.Instance.logPlayerOpenTryPlayCount(RoleTryPlayType.TeGongTalvenor);
            Singleton<PlayerInfoSystem>.GetInstance().TryTalvenor = true;
            Gift3Panel panel = BasePanelManager.CreatePanel<Gift3Panel>("Gift3Panel");
            panel.SetGiftId(1132);
        }

        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle + 1 && !Singleton<PlayerInfoSystem>.GetInstance().TryAngle)
        {
            UMengMannger.Instance.logPlayerOpenTryPlayCount(RoleTryPlayType.ShanGuangAnJiLa);
            Singleton<PlayerInfoSystem>.GetInstance().TryAngle = true;
            BasePanelManager.CreatePanel<TryGiftPanel>("TryGiftPanel");
        }
    }
    /// <summary>
    /// Failure callback registered with RankSystem in InitData.
    /// </summary>
    void NetError()
    {
        PromptPanel panel = CreatePanel<PromptPanel>("PromptPanel", -5);
        panel.SetPrompt("当前网络不佳，请关闭此页面重新进入刷新数据。");
    }
    /// <summary>
    /// Maps the phb_ban_02 item to NewRankItem so that RenderListItem can cast each list row to it.
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Z_Jiaoxue");

        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Z_phb", "phb_ban_02"), typeof(NewRankItem));
    }
    /// <summary>
    /// A virtual list creates rows only for visible indices and calls RenderListItem for each one.
    /// </summary>
    void InitList(int itemNum)
    {
        m_rank.m_phb_main_1.m_list_02.SetVirtual();
        m_rank.m_phb_main_1.m_list_02.itemRenderer = RenderListItem;
        m_rank.m_phb_main_1.m_list_02.numItems = itemNum;
    }
    /// <summary>
    /// Passes a 1-based place number with the entry at the same index, so row 0 shows place 1.
    /// </summary>
    void RenderListItem(int index, GObject obj)
    {
        (obj as NewRankItem).SetItemInfo(index + 1, m_data.m_allData[index]);
    }
    /// <summary>
    /// With fewer than 10 cached entries it requests entries 0 to 100 and continues in InitUpLoad
    /// or NetError; otherwise it builds the list from the cached data at once.
    /// </summary>
    void InitData()
    {
        m_data = RankSystem.Instance.GetObjData;

        if (m_data.m_allData.Count < 10)
        {
            RankSystem.Instance.SetCallBack(InitUpLoad,NetError);
            RankSystem.Instance.GetRankData(0, 100);
        }
        else
        {
            InitList(m_data.m_allData.Count - 1);
            InitSelfInfo();
        }
    }
    /// <summary>
    /// Runs after the fetch and reads m_data as captured in InitData; if it still holds fewer than
    /// 10 entries, UploadJiaData is called before the list and own entry are built.
    /// </summary>
    void InitUpLoad()
    {        
        if (m_data.m_allData.Count < 10)
        {
            RankSystem.Instance.UploadJiaData();
        }
        InitList(m_data.m_allData.Count - 1);
         InitSelfInfo();
    }
    /// <summary>
    /// Controller index 1 is the network tab (ShowRank sets it); any other index shows local data.
    /// </summary>
    void InitSelfInfo()
    {
        if (m_rank.m_phb_main_1.m_c1.selectedIndex == 1)
        {
            NetFaceInfo();
        }
        else
        {
            LocalFaceInfo();
        }
    }
    /// <summary>
    /// ClearDan runs first so the star count and tier stored next already reflect a reset; SetDan
    /// then stores m_danBefore before ShowResult can open the result panel.
    /// </summary>
    void InitFace()
    {
        //更新段位数据
        ClearDan();
        m_starNum = Singleton<DanSystem>.GetInstance().GetStarNum();
        SetDan();

        ShowResult();
        SetTime();        
    }
    //展示结算
    void ShowResult()
    {
        // Only in normal game mode and only while PanelManager.ShowResult is false; setting it to
        // true first keeps a reopened panel from showing the result again.
        if (Global.Instance.currentGameModelType == GameModelType.GameModelType_Nolmal&&!Singleton<PanelManager>.GetInstance().ShowResult)
        {
            Singleton<PanelManager>.GetInstance().ShowResult = true;
            NewResultPanel panel = CreatePanel<NewResultPanel>("NewResultPanel");
            panel.IsWin(Global.Instance.getEndlessOverScore);
            panel.SetCallBack(DanAni);
        }
    }
    //段位动画
    void DanAni(bool win)
    {
        // Removes the button handlers while the rank teaching is pending; WinStarEff opens
        // RankTeachPanel, whose close call binds them again.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_rank && win && m_starNum < 20)
        {
            RemoveEvent();
        }
        // The go button is hidden during the animation; WinStarEff, FaildStarEff and
        // CutStarAniFinish show it again.
        if (m_starNum < 20 && m_starNum > 0)
        {
            m_rank.m_phb_main_1.m_phb_button_01.visible = false;
        }
        Dan newDan = null;
        if (win)
        {
            Singleton<DanSystem>.GetInstance().StarNum(true);
            newDan = Singleton<DanSystem>.GetInstance().GetNowDan();
            if (newDan == m_danBefore)//相等
            {
                int num = Singleton<DanSystem>.GetInstance().LightStar();
                NGUIDebug.Log(num);
                if (m_starNum < 20)
                {
                    StarAni(num);
                }
            }
            else
            {
                m_rank.m_phb_main_1.m_t3.Play(DanIcon);
            }
        }
        else
        {

            Singleton<DanSystem>.GetInstance().StarNum(false);
            newDan = Singleton<DanSystem>.GetInstance().GetNowDan();
            if (newDan == m_danBefore)
            {
                int num = Singleton<DanSystem>.GetInstance().LightStar();
                if (m_starNum > 0)
                {
                    // LightStar now returns one fewer than before, so the lost star is the next
                    // one: with 3 lit before the loss it returns 2, and star 3 plays its fade.
                    StarAni(num + 1, false);
                }
                else
                {                    
                    ShowThreeGift();
                }
            }
            else
            {
                IconEff();
                m_rank.m_phb_main_1.m_t3.Play(CutDan);
            }
        }

        // Refreshes the label after StarNum has changed the count.
        m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_03.text = Singleton<DanSystem>.GetInstance().GetStarNum().ToString();
    }
    /// <summary>
    /// Runs after a tier drop: the new tier appears with all its stars lit, then m_t2 hands over to
    /// CutAniFinish.
    /// </summary>
    void CutDan()
    {
        AudioManager.Instance.Play(111);
        SetDanIcon();
        SetDanStar();
        LightStar(Singleton<DanSystem>.GetInstance().GetNowDan().need_Stars);
        m_rank.m_phb_main_1.m_t2.Play(CutAniFinish);     
        
    }
    /// <summary>
    /// Plays the fade of the last star of the new layout; for example a 4-star tier plays
    /// stars_04's m_t1. Layouts other than 3, 4 or 5 stars play nothing, so CutStarAniFinish is not
    /// reached.
    /// </summary>
    void CutAniFinish()
    {
        switch (Singleton<DanSystem>.GetInstance().GetNowDan().need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_t1.Play(CutStarAniFinish);
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_t1.Play(CutStarAniFinish);
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_t1.Play(CutStarAniFinish);
                break;
        }
    }
    /// <summary>
    /// Attaches the effect to the same last star chosen in CutAniFinish and shows the go button
    /// again.
    /// </summary>
    void CutStarAniFinish()
    {
        GameObject obj = SystemTools.GetEffectObject("shengji3");
        GoWrapper wrapper = new GoWrapper(obj);
        switch (Singleton<DanSystem>.GetInstance().GetNowDan().need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_eff.SetNativeObject(wrapper);
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_eff.SetNativeObject(wrapper);
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_eff.SetNativeObject(wrapper);
                break;
        }
        m_rank.m_phb_main_1.m_phb_button_01.visible = true;
    }
    void IconEff()
    {
        GameObject obj = SystemTools.GetEffectObject("shengji4");
        GoWrapper wrapper = new GoWrapper(obj);
        m_rank.m_phb_main_1.m_graph_eff.SetNativeObject(wrapper);
    }
    void SetDanIcon()
    {
        Dan newDan = Singleton<DanSystem>.GetInstance().GetNowDan();
        m_rank.m_phb_main_1.m_zzq_01.url = UIPackage.GetItemURL("Z_phb", newDan.icon_name);
    }

    /// <summary>
    /// Maps need_Stars 3, 4 and 5 to layout indices 0, 1 and 2; other values leave the layout
    /// unchanged. All stars are then cleared.
    /// </summary>
    void SetDanStar()
    {
        Dan newDan = Singleton<DanSystem>.GetInstance().GetNowDan();
        switch (newDan.need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 0;
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 1;
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 2;
                break;
        }
        LightStar(0);
    }
    //段位图标动画
    void DanIcon()
    {
        AudioManager.Instance.Play(113);
        SetDanIcon();
        SetDanStar();        
        m_rank.m_phb_main_1.m_t2.Play(DanIconStar);
    }
    void DanIconStar()
    {
        GameObject obj = SystemTools.GetEffectObject("shengji1");
        GoWrapper wrapper = new GoWrapper(obj);
        m_rank.m_phb_main_1.m_graph_eff.SetNativeObject(wrapper);
        int num = Singleton<DanSystem>.GetInstance().LightStar();
        StarAni(num);
    }
    //星星动画
    void StarAni(int num,bool plus = true)
    {
        switch(num)
        {
            case 1:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_01;
                break;
            case 2:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_02;
                break;
            case 3:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_03;
                break;
            case 4:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_04;
                break;
            case 5:
                star = m_rank.m_phb_main_1.m_n34.m_phb_stars_05;
                break;
        }
        if (star != null)
        {
            if (plus)
            {
                StarPanel starPanel = BasePanelManager.CreatePanel<StarPanel>("StarPanel");
                starPanel.SetInfo(star.LocalToGlobal(star.position), () => { star.m_c1.selectedIndex = 1; WinStarEff(); });
            }
            else
            {            
                star.m_t1.Play(FaildStarEff);
            }
        }  
    }
    /// <summary>
    /// The effect is removed by DeleteEff after 1.5 seconds. ShowTryGift counts this play; then a
    /// pending rank teaching opens RankTeachPanel, whose close call rebinds the handlers removed in
    /// DanAni, or else ShowMainTeach runs after 1 second.
    /// </summary>
    void WinStarEff()
    {
        if (star != null)
        {
            AudioManager.Instance.Play(113);
            GameObject obj = SystemTools.GetEffectObject("shengji2");
            GoWrapper wrapper = new GoWrapper(obj);
            star.m_eff.SetNativeObject(wrapper);
            Invoke("DeleteEff", 1.5f);
        }
        ShowTryGift();

        

        if (!Singleton<TeachSystem>.GetInstance().GetData().m_rank)
        {
            RankTeachPanel panel = CreatePanel<RankTeachPanel>("RankTeachPanel");
            panel.SetRankCallBack(ShowRank);
            panel.SetCloseCall(BindEvent);
            panel.SetGoCall(OnCloseClick);
        }
        else
        {
            Invoke("ShowMainTeach", 1f);        
        }
        m_rank.m_phb_main_1.m_phb_button_01.visible = true;
    }
    void DeleteEff()
    {
        if (star != null)
        {
            star.m_eff.SetNativeObject(null);
        }
    }
    /// <summary>
    /// Switches to the tab that InitSelfInfo reads as the network view.
    /// </summary>
    void ShowRank()
    {
        m_rank.m_phb_main_1.m_c1.selectedIndex = 1;
    }
    /// <summary>
    /// Runs after a lost star fades; the three-gift panel is scheduled only when ShowMainTeach did
    /// not close the panel for teaching.
    /// </summary>
    void FaildStarEff()
    {
        if (star != null)
        {
            AudioManager.Instance.Play(111);
            GameObject obj = SystemTools.GetEffectObject("shengji3");
            GoWrapper wrapper = new GoWrapper(obj);
            star.m_eff.SetNativeObject(wrapper);
            Invoke("DeleteEff", 1.5f);
        }     
        m_rank.m_phb_main_1.m_phb_button_01.visible = true;
        if (!ShowMainTeach())
        {
            Invoke("ShowThreeGift", 1f);
        }
    }
    /// <summary>
    /// ShowTryGift runs first, so a try gift panel may open here; the three-gift panel opens only
    /// if any of gifts 1107, 1125 or 1127 is unbought and no GameObject named TryGiftPanel or
    /// Gift3Panel is found.
    /// </summary>
    void ShowThreeGift()
    {
        ShowTryGift();
        if (!Singleton<ShopSystem>.GetInstance().GiftIsBuy(1107) || !Singleton<ShopSystem>.GetInstance().GiftIsBuy(1125) || !Singleton<ShopSystem>.GetInstance().GiftIsBuy(1127))
        {
            if (GameObject.Find("TryGiftPanel") == null && GameObject.Find("Gift3Panel") == null)
            {
               NewThreeGiftPanel panel = CreatePanel<NewThreeGiftPanel>("NewThreeGiftPanel");
            }                 	
        }
	}
    /// <summary>
    /// Resets the tier once the game time is later than DanSystem's clear time.
    /// </summary>
    void ClearDan()
    {
        if (GameTimeSystem.GetInstance().GetTime() > Singleton<DanSystem>.GetInstance().GetClearDanTime())
        {
            Singleton<DanSystem>.GetInstance().ClearDan();
        }
    }
    /// <summary>
    /// UpdataTime runs at once and then every 60 seconds, so the countdown text changes in
    /// one-minute steps. The reward controller shows index 0 while the tier reward can be claimed.
    /// </summary>
    void SetTime()
    {
        InvokeRepeating("UpdataTime", 0, 60);
        if (Singleton<DanSystem>.GetInstance().CanGetProp())
        {
            m_rank.m_phb_main_1.m_n32.m_c1.selectedIndex = 0;           
        }
        else
        {
            m_rank.m_phb_main_1.m_n32.m_c1.selectedIndex = 1;            
        }
    }
    void UpdataTime()
    {
        int num =GameTimeSystem.GetInstance().GetRefreshTime();
        m_rank.m_phb_main_1.m_font_04.text = GameTimeSystem.GetInstance().GetTimeString(num);
    }
    /// <summary>
    ///   本地数据信息
    /// </summary>
    void LocalFaceInfo()
    {

        m_rank.m_phb_main_1.m_phb_ban_01.m_c1.selectedIndex = 0;
        if (m_data == null || m_data.m_allData.Count <= 0) 
        {
            return;
        }
        PlayerRankData info = m_data.m_allData[m_data.m_allData.Count-1];
        Debug.LogError("dddd"+info.rank);
        if (info.uid == -1)
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = info.rank.ToString();
        }
        else
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = "未上榜";
        }
        if (info.rank==0)
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = "未上榜";
        }
        else
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = info.rank.ToString();
        }
        m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_01.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_rank.m_phb_main_1.m_phb_ban_01.m_phb_ban_00.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_03.text = Singleton<DanSystem>.GetInstance().GetStarNum().ToString();

        m_rank.m_phb_main_1.m_phb_ban_01.m_zzq_01.url = UIPackage.GetItemURL("Z_phb", Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole().ToString());
        m_rank.m_phb_main_1.m_phb_ban_01.m_zzq_02.url = UIPackage.GetItemURL("Z_phb", Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor().ToString());
        m_rank.m_phb_main_1.m_phb_ban_01.m_phb_ban_00.m_Main_Title_05.text = SystemTools.GetScore().ToString();
    }
    /// <summary>
    ///   网络数据信息
    /// </summary>
    void NetFaceInfo()
    {
        if (m_data.m_allData.Count <= 0)
        {
            return;
        }
        PlayerRankData info = m_data.m_allData[m_data.m_allData.Count - 1];
        if (info.uid == -1)
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_c1.selectedIndex = 0;
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = info.rank.ToString();
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_01.text = info.scores.ToString();
            m_rank.m_phb_main_1.m_phb_ban_01.m_phb_ban_00.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        }
        else
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_c1.selectedIndex = 1;
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = "未上榜";
        }
        if (info.rank == 0)
        {
            m_rank.m_phb_main_1.m_phb_ban_01.m_Main_Title_02.text = "未上榜";
        }

    }
    //设置段位积分等
    void SetDan()
    {
        m_danBefore = Singleton<DanSystem>.GetInstance().GetNowDan();
        switch (m_danBefore.need_Stars)
        {
            case 3:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 0;
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 1;
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_c1.selectedIndex = 2;
                break;
        }

        SetPropText();
        LightStar(Singleton<DanSystem>.GetInstance().LightStar());

        m_rank.m_phb_main_1.m_zzq_01.url = UIPackage.GetItemURL("Z_phb", m_danBefore.icon_name);
    }
    //设置现在段位的道具文本
    void SetPropText()
    {
        if (Singleton<DanSystem>.GetInstance().CanGetProp())
        {
            m_rank.m_phb_main_1.m_Main_Title_02.text = "x" + Singleton<DanSystem>.GetInstance().GetLastDan().propCount;
        }
        else
        {
            m_rank.m_phb_main_1.m_Main_Title_02.text = "x" + Singleton<DanSystem>.GetInstance().GetNowDan().propCount;
        }
    }
    //设置星星等
    void LightStar(int num)
    {
        switch (num)
        {
            case 0:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_c1.selectedIndex = 0;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_c1.selectedIndex = 0;
                break;
            case 1:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                break;
            case 2:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                break;
            case 3:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 1;
                break;
            case 4:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_c1.selectedIndex = 1;
                break;
            case 5:
                m_rank.m_phb_main_1.m_n34.m_phb_stars_01.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_02.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_03.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_04.m_c1.selectedIndex = 1;
                m_rank.m_phb_main_1.m_n34.m_phb_stars_05.m_c1.selectedIndex = 1;
                break;
        }
    }

    /// <summary>
    ///  绑定事件
    /// </summary>
    void BindEvent()
    {
        m_rank.m_phb_main_1.m_phb_button_04.onClick.Add(OnCloseClick);
        m_rank.m_phb_main_1.m_phb_button_01.onClick.Add(OnFindPlayerClick);
        m_rank.m_phb_main_1.m_phb_button_02.onClick.Add(OnLocalFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_03.onClick.Add(OnNetFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_05.onClick.Add(OnHelpClick);
        m_rank.m_phb_main_1.m_n32.onClick.Add(GetDanProp);
    }
    void RemoveEvent()
    {
        m_rank.m_phb_main_1.m_phb_button_04.onClick.Remove(OnCloseClick);
        m_rank.m_phb_main_1.m_phb_button_01.onClick.Remove(OnFindPlayerClick);
        m_rank.m_phb_main_1.m_phb_button_02.onClick.Remove(OnLocalFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_03.onClick.Remove(OnNetFaceInfoClick);
        m_rank.m_phb_main_1.m_phb_button_05.onClick.Remove(OnHelpClick);
        m_rank.m_phb_main_1.m_n32.onClick.Remove(GetDanProp);
    }
    /// <summary>
    ///  本地数据按钮
    /// </summary>
    void OnLocalFaceInfoClick()
    {
        AudioManager.Instance.Play(137);
        LocalFaceInfo();
    }
    /// <summary>
    ///  网络数据按钮
    /// </summary>
    void OnNetFaceInfoClick()
    {
        AudioManager.Instance.Play(137);
        NetFaceInfo();
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        m_rank.m_phb_main_1.m_ClosePanel.Play(ClosePanel);
    }
    /// <summary>
    /// 寻找对手
    /// </summary>
    void OnFindPlayerClick()
    {
        AudioManager.Instance.Play(137);
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime==tryTalvenor)
        {
            Singleton<PlayerInfoSystem>.GetInstance().TryRoleId = 701003;
            Singleton<PlayerInfoSystem>.GetInstance().TryMotorId = 802002;
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == tryAngle)
        {
            Singleton<PlayerInfoSystem>.GetInstance().TryRoleId = 702003;
            Singleton<PlayerInfoSystem>.GetInstance().TryMotorId = 801003;
        }
        FindPlayerPanel panel = BasePanelManager.CreatePanel<FindPlayerPanel>("FindPlayerPanel");
    }
    /// <summary>
    /// Normal selects button state 0, Talvenor 1 and Angle 2.
    /// </summary>
    void SetGoBtn(GoBtnType type)
    {
        switch (type)
        {
            case GoBtnType.Normal:
                m_rank.m_phb_main_1.m_phb_button_01.m_c1.selectedIndex = 0;
                break;
            case GoBtnType.Angle:
                m_rank.m_phb_main_1.m_phb_button_01.m_c1.selectedIndex = 2;
                break;
            case GoBtnType.Talvenor:
                m_rank.m_phb_main_1.m_phb_button_01.m_c1.selectedIndex = 1;
                break;
        }
    }
    /// <summary>
    /// Unregisters from PanelManager first, then closes and runs every subscribed close call.
    /// </summary>
    void ClosePanel()
    {
        Singleton<PanelManager>.GetInstance().RemoveCloseCallBack(ClosePanel);
        OnClosePanel(0);
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }
    /// <summary>
    /// 获取段位道具
    /// </summary> 
    void GetDanProp()
    {
        AudioManager.Instance.Play(137);
        if(Singleton<DanSystem>.GetInstance().CanGetProp())
        {            
            m_rank.m_phb_main_1.m_n32.m_c1.selectedIndex = 1;
            List<itemInfo> info = Singleton<DanSystem>.GetInstance().GetDanProp();
            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel");
            panel.SetProp(info);
            SetPropText();
        }
    }
    /// <summary>
    /// 查看段位玩法详细信息
    /// </summary>
    void OnHelpClick()
    {
        RankRolePanel panel = BasePanelManager.CreatePanel<RankRolePanel>("RankRolePanel");
    }
    /// <summary>
    /// Returns true only when the first game flag is set and the mission or fish teaching is
    /// pending, or the box teaching is pending while a mission box exists; in that case the panel
    /// closes before the teach call runs. FaildStarEff skips the three-gift panel on true.
    /// </summary>
    bool ShowMainTeach()
    {
        TeachData data =Singleton<TeachSystem>.GetInstance().GetData();
        bool ok = false;
        if (data.m_firstGame)
        {
            if (!data.m_mission||!data.m_fish|| (!Singleton<TeachSystem>.GetInstance().GetData().m_box&&Singleton<BoxSystem>.GetInstance().GetMissionBox()>0))
            {
                Debug.LogError("xxx");
                ClosePanel();
                if (m_teachCall != null)
                {
                    m_teachCall();
                }
                ok = true;
            }
        }
        return ok;
    }    
}
