/*
 * Holds firmware description fields as public strings, each starting empty, and joins some of them
 * into dotted version strings prefixed with V.
 */
namespace WincePda.Chinese
{
    /// <summary>
    /// 设备信息类
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// 获得设备版本号
        /// </summary>
        public string VersionSerial
        {
            // Seven fields are joined in this fixed order. Empty fields leave empty segments, so a
            // blank instance gives "V" followed by six dots.
            get { return string.Format("V{0}.{1}.{2}.{3}.{4}.{5}.{6}", ProductType, OS, SystemType, KeyboardType, DisplayLanguage, VersionOrder, CustomerType); }
        }

        /// <summary>
        /// 获得设备升级程序版本
        /// </summary>
        public string UpdateSerial
        {
            // Uses the first five fields of VersionSerial, without VersionOrder and CustomerType;
            // ScreenType, CustomDate and SubBoard appear in neither string.
            get { return string.Format("V{0}.{1}.{2}.{3}.{4}", ProductType, OS, SystemType, KeyboardType, DisplayLanguage); }
        }

        // / 产品型号
        public string ProductType = string.Empty;
        // / 操作系统版本
        public string OS = string.Empty;
        // / 设备配置（扫描引擎，GPS，etc）
        public string SystemType = string.Empty;
        // / 显示屏描述
        public string ScreenType = string.Empty;
        // / 键盘类型
        public string KeyboardType = string.Empty;
        // / 固件生成日期
        public string CustomDate = string.Empty;
        // / 显示语言
        public string DisplayLanguage = string.Empty;
        // / 版本序号
        public string VersionOrder = string.Empty;
        // / 客户定制类型
        public string CustomerType = string.Empty;
        // / 附板类型
        public string SubBoard = string.Empty;
    }
}
