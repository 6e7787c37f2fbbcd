//战斗场景的常量
public static class GameDefine
{
    //基础前进速度(米/秒), 再乘以加速倍数
    public const float MOVE_SPEED = 10f;
}
