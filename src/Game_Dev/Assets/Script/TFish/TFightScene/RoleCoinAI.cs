/*
 * Drives a companion that keeps a fixed distance ahead of a target for a limited time, then stops
 * its animation and destroys itself. setRoleData must run before the first Update, because Update
 * destroys the object while the target is unset.
 */
using UnityEngine;

/// <summary>
/// 撞到金豆豆(Obstacle_RoleCoin1/2)后出现的伙伴: 在玩家前面一起跑一段时间, 撞飞前面的障碍物(标签 coinrole)
/// 玩家还没买过对应的礼包时, 打开局内礼包按钮
/// </summary>
public class RoleCoinAI : MonoBehaviour
{
    //伙伴跑多久(秒)
    public const float LIFE_TIME = 10f;
    //在玩家前面多远
    public const float FRONT_DISTANCE = 3f;

    private Transform m_target;
    private ToolsRoleAction m_action;
    private float m_time;

    public void setRoleData(Transform target, int type, ToolsRoleAction action, TalvenorPackType packType, bool isTuPack)
    {
        m_target = target;
        m_action = action;
        m_time = 0;
        gameObject.tag = "coinrole";
        if (m_action)
        {
            m_action.Play("Idle3", true);
        }
        //type 2 是鱼伙伴, 没有礼包
        if (type != 2)
        {
            // isTuPack chooses which purchase key is checked, and a key that was never set opens
            // the in-game pack button.
            string buyKey = isTuPack ? GamePrefs.IsPlayerBuyTalvenorPack2 : GamePrefs.IsPlayerBuyTalvenorPack1;
            if (!PlayerPrefs.HasKey(buyKey) && GamingMannger.Instance)
            {
                GamingMannger.Instance.onOpenTalvenorPack(true, packType);
            }
        }
    }

    void Update()
    {
        if (!m_target)
        {
            Destroy(gameObject);
            return;
        }
        // While the game is paused neither the position nor the timer advances, so paused time
        // doesn't count toward LIFE_TIME.
        if (Global.Instance.IsGamePause)
        {
            return;
        }
        // The companion keeps its own height and sits FRONT_DISTANCE ahead on z, so a target at z
        // 50 puts it at 53.
        transform.position = new Vector3(m_target.position.x, transform.position.y, m_target.position.z + FRONT_DISTANCE);
        m_time += Time.deltaTime;
        if (m_time >= LIFE_TIME)
        {
            if (m_action)
            {
                m_action.Stop();
            }
            Destroy(gameObject);
        }
    }
}
