/*
 * Walks a role model through four waypoints read from scene objects: forward to the last one, then
 * back after a single turn. It is destroyed once it passes the first waypoint. SetInfo must run
 * before Start, because Start's first Move reads the waypoint list. Each Move may first greet,
 * once per model, and Move then resumes after 3 s. Otherwise Move tweens to the next waypoint and
 * calls itself again on arrival.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class RolePoolAction2 : MonoBehaviour
{

    private RoleAction m_action;

    public int m_roleId;

    private Vector3 m_tagPos=Vector3.zero;

    private float m_tagRot = 90f;

    private bool m_isLeft;

    private float m_speed;

    private Camera m_gameCamera;

    private bool m_isTurn;

    private bool m_isHi;

    /// <summary>
    /// Waypoint local positions in walking order. m_index is the waypoint the model stands at or is
    /// heading to.
    /// </summary>
    private List<Vector3> m_objPos = new List<Vector3>();
    private int m_index;

    void Start()
    {
        transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        m_speed = 2;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        Move();
    }

    public void SetInfo(RoleAction action,bool house2=true)
    {
        m_action = action;
        GetRoadPoint(house2);
        // Starts on waypoint 0, facing forward.
        transform.localPosition = m_objPos[m_index];
        m_isLeft = false;
        m_tagRot = -90;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
    }

    /// <summary>
    /// 获取移动特殊点
    /// </summary>
    protected void GetRoadPoint(bool house2)
    {
        string str = string.Empty;
        if (house2)
        { 
            str = "House2/collect_101/obj";
        }
        else
        { 
            str = "House3/collect_203/obj";
        }
        // Reads obj1 to obj4 under the chosen collector. Find returns null for a missing object,
        // and reading its transform then throws.
        for (int i = 1; i < 5; i++)
        {
            GameObject go = GameObject.Find(str + i.ToString());
            m_objPos.Add(go.transform.localPosition);
        }
    }

    private void TurnBody()
    {
        if (!m_isTurn)
        {
            // The first call flips direction and the second destroys the model.
            m_isTurn = true;
        }
        else
        {
            Destroy(gameObject);
        }

        m_isLeft = !m_isLeft;
        float xx = m_tagRot;
        m_tagRot = -m_tagRot;
        Tween turn = DOTween.To(() => xx, this.ChangeBodyNum, m_tagRot, 1);
        turn.OnComplete(this.Move);
        turn.SetEase(Ease.Linear);
    }

    private void ChangeBodyNum(float num)
    {
        transform.localRotation = Quaternion.Euler(new Vector3(0, num, 0));
    }

    private void Move()
    {
        float xx = transform.localPosition.x;

        // Integer Range excludes 99, so rate runs from 0 to 98 and 25 of those 99 values trigger
        // the single greeting.
        int rate = UnityEngine.Random.Range(0, 99);
        if (rate < 25 && !m_isHi)
        {
            SayHi();
            return;
        }

        if (!m_isLeft)
        {
            // Stepping past the last waypoint (index 4 with four points) triggers the turn, and
            // the next Move steps back to index 3.
            m_index++;
            if (m_index < m_objPos.Count)
            {
                m_tagPos = m_objPos[m_index];
            }
            else
            {
                TurnBody();
                return;
            }
        }
        else
        {
            // On the way back, a model that has not greeted yet does so before leaving waypoint 1.
            if (m_index == 1 && !m_isHi)
            {
                SayHi();
                return;
            }
            m_index--;
            if (m_index >= 0)
            {
                m_tagPos = m_objPos[m_index];
            }
            else
            {
                // Passing waypoint 0 removes the model. Destroy takes effect at the end of the
                // frame.
                Destroy(gameObject);
            }
        }

        if (m_action != null)
        {
            m_action.PlayWalk();
        }

        transform.localRotation = Quaternion.Euler(new Vector3(0, m_tagRot, 0));

        // Duration is distance divided by 2 units per second, so waypoints 6 units apart take 3 s.
        float dis = Vector3.Distance(transform.localPosition,m_tagPos);
        float time = dis / m_speed;
        Tween move = DOTween.To(() => transform.localPosition, this.ChangeMoveNum, m_tagPos, time);

        // Arrival chains straight into the next Move, with no separate arrival check as in
        // RolePoolAction.
        move.OnComplete(this.Move);
        move.SetEase(Ease.Linear);

    }

    private void ChangeMoveNum(Vector3 num)
    {
        Vector3 v3 = transform.localPosition;
        transform.localPosition = num;
    }

    private void SayHi()
    {
        m_isHi = true;
        if (m_action != null)
        {
            transform.localRotation = Quaternion.Euler(new Vector3(-50, 0, 0));
            m_action.PlayPoolHi();
        }
        // The prop is added only when RoleSystem reports the role as owned.
        if (Singleton<RoleSystem>.GetInstance().RoleIsHave(m_roleId))
        {
            FishMainPanel fish = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
            fish.AddRoleProp(transform.position, true);
        }
        Invoke("Move", 3);
    }

}
