/*
 * Shows the daily task pop-up. ViewInit pairs three tick marks with three text fields, fills them
 * from the task data saved in PlayerPrefs, builds the group reward list, plays the inner open
 * transition before binding buttons, starts a countdown that updates every second, and shows a
 * banner ad. Claiming a reward refreshes the tasks and the rewards, then opens FishPropPanel.
 * Closing hides the banner ad, removes the panel, and runs the close callbacks once before
 * clearing them.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor;
using Talvenor.Prompt;
using UnityEngine;

/// <summary>
/// 任务界面
/// </summary>
public class TaskPanel : BasePanelManager
{
    /// <summary>
    /// 获取容器
    /// </summary>
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Prompt", "Prompt", "Task_Eject"); }
    }

    /// <summary>
    /// 任务界面
    /// </summary>
    private UI_Task_Eject m_task;

    /// <summary>
    /// 关闭回调
    /// </summary>
    private SystemTools.VoidCallBack m_callBack;

    /// <summary>
    /// 当前任务列表
    /// </summary>
    private List<GameTaskItemData> t_tasklist = new List<GameTaskItemData>();

    /// <summary>
    /// 任务完成标记
    /// </summary>
    private List<UI_Tick_01> m_allTick = new List<UI_Tick_01>();

    /// <summary>
    /// 任务描述文本
    /// </summary>
    private List<GTextField> m_allText = new List<GTextField>();

    /// <summary>
    /// 设置关闭回调
    /// </summary>
    /// <param name="call">回调函数</param>
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_callBack += call;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && m_zorder == GameUIPanelController.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }

    /// <summary>
    /// Uses the inner task view's open transition. A null callback plays it with no completion
    /// action.
    /// </summary>
    public override void PlayOpenPanelAni(PlayCompleteCallback playCompleteCallback = null, int type = 0)
    {
        var transition = m_task.m_task.m_OpenPanel;
        if (playCompleteCallback != null)
        {
            transition.Play(playCompleteCallback);
        }
        else
        {
            transition.Play();
        }
    }

    public override void PlayClosePanelAni(PlayCompleteCallback playCompleteCallback, int type = 0)
    {
        var transition = m_task.m_task.m_ClosePanel;
        if (playCompleteCallback == null)
        {
            // Without a callback, the transition still ends with OnClosePanel, so the panel is
            // removed anyway.
            transition.Play(1, 0, delegate { OnClosePanel(); });
        }
        else
        {
            transition.Play(1, 0, playCompleteCallback);
        }
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    protected override void ViewInit()
    {
        m_task = (UI_Task_Eject)m_mainView.ui;
        // Ticks and texts are added in the same order, so RefreshProp pairs them by task index.
        m_allTick.Add(m_task.m_task.m_Task_Eject_new.m_Task_Eject_11);
        m_allTick.Add(m_task.m_task.m_Task_Eject_new.m_Task_Eject_12);
        m_allTick.Add(m_task.m_task.m_Task_Eject_new.m_Task_Eject_13);

        m_allText.Add(m_task.m_task.m_Task_Eject_new.m_Task_Eject_14);
        m_allText.Add(m_task.m_task.m_Task_Eject_new.m_Task_Eject_15);
        m_allText.Add(m_task.m_task.m_Task_Eject_new.m_Task_Eject_16);
        RefreshProp();
        AddPropItem();
        PlayOpenPanelAni(BindEvent);
        // Calls ShowTime by name at once and then every second while the component is active.
        InvokeRepeating("ShowTime", 0f, 1f);
        SDKMannger.Instance.onCreateBannerAD();
    }

    void RefreshProp()
    {
        // Without saved task data, the texts and ticks keep their defaults.
        if (PlayerPrefs.HasKey(GamePrefs.playertaskdata))
        {
            GameTaskData p_taskdata = Tools.JsonToObject<GameTaskData>(GamePrefs.getPrefString(GamePrefs.playertaskdata));
            t_tasklist = p_taskdata.taskList;

            // Caps the group number at 4. With 2 finished groups it reads "3/4"; with 5 it still
            // reads "4/4".
            int taskInfo = p_taskdata.OverGroundList.Count + 1 > 4 ? 4 : p_taskdata.OverGroundList.Count + 1;
            m_task.m_task.m_Task_Eject_new.m_Task_Eject_06.text = "今日第（" + taskInfo.ToString() + "/4）组任务";
            // When the current group is finished, that group's reward is marked claimable, using
            // currentTaskGround minus 1.
            if (Tools.IsOverCurrentGroundTask())
            {
                TaskSystem.GetInstance().MissionPropCanGet(p_taskdata.currentTaskGround - 1);
            }
            for (int i = 0; i < t_tasklist.Count; i++)
            {
                int taskneed = ReadXml.Instance.m_dailytask[t_tasklist[i].taskId].task_need;
                // Caps progress at the target and drops the fraction. A usinglongTime of 125.7
                // with a need of 100 shows 100, and 42.9 shows 42.
                int nowneed = t_tasklist[i].usinglongTime > taskneed ? taskneed : (int)t_tasklist[i].usinglongTime;
                m_allText[i].text = ReadXml.Instance.m_dailytask[t_tasklist[i].taskId].task_info;

                string iconid = ReadXml.Instance.m_dailytask[t_tasklist[i].taskId].taskicon_id;
                // An icon id of "-1" means no icon. Otherwise an inline image tag goes before the
                // "(now/need)" count, which both branches append.
                if (iconid != "-1")
                {

                    m_allText[i].text += "[img]" + UIPackage.GetItemURL("Prompt", iconid) + "[/img]";

                    m_allText[i].text += "(" + nowneed + "/" + taskneed + ")";

                }
                else
                {
                    m_allText[i].text += "(" + nowneed + "/" + taskneed + ")";
                }


                // A finished task selects tick page 0 and an unfinished one selects page 1.
                if (t_tasklist[i].IsGoOver)
                {
                    m_allTick[i].m_c1.selectedIndex = 0;
                }
                else
                {
                    m_allTick[i].m_c1.selectedIndex = 1;
                }
            }
        }
    }

    void ShowTime()
    {
        // Shows TaskSystem's remaining time, formatted with ":" separators.
        m_task.m_task.m_Task_Eject_new.m_font_time.text = SystemTools.GetTimeString(TaskSystem.GetInstance().GetTime(), ":");
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    void BindEvent()
    {
        m_task.m_task.m_Task_Eject_new.m_Task_Eject_10.onClick.Add(OnCloseClick);
        m_task.m_task.m_btn_get.onClick.Add(OnGetPropClick);

    }

    /// <summary>
    /// 获取道具点击
    /// </summary>
    void OnGetPropClick()
    {
        // Reads the rewards before getCurrentGroundTaskReward and the refresh run, so the panel
        // shows what this click earned.
        List<PropItemInfo> list = TaskSystem.GetInstance().GetProp();
        Tools.getCurrentGroundTaskReward();
        RefreshProp();
        AddPropItem();
        FishPropPanel panel = CreatePanel<FishPropPanel>("FishPropPanel");
        panel.SetProp(list);
        SDKMannger.setDailyTaskReward("");
    }

    /// <summary>
    /// 扩张初始化
    /// </summary>
    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Main");
        UIPackage.AddPackage("fairyGui/Shop");
        // Registers the extension so that CreateObject for Jiangli_ban returns ItemMissionExt,
        // which AddPropItem casts to.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt", "Jiangli_ban"), typeof(ItemMissionExt));

    }

    /// <summary>
    /// 添加道具
    /// </summary>
    void AddPropItem()
    {
        // Disposes the old entries, because OnGetPropClick rebuilds this list after each claim.
        GObject[] gObjectArr = m_task.m_task.m_list_jiangli.GetChildren();
        for (int i = 0; i < gObjectArr.Length; i++)
        {
            gObjectArr[i].Dispose();
        }

        List<TaskPropData> propList = TaskSystem.GetInstance().GetAllPropInfo();

        for (int i = 0; i < propList.Count; i++)
        {
            ItemMissionExt item = (ItemMissionExt)UIPackage.CreateObject("Prompt", "Jiangli_ban");
            // Entry 0 is labelled "第1组奖励".
            item.m_Task_Eject_14.text = "第" + (i + 1).ToString() + "组奖励";
            item.m_title_01.text = "X" + propList[i].m_propInfo.item_count.ToString();
            item.m_zzq_money01.url = UIPackage.GetItemURL("Main", ItemSystem.GetInstance().GetItemInfo(propList[i].m_propInfo.item_id).item_icon);
            m_task.m_task.m_list_jiangli.AddChild(item);


            // A claimable entry plays its animation and binds OnGetPropClick. The m_get check
            // below runs after it, so an already claimed entry ends on page 2 with its animation
            // stopped.
            if (propList[i].m_canGet)
            {
                item.m_c1.selectedIndex = 0;
                item.m_t0.Play();

                item.SetItemInfo(OnGetPropClick);
            }
            else
            {
                item.m_c1.selectedIndex = 1;
                item.m_t0.Stop();
            }

            if (propList[i].m_get)
            {
                item.m_t0.Stop();
                item.m_c1.selectedIndex = 2;
                item.GotBefore();
            }
        }

        // Page 0 of the main controller means some reward is claimable.
        if (TaskSystem.GetInstance().PropCanGet())
        {
            m_task.m_task.m_c1.selectedIndex = 0;
        }
        else
        {
            m_task.m_task.m_c1.selectedIndex = 1;
        }
    }

    /// <summary>
    /// 关闭点击
    /// </summary>
    public void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        PlayClosePanelAni(ClosePanel);
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    void ClosePanel()
    {
        // Hides the banner ad opened in ViewInit. The callbacks are cleared after they run, so a
        // second close through this path does not run them again.
        SDKMannger.Instance.onCloseBannerAD();
        OnClosePanel();
        if (m_callBack != null)
        {
            m_callBack();
            m_callBack = null;
        }
    }
}
