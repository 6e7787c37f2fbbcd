//一局里使用道具的统计(Global.getTotalGameTaskData), 每局开始时重新创建
public class taskUseItemNumData
{
}
