/*
 * Holds compile-time string constants that name the device's function modules, from barcode and
 * RFID readers to radios, printing and system pages. Other code can then compare or look up
 * modules by one shared name instead of repeating the literals.
 */
namespace CE_APP
{
    /// <summary>
    /// 功能模块定义类
    /// 定义功能模块固定字符串。
    /// 功能模块以.dll文件命名，模块变化时修改。
    /// 与fm_imageIndex配套设计文件中功能模块图标。
    /// </summary>
    public class fm_function
    {
        /// <summary>
        /// Because these are const, each value is copied into any assembly that uses it at build
        /// time, so a changed value reaches that code only after it is rebuilt.
        /// </summary>
        public const string barcode_1D = "1D";
        public const string barcode_2D = "2D";
        public const string iso14443A = "HF_14443A";
        public const string iso14443B = "HF_14443B";
        public const string iso15693 = "HF_15693";
        public const string iso125K = "LF";
        public const string gprsDemo = "GPRS";
        public const string CDMADemo = "CDMA";
        public const string WCDMADemo = "WCDMA";
        public const string CDMA2000Demo = "CDMA2000";
        public const string gpsDemo = "GPS";
        public const string BD = "BD-GPS"; 
        public const string Infrared = "Infrared";
        public const string wifiDemo = "WIFI";
        public const string bluetooth = "BlueTooth";
        public const string keyboard = "Key";
        public const string backlight = "BackLight";
        public const string iPsam = "PSAM";
        public const string iComTest = "COM";
        public const string iCamera = "Camera";
        public const string barcode_2Dsoft = "2D_soft";
        public const string USBModeSwitch = "USBModeSwitch";
		public const string NetWork = "NetWork";
		public const string HardWare = "HardWare";
        public const string Print = "Print";
        public const string Light = "Light";
        public const string SysInfo = "SysInfo";
        public const string iPower = "Power";
        public const string iUpdate = "update";
        public const string iUHF = "UHF";   
        public const string iFinger = "zhiwen";
        public const string iHelp = "help";
        /// <summary>
        /// Holds the same text as Infrared, so code testing either constant matches the same module
        /// name.
        /// </summary>
        public const string iInfrared = "Infrared";
        public const string addLink = "AddLink";
    }
}
