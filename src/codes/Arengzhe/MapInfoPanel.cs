/*
 * Shows the detail popup for one adventure level: three mission texts with reward icons and
 * counts, star indicators, a close button and a start button. ViewInit sets m_mapInfo, registers
 * ClosePanel with PanelManager, binds the buttons and shows a banner ad. SetLevelInfo must run
 * after ViewInit, because InitFaceInfo writes into m_mapInfo. The close button unregisters
 * ClosePanel before calling it, and ClosePanel hides the banner again. The start button closes
 * every panel and enters the stored level.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;

public class MapInfoPanel : BasePanelManager
{
    private Talvenor.Arengzhe.UI_renzhe_main_tc m_mapInfo;

    //地图关卡id
    private string m_levelId = string.Empty;
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Arengzhe", "Arengzhe", "renzhe_main_tc"); }
    }
    protected override void ViewInit()
    {
        m_mapInfo = (Talvenor.Arengzhe.UI_renzhe_main_tc)m_mainView.ui;
        // OnCloseClick removes this same callback before closing, so PanelManager no longer holds
        // ClosePanel once the panel is gone.
        PanelManager.GetInstance().AddCloseCallBack(ClosePanel);
        BindEvent();
        // The banner stays up while the panel is open, and ClosePanel hides it.
        SDKMannger.Instance.onCreateBannerAD();
    }

    /// <summary>
    /// 设置地图关卡id
    /// </summary>
    /// <param name="id"></param>
    public void SetLevelInfo(string id)
    {
        m_levelId = id;
        // The level id is stored first because InitFaceInfo reads m_levelId for both the mission
        // lookup and the star lookup.
        InitFaceInfo();
    }
    protected override void ExtendInit()
    {
        // Adds the Main FairyGUI package as well as this panel's own Arengzhe package.
        UIPackage.AddPackage("fairyGui/Main");
    }
    /// <summary>
    /// 初始化界面显示
    /// </summary>
    private void InitFaceInfo()
    {
        List<challengetask> missionlst = MapSystem.GetInstance().GetLevelMission(m_levelId);
        Debug.Log(missionlst.Count);
        // The text and reward fields are filled only when exactly three missions come back, and
        // any other count leaves them as authored. Mission 0 goes to Task_Eject_02 and jiangli_01,
        // mission 1 to Task_Eject_03 and jiangli_02, and mission 2 to Task_Eject_04 and
        // jiangli_03.
        if (missionlst.Count == 3)
        {
            m_mapInfo.m_face.m_Task_Eject_02.text = missionlst[0].task_info;
            m_mapInfo.m_face.m_Task_Eject_03.text = missionlst[1].task_info;
            m_mapInfo.m_face.m_Task_Eject_04.text = missionlst[2].task_info;
            // The count is shown with an "X" prefix, so a taskitem_num of 5 displays "X5".
            m_mapInfo.m_face.m_renzhe_jiangli_01.m_num.text = "X" + missionlst[0].taskitem_num;
            m_mapInfo.m_face.m_renzhe_jiangli_01.m_icon.url = ItemSystem.GetInstance().GetItemIcon(missionlst[0].item_id);
            m_mapInfo.m_face.m_renzhe_jiangli_02.m_num.text = "X" + missionlst[1].taskitem_num;
            m_mapInfo.m_face.m_renzhe_jiangli_02.m_icon.url = ItemSystem.GetInstance().GetItemIcon(missionlst[1].item_id);
            m_mapInfo.m_face.m_renzhe_jiangli_03.m_num.text = "X" + missionlst[2].taskitem_num;
            m_mapInfo.m_face.m_renzhe_jiangli_03.m_icon.url = ItemSystem.GetInstance().GetItemIcon(missionlst[2].item_id);
        }
        // The stars are set whatever the mission count, from the map data of the same level id.
        SetStarNum(MapSystem.GetInstance().GetMapData(m_levelId).m_star);
    }

    /// <summary>
    /// 设置界面星星显示
    /// </summary>
    /// <param name="num">星星数量</param>
    private void SetStarNum(int num)
    {
        // For a count n from 1 to 3, the first n big stars and the first n over markers get
        // controller index 1. For example, 2 lights big_stars_01/02 and over_01/02. Any other
        // value, including 0, changes nothing, so the controllers keep their current index.
        switch (num)
        {
            case 1:
                m_mapInfo.m_face.m_renzhe_big_stars_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_01.m_c1.selectedIndex = 1;
                break;
            case 2:
                m_mapInfo.m_face.m_renzhe_big_stars_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_big_stars_02.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_02.m_c1.selectedIndex = 1;
                break;
            case 3:
                m_mapInfo.m_face.m_renzhe_big_stars_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_big_stars_02.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_big_stars_03.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_02.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_03.m_c1.selectedIndex = 1;
                break;
        }
    }
    /// <summary>
    /// 事件绑定
    /// </summary>
    private void BindEvent()
    {
        m_mapInfo.m_face.m_button_close.onClick.Add(OnCloseClick);
        m_mapInfo.m_face.m_renzhe_button_start.onClick.Add(OnStartClick);
    }
    /// <summary>
    /// 界面关闭按钮点击
    /// </summary>
    private void OnCloseClick()
    {
        AudioManager.Instance.Play((int)UISound.Close);
        PanelManager.GetInstance().RemoveCloseCallBack(ClosePanel);
        ClosePanel();
    }
    /// <summary>
    /// 开始按钮点击
    /// </summary>
    private void OnStartClick()
    {
        AudioManager.Instance.Play((int)UISound.Start);
        RoleSystem.GetInstance().SetUsingNum();
        // Every panel, this one included, is closed before the level is entered in adventure mode
        // with m_levelId.
        PanelManager.GetInstance().CloseAllPanel();
        Tools.roleGoinLevel(GameModelType.GameModelType_Adventure, m_levelId, false);
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    private void ClosePanel()
    {
        // Hides the banner that ViewInit showed.
        SDKMannger.Instance.onCloseBannerAD();
        OnClosePanel(0f);
    }
}
