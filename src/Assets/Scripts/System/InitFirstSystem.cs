/*
 * Runs each game system's Init once, in the fixed order listed. The systems here load or create
 * their PlayerPrefs data in Init, and DanSystem sets isFirst there, which
 * GameTimeSystem.GetNowTime later reads. So this must run before their other methods are used.
 */
using UnityEngine;

public class InitAllSystem : Singleton<InitAllSystem> {

    public override void Init()
    {
        Singleton<RoleSystem>.GetInstance().Init();
        Singleton<MotorSystem>.GetInstance().Init();
        Singleton<PlayerInfoSystem>.GetInstance().Init();
        Singleton<SkillSystem>.GetInstance().Init();
        Singleton<ShopSystem>.GetInstance().Init();
        Singleton<ItemSystem>.GetInstance().Init();
        Singleton<BoxSystem>.GetInstance().Init();
        Singleton<FishBoxSystem>.GetInstance().Init();
        Singleton<FishSystem>.GetInstance().Init();
        Singleton<SetSystem>.GetInstance().Init();
        Singleton<LevelSystem>.GetInstance().Init();
        Singleton<TaskSystem>.GetInstance().Init();
        Singleton<SevenDaySystem>.GetInstance().Init();
        Singleton<MapSystem>.GetInstance().Init();
        Singleton<TeachSystem>.GetInstance().Init();
        Singleton<ShopGiftSystem>.GetInstance().Init();
        Singleton<DanSystem>.GetInstance().Init();
        Singleton<MatchSystem>.GetInstance().Init();
        Singleton<PoolLevelUpSystem>.GetInstance().Init();
        Singleton<VipSystem>.GetInstance().Init();

    }
}
