namespace CE_APP
{
    /// <summary>
    /// 标记功能模块图片位置
    /// </summary>
    public class fm_imageIndex
    {
        /// <summary>
        /// 系统信息图标资源
        /// </summary>
        public const int imageSysInfo = 0;
        /// <summary>
        /// 条码一维图标资源
        /// </summary>
        public const int image1D = 1;
        /// <summary>
        /// 条码二维图标资源
        /// </summary>
        public const int image2D = 2;
        /// <summary>
        /// 射频芯片测试图标资源
        /// </summary>
        public const int imageRFID = 3;
        /// <summary>
        /// 影像测试图标资源
        /// </summary>
        public const int imageCamera = 4;
        /// <summary>
        /// GPRS测试图标资源
        /// </summary>
        public const int imageGprs = 5;
        /// <summary>
        /// GPS测试图标资源
        /// </summary>
        public const int imageGps = 6;
        /// <summary>
        /// 无线局域网测试图标资源
        /// </summary>
        public const int imageWifi = 7;
        /// <summary>
        /// 蓝牙测试图标资源
        /// </summary>
        public const int imageBluetooth = 8;
        /// <summary>
        /// 超高频测试图标资源
        /// </summary>
        public const int imageUHF = 9;
        /// <summary>
        /// 指纹测试图标资源
        /// </summary>
        public const int iFingerprint = 10;
        /// <summary>
        /// PSAM测试图标资源
        /// </summary>
        public const int psam = 11;
        /// <summary>
        /// 热敏测试图标资源
        /// </summary>
        public const int imagePrint = 12;
    }
}
