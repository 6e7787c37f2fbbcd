/*
 * List entry for one swim task: SetItemInfo looks up the task's config row in ReadXml.m_swimTask
 * by the saved task's m_id and fills icon, texts and required count. Controller c1 takes 0 for
 * NoFinish, 1 for Finish, and 2 or 3 for PropIsGet, where 3 appears only while the ad has not been
 * watched and video ads are open. The play button enters the task's level, the get button claims
 * the reward, and the again button plays a rewarded ad that on success resets the task and returns
 * the entry to state 0.
 */
using UnityEngine;
using FairyGUI;
using Talvenor.Cover;

/// <summary>
/// 潜水任务条目
/// </summary>
public class ItemSwimTaskExt : UI_yc_ban_01
{
    swimmingtask xmlData;
    int m_index;
    swimtaskdata m_info;
    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
    }

    /// <summary>
    /// index is the task's position in SwimTaskSystem's saved m_allTask list and is reused for
    /// reset, claim and level entry.
    /// </summary>
    public void SetItemInfo(int index, swimtaskdata info)
    {
        m_info = info;
        m_index = index;
        xmlData = ReadXml.Instance.m_swimTask[info.m_id];
        m_zzq_01.url = UIPackage.GetItemURL("Main", xmlData.taskicon_id);
        m_font_01.text = xmlData.task_info;
        m_font_02.text = xmlData.taskgeting_info;
        m_Main_Title_02.text = "x" + xmlData.task_need;
        switch (info.type)
        {
            case SwimTaskType.NoFinish:
                m_c1.selectedIndex = 0;
                break;
            case SwimTaskType.Finish:
                m_c1.selectedIndex = 1;
                break;
            case SwimTaskType.PropIsGet:
                if (info.see_adv)
                {
                    m_c1.selectedIndex = 2;
                }else
                {
                    if (SDKMannger.Instance.getIsOpenViodeAD())
                    {
                        m_c1.selectedIndex = 3;
                    }
                    else
                    {
                        m_c1.selectedIndex = 2;
                    }
                        
                }
                break;
        }

        m_phb_button_play.onClick.Add(OnPlayClick);
        m_btn_get.onClick.Add(OnGetClick);
        m_btn_playAgain.onClick.Add(OnAgainClick);
    }

    void AdvCallBack()
    {
        Singleton<SwimTaskSystem>.GetInstance().ResetMission(m_index);
        SetItemInfo(m_index, Singleton<SwimTaskSystem>.GetInstance().GetSaveData().m_allTask[m_index]);
    }

    void OnPlayClick()
    {
        AudioManager.Instance.Play(137);
        Singleton<PanelManager>.GetInstance().PoolTask = true;
        // The pool-task flag, a Faild result and the task index are set on the singletons before
        // panels close and roleGoinLevel enters the level.
        Singleton<SwimTaskSystem>.GetInstance().LevelType = LevelPassType.Faild;
        Singleton<PanelManager>.GetInstance().CloseAllPanel();
        Singleton<SwimTaskSystem>.GetInstance().TaskIndex = m_index;
        // isFishMission -1 means IsFish is false; any other value sets it true.
        Singleton<PanelManager>.GetInstance().IsFish = xmlData.isFishMission == -1 ? false : true;
        Debug.LogError("xxxxxxx "+ Singleton<PanelManager>.GetInstance().IsFish + "  "+xmlData.isFishMission);
        Tools.roleGoinLevel(GameModelType.GameModelType_Level, xmlData.task_level, true, xmlData.missionType);
        Global.Instance.CurrentSceneId = 3;
    }

    void OnGetClick()
    {
        AudioManager.Instance.Play(137);
        // This selection is replaced below by 2 or 3, using the same see_adv and video-ad check as
        // SetItemInfo.
        m_c1.selectedIndex = 2;
        Singleton<SwimTaskSystem>.GetInstance().GetTaskProp(m_index);
        FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", 0f);
        // The reward is taskgeting_id with count task_need, the same number shown as the x-count
        // in the entry.
        panel.SetProp(new itemInfo(xmlData.taskgeting_id, xmlData.task_need));
        if (m_info.see_adv)
        {
            m_c1.selectedIndex = 2;
        }
        else {
            if (SDKMannger.Instance.getIsOpenViodeAD())
            {
                m_c1.selectedIndex = 3;
            }
            else
            {
                m_c1.selectedIndex = 2;
            }
        }
    }

    void OnAgainClick()
    {
        SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
    }

    void AdvFaild()
    {
        // IsOpnVideoAD chooses between the NoVideoDes and NoRewardDes prompt texts.
        PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0f);
        if (SDKMannger.IsOpnVideoAD)
        {
            panel.SetPrompt(SDKMannger.NoVideoDes, null, null);
        }
        else
        {
            panel.SetPrompt(SDKMannger.NoRewardDes, null, null);
        }
    }

    void AdvSuccess()
    {
        UMengMannger.Instance.logADDailyTask();
        // Resets the saved task and selects state 0 directly, without re-reading the entry's data.
        Singleton<SwimTaskSystem>.GetInstance().ResetMission(m_index);
        m_c1.selectedIndex = 0;
    }
}
