//看广告的奖励: adv_gift 表的行, ReadXml.m_allAdvGift 里都是这个类
public class ads_reward_config : adv_gift
{
}
