//配置表行的基类: ReadXml 按字段名填写每一行
public abstract class BaseConfDataClass
{
}
