//战斗里的新手引导是否还没做过(存于 GamePrefs.playerTeachData), 做过一次后置为 false
public class GamingIsTeach
{
    /// <summary>
    /// Every flag defaults to true, so a fresh instance means none of these tutorials has been
    /// seen.
    /// </summary>
    public bool IsFristTeach = true;
    public bool IsFirstGoinFish = true;
    public bool IsFirstFishing = true;
    public bool IsFristFishBall = true;
    public bool IsFristFishMagnet = true;
}
