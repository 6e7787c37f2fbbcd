/// <summary>
/// 按屏幕类型缩放设计内容(低端机在菜单里用ScreenType_Two,进战斗恢复ScreenType_One);没有渲染,只记下选中的类型
/// </summary>
public static class DesignContentScale
{
    /// <summary>
    /// Starts as ScreenType_One until SetScale is first called.
    /// </summary>
    private static ScreenType m_screenType = ScreenType.ScreenType_One;

    public static ScreenType CurrentScreenType
    {
        get { return m_screenType; }
    }

    /// <summary>
    /// Only records the type, with no check or scaling; CurrentScreenType just returns it.
    /// </summary>
    public static void SetScale(ScreenType type)
    {
        m_screenType = type;
    }
}
