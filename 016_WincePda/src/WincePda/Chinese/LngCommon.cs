/*
 * Resolves localized strings by forwarding a group name, item code and format arguments to
 * LanguageMng.GetInfo, together with the language held in the shared cfg. The static overload
 * loads cfg through XmlMng.ReadCfgInfo on its first call. The instance overload reads cfg as it
 * stands, so it sees the loaded language only after the static overload has run once.
 */
namespace WincePda.Chinese
{
    /// <summary>
    /// 语言通用类
    /// </summary>
    public class LngCommon
    {
        public static  Common.DataCfg.SettingCfgData cfg = new Common.DataCfg.SettingCfgData();
        /// <summary>
        /// This flag is cleared after the first load, so later static calls skip rereading the
        /// configuration.
        /// </summary>
        public static bool isFirst = true;

        private string GroupName = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="groupName">语言模板中的组名，语言模块中的最上级组名</param>
        public LngCommon(string groupName)
        {
            GroupName = groupName;
        }

        /// <summary>
        /// 根据当前语言信息，取出相应的语言配置信息
        /// </summary>
        /// <param name="itemCode">语言模板中的组项目代码（若要表示最终的字符串，语言模块的最上级已在构造函数声明，最下层则表示）</param>
        /// <param name="args">格式化参数，以"{0}"开始，更多格式化请参见相关文档</param>
        /// <returns>当前语言的相应字符串，未取得时返回""</returns>
        public string GetInfo(string itemCode, params string[] args)
        {
            return Common.Language.LanguageMng.GetInfo(cfg.Language, GroupName, itemCode, args);
        }
        /// <summary>
        /// 根据当前语言信息，取出相应的语言配置信息
        /// </summary>
        /// <param name="itemCode">语言模板中的组项目代码（若要表示最终的字符串，语言模块的最上级已在构造函数声明，最下层则表示）</param>
        /// <param name="args">格式化参数，以"{0}"开始，更多格式化请参见相关文档</param>
        /// <returns>当前语言的相应字符串，未取得时返回""</returns>
        public static string GetInfo(string groupName, string itemCode, params string[] args)
        {
            if (isFirst)
            {
                string InfoForCn = "";
                // The second output of ReadCfgInfo is kept only in this local and then discarded.
                Common.DataCfg.XmlMng.ReadCfgInfo(ref cfg, ref InfoForCn);
                isFirst = false;
            }

            return Common.Language.LanguageMng.GetInfo(cfg.Language, groupName, itemCode, args);
        }
    }
}
