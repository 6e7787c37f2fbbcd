/*
 * Upgrade prompt floating over a pool building. SetItemInfo checks hammers against key_num and
 * currency against build_cost to pick c1, fills the texts and binds buttons. It then places the
 * prompt from levelUp_pos and starts a looping animation. The upgrade click starts the pool timer
 * in PoolSceneManager and deducts hammers and currency. The other button starts one of the timed
 * hint states that OnUpdate runs through the c2 controller.
 */
using System.Globalization;
using UnityEngine;
using FairyGUI;
using Talvenor.Cover;
public class ItemLevelUpExt : UI_yc_lvup
{
    private PoolInfo m_info;

    private Camera m_gameCamera;
    private int m_screeny;
    private int m_screenx;

    private PoolType m_poolType;
    private bool m_startTime;
    private bool m_aniPlay;
    private float m_allTime;
    private bool m_startBuildTime;
    private float m_allBuildTime;

    /// <summary>
    /// These three values are seconds, compared against sums of Time.deltaTime in OnUpdate.
    /// </summary>
    private float m_goldTime = 2;
    private float m_waitBuildTime = 4;
    private float m_showBuildTime = 10;

    private bool m_hideBuildTime;

    private bool m_hammerTime;
    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
        m_screeny = Screen.height;
        m_screenx = Screen.width;
    }
    public void SetItemInfo(PoolInfo info, PoolType type)
    {
        m_info = info;
        m_poolType = type;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        int hammerNum = Singleton<PlayerInfoSystem>.GetInstance().HammerNum;
        // Only when hammers and currency both suffice is c1 1 with white cost text, and the build
        // hint then starts if the tutorial flag m_levelThree is set. With enough hammers but too
        // little currency, the cost turns red and c1 stays 0.
        if (hammerNum >= info.key_num)
        {
            if (MoneyIsEnough())
            {
                m_startBuildTime = Singleton<TeachSystem>.GetInstance().GetData().m_levelThree;
                m_c1.selectedIndex = 1;
                m_Title_01.text = info.key_num.ToString() + "/" + info.key_num.ToString();
                m_gold_num.color = new Color(1, 1, 1);
            }
            else
            {
                m_c1.selectedIndex = 0;
                m_Title_01.text = hammerNum.ToString() + "/" + info.key_num.ToString();
                m_gold_num.color = new Color(1, 0, 0);
            }
        }
        else
        {
            m_c1.selectedIndex = 0;
            m_Title_01.text = hammerNum.ToString() + "/" + info.key_num.ToString();
        }
        m_gold_num.text = info.build_cost.ToString();
        m_t0.Play();

        m_yc_newbutton_04.onClick.Add(OnLevelUpClick);
        m_yc_newbutton_03.onClick.Add(OnBtnClick);
        m_yc_cover_button_01.onClick.Add(OnLevelUpClick);

        SetPos();
        PlayAni();
    }
    private void PlayAni()
    {
        // PlayAni passes itself as t1's completion callback, so the animation loops until the
        // component goes away.
        m_t1.Play(PlayAni);
    }
    private bool MoneyIsEnough()
    {
        bool isEnough = false;
        // build_itims 102 checks GoldCount and 101 checks DiamondCount; any other value is never
        // enough, and CutMoney then deducts nothing.
        if (m_info.build_itims.Equals(102))
        {
            if (Singleton<ItemSystem>.GetInstance().GoldCount >= m_info.build_cost)
            {
                isEnough = true;
            }
        }
        else if (m_info.build_itims.Equals(101))
        {
            if (Singleton<ItemSystem>.GetInstance().DiamondCount >= m_info.build_cost)
            {
                isEnough = true;
            }
        }

        return isEnough;
    }
    private void CutMoney()
    {
        if (m_info.build_itims.Equals(102))
        {
            Singleton<ItemSystem>.GetInstance().GoldCount -= m_info.build_cost;
        }
        else if (m_info.build_itims.Equals(101))
        {
            Singleton<ItemSystem>.GetInstance().DiamondCount -= m_info.build_cost;
        }
    }
    public void SetPos()
    {
        if (m_gameCamera != null)
        {
            string[] str =m_info.levelUp_pos.Split(',');
            // levelUp_pos is "x,y,z", parsed with the invariant culture so a value like "1.5,0,-3"
            // reads the same on every locale.
            Vector3 pos = m_gameCamera.WorldToScreenPoint(new Vector3(float.Parse(str[0], CultureInfo.InvariantCulture), float.Parse(str[1], CultureInfo.InvariantCulture), float.Parse(str[2], CultureInfo.InvariantCulture)));
            pos = new Vector3(pos.x / m_screenx * 720f, pos.y / m_screeny * 1280f, pos.z);
            this.displayObject.SetPosition(pos.x - this.width + 50, 1280f - pos.y - this.height, pos.z);
        }
    }
    public void OnLevelUpClick()
    {
        AudioManager.Instance.Play(137);
        UMengMannger.Instance.logHouseUpLevel(m_info.tool_id);
        PoolSceneManager scene = GameObject.Find("GameCamera").GetComponent<PoolSceneManager>();
        scene.StartTime(m_info, m_poolType);
        // Hammers are deducted here and currency just after, once the pool timer has been started.
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum -= m_info.key_num;
        CutMoney();
    }
    private void OnBtnClick()
    {
        AudioManager.Instance.Play(137);
        // With too little currency, c2 shows state 2 for 2 seconds and then opens gift 1115; with
        // enough currency, c2 shows state 3 for 4 seconds.
        if (!MoneyIsEnough())
        {
            m_startTime = true;
        }
        else
        {
            m_hammerTime = true;
            m_c2.selectedIndex = 3;
        }
    }
    protected override void OnUpdate()
    {
        base.OnUpdate();
        if (m_startTime)
        {
            m_c2.selectedIndex = 2;
            m_allTime += Time.deltaTime;
            if (m_allTime > m_goldTime)
            {
                m_c2.selectedIndex = 0;
                m_startTime = false;
                m_allTime = 0;
                Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5);
                panel.SetGiftId(1115);
                panel.SetGoldCall(GoldCall);
            }
        }
        // The build hint waits 4 seconds, switches c2 to 1 and plays the cover button animation,
        // then stays until the counter passes 10 seconds. m_allBuildTime is shared by the build
        // and hammer timers, so each adds to the same sum.
        if (m_startBuildTime)
        {
            m_allBuildTime += Time.deltaTime;
            if (m_allBuildTime > m_waitBuildTime)
            {
                m_c2.selectedIndex = 1;
                m_startBuildTime = false;
                m_hideBuildTime = true;
                m_allBuildTime = 0;
                m_yc_cover_button_01.m_t0.Play();
            }
        }
        if (m_hideBuildTime)
        {
            m_allBuildTime += Time.deltaTime;
            if (m_allBuildTime > m_showBuildTime)
            {
                m_hideBuildTime = false;
                m_c2.selectedIndex = 0;
            }
        }
        if (m_hammerTime)
        {
            m_allBuildTime += Time.deltaTime;
            if (m_allBuildTime > m_waitBuildTime)
            {
                m_hammerTime = false;
                m_allBuildTime = 0;
                m_c2.selectedIndex = 0;
            }
        }
    }
    private void GoldCall()
    {
        // Finds the main panel by its GameObject name to show its house prompt.
        GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>().ShowHouseOnePrompt();
    }
}
