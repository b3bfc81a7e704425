namespace Common.DataCfg
{
    /// <summary>
    /// 配置数据
    /// </summary>
    public class SettingCfgData
    {
        /// <summary>
        /// 当前语言（LanguageCfg.xml 的 Language，如 ENG；LngCommon 读取），未读取时为 ""
        /// </summary>
        public string Language = "";
    }
}
