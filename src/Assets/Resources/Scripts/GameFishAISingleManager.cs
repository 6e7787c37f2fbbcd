//鱼的 AI 管理(GamingFishItem 只留了这个类型的字段, 没有用到它的成员)
public class GameFishAISingleManager
{
}
