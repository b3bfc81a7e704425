/*
 * Holds the display strings for a 2D barcode scanning demo window: its title, labels for interval,
 * time, total and success counts, buttons to clear, start and stop scanning, work-mode menu
 * entries for single and continuous scanning and for format settings, status-bar texts and two
 * prompt messages. Each value is a private string field exposed by a get/set pair with no
 * validation or defaulting. Anything left unset reads as null, and setting one value never changes
 * another.
 */
using System;
using Repository;

namespace ModelForUI.barcode_2D
{
    /// <summary>
    /// No constructor is declared, so the default one leaves all seventeen string fields null until
    /// a caller assigns them.
    /// </summary>
    [UIModel]
    public class m_fmBarcode2DDemo
    {
        /// <summary>
        /// 窗体标题
        /// </summary>
        private String _formText;
        public String FormText
        {
            get { return this._formText; }
            set { this._formText = value; }
        }

        /// <summary>
        /// 标签-间隔
        /// </summary>
        private String _lblInterval;
        public String lblInterval
        {
            get { return this._lblInterval; }
            set { this._lblInterval = value; }
        }
        /// <summary>
        /// 标签-时间：
        /// </summary>
        private String _lblTime;
        public String lblTime
        {
            get { return this._lblTime; }
            set { this._lblTime = value; }
        }
        /// <summary>
        /// Lable总计
        /// </summary>
        private String _lblTotal;
        /// <summary>
        /// Total-count label text; m_fmBarcode2D_S keeps the same kind of text under the name
        /// lblCount, so code filling both classes must map the names.
        /// </summary>
        public String lblTotal
        {
            get { return this._lblTotal; }
            set { this._lblTotal = value; }
        }
        /// <summary>
        /// Label成功
        /// </summary>
        private String _lblSuccess;
        /// <summary>
        /// Success-count label text, named lblSuccessCount in m_fmBarcode2D_S.
        /// </summary>
        public String lblSuccess
        {
            get { return this._lblSuccess; }
            set { this._lblSuccess = value; }
        }
        /// <summary>
        /// Button 清除结果
        /// </summary>
        private String _btnClear;
        /// <summary>
        /// Clear-results button text; the matching property in m_fmBarcode2D_S is spelled btnClean.
        /// </summary>
        public String btnClear
        {
            get { return this._btnClear; }
            set { this._btnClear = value; }
        }
        /// <summary>
        /// Button 开始扫描
        /// </summary>
        private String _btnScan;
        public String btnScan
        {
            get { return this._btnScan; }
            set { this._btnScan = value; }
        }
        /// <summary>
        /// 按钮-停止扫描
        /// </summary>
        private String _btnScan_Stop;
        /// <summary>
        /// Stop-scan text is a separate value from btnScan; setting one leaves the other as it was.
        /// </summary>
        public String btnScan_Stop
        {
            get { return this._btnScan_Stop; }
            set { this._btnScan_Stop = value; }
        }
        /// <summary>
        ///工作模式
        /// </summary>
        private String _menuMode;
        /// <summary>
        /// Parent menu caption for the work mode, stored apart from its single and continuous
        /// entries below.
        /// </summary>
        public String menuMode
        {
            get { return this._menuMode; }
            set { this._menuMode = value; }
        }

        /// <summary>
        ///菜单模式-单次
        /// </summary>
        private String _menuSingle;
        public String menuSingle
        {
            get { return this._menuSingle; }
            set { this._menuSingle = value; }
        }

        /// <summary>
        ///菜单模式-连续
        /// </summary>
        private String _menuContinuously;
        public String menuContinuously
        {
            get { return this._menuContinuously; }
            set { this._menuContinuously = value; }
        }
        /// <summary>
        ///菜单设置
        /// </summary>
        private String _menuFormat;
        public String menuFormat
        {
            get { return this._menuFormat; }
            set { this._menuFormat = value; }
        }
        /// <summary>
        /// 状态栏-初始
        /// </summary>
        private String _stu_Init;
        /// <summary>
        /// Initial status text; m_fmBarcode2D_S has no counterpart and carries only the single and
        /// continuous status strings.
        /// </summary>
        public String stu_Init
        {
            get { return this._stu_Init; }
            set { this._stu_Init = value; }
        }
        /// <summary>
        /// 状态栏-单次
        /// </summary>
        private String _stu_Single;
        public String stu_Single
        {
            get { return this._stu_Single; }
            set { this._stu_Single = value; }
        }

        /// <summary>
        /// 状态栏-连续
        /// </summary>
        private String _stu_Continuously;
        public String stu_Continuously
        {
            get { return this._stu_Continuously; }
            set { this._stu_Continuously = value; }
        }

        /// <summary>
        /// 提示-连续扫描
        /// </summary>
        private String _Msg_Continuously;
        /// <summary>
        /// Message text for continuous scanning, kept distinct from the general Msg_Tips prompt
        /// below.
        /// </summary>
        public String Msg_Continuously
        {
            get { return this._Msg_Continuously; }
            set { this._Msg_Continuously = value; }
        }

        /// <summary>
        /// 提示框
        /// </summary>
        private String _Msg_Tips;
        public String Msg_Tips
        {
            get { return this._Msg_Tips; }
            set { this._Msg_Tips = value; }
        }
    }
}
