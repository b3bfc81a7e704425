namespace Common.DataCfg
{
    /// <summary>
    /// 配置数据（LngCommon 读取的语言设置）
    /// </summary>
    public class SettingCfgData
    {
        /// <summary>
        /// 当前语言（LanguageCfg.xml 的 Language，如 ENG），未读取时为 ""
        /// </summary>
        public string Language = "";
    }
}
