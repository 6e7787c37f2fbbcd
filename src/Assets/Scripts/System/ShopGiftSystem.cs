/*
 * Holds two purchase flags and a count as plain properties with no storage; Init clears both flags
 * but leaves the count as it is.
 */
using UnityEngine;

public class ShopGiftSystem : Singleton<ShopGiftSystem>
{
    //成为会员赠送
    bool m_one;

    //充值6元赠送
    bool m_two;

    //会员的数量
    int m_count;

    public override void Init()
    {
        m_one = false;
        m_two = false;
    }

    public bool One
    {
        get
        {
            return m_one;
        }
        set
        {
            m_one = value;
        }
    }

    public bool Two
    {
        get
        {
            return m_two;
        }
        set
        {
            m_two = value;
        }
    }

    public int Count
    {
        get
        {
            return m_count;
        }
        set
        {
            m_count = value;
        }
    }
}
