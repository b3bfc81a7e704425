namespace Common.DataCfg
{
    /// <summary>
    /// 配置数据
    /// </summary>
    public class SettingCfgData
    {
    }
}
