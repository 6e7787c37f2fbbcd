/*
 * Walks a role model back and forth along local x between -10 and 10 with DOTween, choosing random
 * stops and sometimes pausing to greet. Move starts a walk, and its tween calls Turn on arrival.
 * Turn then turns the model at an edge, greets, or walks again, and each greeting resumes Move
 * after 3 s. The model greets at most once and is destroyed the second time it reaches an edge.
 */
using UnityEngine;
using DG.Tweening;
using FairyGUI;

public class RolePoolAction : MonoBehaviour {

    private RoleAction m_action;

    public int m_roleId;

    private float m_tagPos;

    private float m_tagRot = 90f;

    private bool m_isLeft;

    private float m_speed;

    private Camera m_gameCamera;

    private bool m_isTurn;

    private bool m_isHi;

	void Start () {

        // Starts at the right edge with m_isLeft set, so the first walk heads toward -10.
        transform.localPosition = new Vector3(10, 0.5f, 0);
        transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        m_isLeft = true;
        m_tagRot = -90;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
        m_speed = 2;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        Move();

	}

    public void SetInfo(RoleAction action)
    {
        m_action = action;
    }

    private void TurnBody()
    {
        if (!m_isTurn)
        {
            // The first edge turns the model and the second destroys it, so it walks left to -10
            // and then back to 10 at most.
            m_isTurn = true;
        }
        else
        {
            Destroy(gameObject);
        }

        m_isLeft = !m_isLeft;
        float xx = m_tagRot;
        m_tagRot = -m_tagRot;
        // Yaw tweens linearly from the old angle to the flipped one over 1 s, for example -90 to
        // 90, and then Move picks the next stop.
        Tween turn = DOTween.To(()=>xx,this.ChangeBodyNum,m_tagRot,1);
        turn.OnComplete(this.Move);
        turn.SetEase(Ease.Linear);
    }

    private void ChangeBodyNum(float num)
    {
        transform.localRotation = Quaternion.Euler(new Vector3(0,num,0));
    }

    private void Move()
    {
        float xx = transform.localPosition.x;
        if (!m_isLeft)
        {
            // Float Random.Range includes both ends, so the stop can equal the current x or the
            // edge.
            m_tagPos = UnityEngine.Random.Range(transform.localPosition.x, 10);
        }
        else
        {
            m_tagPos = UnityEngine.Random.Range(-10, transform.localPosition.x);
        }

        // A stop beyond 9 while walking right triggers the one greeting instead of a walk.
        if (m_tagPos > 9 && !m_isLeft && !m_isHi)
        {
            SayHi();
        }
        else
        {
            if (m_action != null)
            {
                m_action.PlayWalk();
            }

            transform.localRotation = Quaternion.Euler(new Vector3(0, m_tagRot, 0));

            float dis = Mathf.Abs(m_tagPos - xx);
            // Speed is 2 units per second, so walking from 10 to 4 takes 3 s.
            float time = dis / m_speed;
            Tween move = DOTween.To(() => xx, this.ChangeMoveNum, m_tagPos, time);

            move.OnComplete(this.Turn);
            move.SetEase(Ease.Linear);
        }
    }

    private void ChangeMoveNum(float num)
    {
        Vector3 v3 = transform.localPosition;
        transform.localPosition = new Vector3(num, v3.y, v3.z);
    }

    private void Turn()
    {
        float xx = transform.localPosition.x;
        if (Mathf.Abs(xx - m_tagPos) < 0.1)
        {
            // Being within 0.2 of -10 or 10 counts as reaching an edge.
            if (xx + 10 < 0.2f || xx - 10 > -0.2f)
            {
                TurnBody();
            }
            else
            {
                // Away from an edge, there is a 25 in 100 chance of greeting if the model has not
                // greeted yet; otherwise it walks again.
                int rate = UnityEngine.Random.Range(0, 100);
                if (rate < 25&& !m_isHi)
                {
                    SayHi();
                }
                else
                {
                    Move();
                }
            }
        }
    }


    private void SayHi()
    {
        m_isHi = true;
        if (m_action != null)
        {
            // The tilt is set before the greeting animation. The next Move resets the yaw before
            // walking.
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
