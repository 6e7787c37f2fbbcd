/*
 * Shows a leaderboard whose entries come from RankSystem and are drawn in a virtual list, along
 * with the player's own rank row. ViewInit registers AddItem as RankSystem's callback before
 * requesting data, and AddItem then sizes the list and fills in the player's row. Escape or the
 * close button removes the click handler and plays this panel's closing transition, which ends in
 * OnClosePanel.
 */
using Talvenor.Prompt;
using UnityEngine;
using FairyGUI;
public class RankPanel : BasePanelManager
{ 

    UI_Rank m_rank;

    RankData m_data;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Prompt", "Prompt", "Rank");
        }
    }

    protected override void ViewInit()
    {
        m_rank = (UI_Rank)m_mainView.ui;
        RankSystem.Instance.SetCallBack(AddItem,null);
        RankSystem.Instance.GetRankData(0,99);
        PanelManager.GetInstance().UpPrompt = false;
        PlayOpenPanelAni(BindEvent);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (m_zorder == GameUIPanelController.Instance.GetOrder())
            {
                OnCloseClick();
            }
        }
    }

    void BindEvent()
    {
        m_rank.m_Rank_1.m_Rank_08.onClick.Add(OnCloseClick);
    }

    void RemoveEvent()
    {
        m_rank.m_Rank_1.m_Rank_08.onClick.Remove(OnCloseClick);
    }

    public override void PlayOpenPanelAni(PlayCompleteCallback playCompleteCallback = null, int type = 0)
    {
        Transition trans = m_rank.m_Rank_1.m_OpenPanel;
        if (playCompleteCallback==null)
            trans.Play();
        else
        {
            trans.Play(playCompleteCallback);
        }
    }

    /// <summary>
    /// Plays the closing transition once with no delay. Without a callback it falls back to
    /// OnClosePanel, so the panel still closes.
    /// </summary>
    public override void PlayClosePanelAni(PlayCompleteCallback playCompleteCallback, int type = 0)
    {
        Transition trans = m_rank.m_Rank_1.m_ClosePanel;
        if (playCompleteCallback == null)
            trans.Play(1, 0, () => { OnClosePanel(); });
        else
        {
            trans.Play(1, 0, playCompleteCallback);
        }
    }


    void InitList(int itemNum)
    {
        m_rank.m_Rank_1.m_Rank_07.SetVirtual();
        m_rank.m_Rank_1.m_Rank_07.itemRenderer = RenderListItem;
        // itemRenderer is assigned before numItems because setting numItems on a virtual list is
        // what makes it render its items.
        m_rank.m_Rank_1.m_Rank_07.numItems = itemNum;
    }

    //设置榜单列表元素
    void RenderListItem(int index, GObject obj)
    {
        ((ItemRankExt)obj).SetItemInfo(index + 1, m_data.m_allData[index].uname, m_data.m_allData[index].scores);
    }

    //关闭界面
    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        RemoveEvent();
        PlayClosePanelAni(null);
    }
    protected override void ExtendInit()
    {
        // Registers ItemRankExt for Rank_parts items, which is what lets RenderListItem cast each
        // list row to ItemRankExt.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt", "Rank_parts"), typeof(ItemRankExt));
    }


    protected void AddItem()
    {
        m_data = RankSystem.Instance.GetObjData;
        InitList(m_data.allcount);//初始化列表数据
        InitFace();
    }

    void InitFace()
    {
        PlayerRankData p = RankSystem.Instance.SelfInfo;
        m_rank.m_Rank_1.m_Rank_10.text = p.rank.ToString();
        m_rank.m_Rank_1.m_Rank_11.text = PlayerInfoSystem.GetInstance().PlayerName;
        m_rank.m_Rank_1.m_Rank_12.text = p.scores.ToString();
        // A rank of 0 switches controller m_c1 to page 1, and any other rank leaves it unchanged.
        if (p.rank == 0)
        {
            m_rank.m_Rank_1.m_c1.selectedIndex = 1;
        }
    }
}
