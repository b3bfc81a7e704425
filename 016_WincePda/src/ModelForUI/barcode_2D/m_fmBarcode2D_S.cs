/*
 * Holds the display strings for a 2D barcode scanning window: the title, menu entries for format,
 * photo, code type, work mode and its single, continuous and other choices, a chkScan caption,
 * count labels, scan, stop and clear buttons, status-bar and prompt texts, and interval and time
 * labels. It overlaps much of m_fmBarcode2DDemo but adds menuPhoto, menuCodeType, menuOther,
 * chkScan and Msg_2DEnable, drops stu_Init, and renames the count labels and the clear button.
 * Each property only stores and returns its own private string.
 */
using System;
using Repository;

namespace ModelForUI.barcode_2D
{
    /// <summary>
    /// No constructor is declared, so all twenty-one string fields start null until a caller sets
    /// them.
    /// </summary>
    [UIModel]
    public class m_fmBarcode2D_S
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
        /// 格式选项
        /// </summary>
        private String _menuFormat;
        public String menuFormat
        {
            get { return this._menuFormat; }
            set { this._menuFormat = value; }
        }
        /// <summary>
        /// 相片选项
        /// </summary>
        private String _menuPhoto;
        public String menuPhoto
        {
            get { return this._menuPhoto; }
            set { this._menuPhoto = value; }
        }
        /// <summary>
        /// 格式选项
        /// </summary>
        private String _menuCodeType;
        /// <summary>
        /// Code-type menu text, stored apart from menuFormat; setting either leaves the other
        /// unchanged.
        /// </summary>
        public String menuCodeType
        {
            get { return this._menuCodeType; }
            set { this._menuCodeType = value; }
        }
        /// <summary>
        /// 备用按钮
        /// </summary>
        private String _chkScan;
        /// <summary>
        /// Caption text for chkScan; only a string is kept here, with no checked state.
        /// </summary>
        public String chkScan
        {
            get { return this._chkScan; }
            set { this._chkScan = value; }
        }
        /// <summary>
        /// Lable总计
        /// </summary>
        private String _lblCount;
        /// <summary>
        /// Total-count label text, which m_fmBarcode2DDemo holds as lblTotal.
        /// </summary>
        public String lblCount
        {
            get { return this._lblCount; }
            set { this._lblCount = value; }
        }
        /// <summary>
        /// Label成功
        /// </summary>
        private String _lblSuccessCount;
        /// <summary>
        /// Success-count label text, held as lblSuccess in m_fmBarcode2DDemo.
        /// </summary>
        public String lblSuccessCount
        {
            get { return this._lblSuccessCount; }
            set { this._lblSuccessCount = value; }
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
        /// 二维码功能提示
        /// </summary>
        private String _Msg_2DEnable;
        /// <summary>
        /// Prompt text about the 2D function, a value that m_fmBarcode2DDemo does not carry.
        /// </summary>
        public String Msg_2DEnable
        {
            get { return this._Msg_2DEnable; }
            set { this._Msg_2DEnable = value; }
        }
        /// <summary>
        /// Button 清除结果
        /// </summary>
        private String _btnClean;
        /// <summary>
        /// Clear-results button text, named btnClear in m_fmBarcode2DDemo.
        /// </summary>
        public String btnClean
        {
            get { return this._btnClean; }
            set { this._btnClean = value; }
        }
        /// <summary>
        ///工作模式
        /// </summary>
        private String _menuMode;
        public String menuMode
        {
            get { return this._menuMode; }
            set { this._menuMode = value; }
        }

        /// <summary>
        ///菜单模式-其他
        /// </summary>
        private String _menuOther;
        /// <summary>
        /// Text for the "other" work-mode menu entry, an option the demo model lacks alongside its
        /// single and continuous entries.
        /// </summary>
        public String menuOther
        {
            get { return this._menuOther; }
            set { this._menuOther = value; }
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
        /// 状态栏-单次
        /// </summary>
        private String _stu_Single;
        /// <summary>
        /// Only single and continuous status texts exist here; there is no initial-status string
        /// like stu_Init in the demo model.
        /// </summary>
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
        /// <summary>
        /// 按钮-停止扫描
        /// </summary>
        private String _btnScan_Stop;
        /// <summary>
        /// Stop-scan text, declared after the prompts here but matching btnScan_Stop in the demo
        /// model by name.
        /// </summary>
        public String btnScan_Stop
        {
            get { return this._btnScan_Stop; }
            set { this._btnScan_Stop = value; }
        }
        /// <summary>
        /// 标签-间隔
        /// </summary>
        private String _lblInterval;
        /// <summary>
        /// The interval and time label texts below share names with m_fmBarcode2DDemo, so the same
        /// assignments fit either class.
        /// </summary>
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
    }
}
