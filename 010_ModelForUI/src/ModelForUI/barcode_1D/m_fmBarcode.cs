/*
 * Carries the display strings for the barcode scanning form as plain get/set string properties
 * with no defaults or validation, so each one reads null until something assigns it. The form
 * replaces its own default instance with the one returned by Repository.ModelAdapter.ToModel. It
 * then copies FormText, btnScan, both column headers and several stu_ strings into its title,
 * button, list columns and status bar. The members fall into groups: caption and labels, column
 * headers, menu entries, stu_ status texts, button captions and Msg_ message texts.
 */
namespace ModelForUI.barcode_1D
{
    /// <summary>
    /// 一维码界面对应实体ModelForUi
    /// </summary>
    public class m_fmBarcode
    {
        /// <summary>
        /// Copied into the form's window title by SetControlsLanguage when the form is constructed.
        /// </summary>
        private string _FormText;
        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }
        private string _lblInterval;
        public string lblInterval
        {
            get { return _lblInterval; }
            set { _lblInterval = value; }
        }
        private string _lbltime;
        public string lbltime
        {
            get { return _lbltime; }
            set { _lbltime = value; }
        }

        /// <summary>
        /// Text for the list's first column, the barcode content column; SetControlsLanguage writes
        /// it to Columns[0], so it depends on the column order built in InitializeComponent.
        /// </summary>
        private string _columnHeader1;
        public string columnHeader1
        {
            get { return _columnHeader1; }
            set { _columnHeader1 = value; }
        }

        /// <summary>
        /// Header for the second column, which holds how many times each barcode has been read;
        /// SetControlsLanguage writes it to Columns[1].
        /// </summary>
        private string _columnHeader2;
        public string columnHeader2
        {
            get { return _columnHeader2; }
            set { _columnHeader2 = value; }
        }

        /// <summary>
        /// Menu caption strings start here; each has its own backing field, so adding an entry
        /// means another field and property in the same shape.
        /// </summary>
        private string _menuData;
        public string menuData
        {
            get { return _menuData; }
            set { _menuData = value; }
        }

        private string _menuClear;
        public string menuClear
        {
            get { return _menuClear; }
            set { _menuClear = value; }
        }

        private string _menuSaveData;
        public string menuSaveData
        {
            get { return _menuSaveData; }
            set { _menuSaveData = value; }
        }

        private string _menuReadData;
        public string menuReadData
        {
            get { return _menuReadData; }
            set { _menuReadData = value; }
        }

        private string _menuMode;
        public string menuMode
        {
            get { return _menuMode; }
            set { _menuMode = value; }
        }

        private string _menuSingle;
        public string menuSingle
        {
            get { return _menuSingle; }
            set { _menuSingle = value; }
        }

        private string _menuCon;
        public string menuCon
        {
            get { return _menuCon; }
            set { _menuCon = value; }
        }
        private string _menuCloud;
        public string menuCloud
        {
            get { return _menuCloud; }
            set { _menuCloud = value; }
        }

        private string _menuUpload;
        public string menuUpload
        {
            get { return _menuUpload; }
            set { _menuUpload = value; }
        }
        private string _menuDownload;
        public string menuDownload
        {
            get { return _menuDownload; }
            set { _menuDownload = value; }
        }
        private string _menuCloudHelp;
        public string menuCloudHelp
        {
            get { return _menuCloudHelp; }
            set { _menuCloudHelp = value; }
        }
        private string _menuHelp;
        public string menuHelp
        {
            get { return _menuHelp; }
            set { _menuHelp = value; }
        }



        /// <summary>
        /// Status-bar texts. stu_SingleScan is shown when the form is built and again on load.
        /// stu_ScanSuccess is shown after a read returns non-empty text, and stu_ScanFailed after
        /// an empty one. The last two are written on the UI thread through Invoke from the scan
        /// worker.
        /// </summary>
        private string _stu_SingleScan;
        public string stu_SingleScan
        {
            get { return _stu_SingleScan; }
            set { _stu_SingleScan = value; }
        }
        private string _stu_ContinuousScan;
        public string stu_ContinuousScan
        {
            get { return _stu_ContinuousScan; }
            set { _stu_ContinuousScan = value; }
        }
        private string _stu_ScanSuccess;
        public string stu_ScanSuccess
        {
            get { return _stu_ScanSuccess; }
            set { _stu_ScanSuccess = value; }
        }

        private string _stu_ScanFailed;
        public string stu_ScanFailed
        {
            get { return _stu_ScanFailed; }
            set { _stu_ScanFailed = value; }
        }

        private string _stu_Uploading;
        public string stu_Uploading
        {
            get { return _stu_Uploading; }
            set { _stu_Uploading = value; }
        }

        private string _stu_UploadSuccess;
        public string stu_UploadSuccess
        {
            get { return _stu_UploadSuccess; }
            set { _stu_UploadSuccess = value; }
        }
        /// <summary>
        /// Button captions follow; btnScan is written to the scan button both in
        /// SetControlsLanguage and again in MainForm_Load.
        /// </summary>
        private string _btnScan_Stop;
        public string btnScan_Stop
        {
            get { return _btnScan_Stop; }
            set { _btnScan_Stop = value; }
        }

        private string _btnScan;
        public string btnScan
        {
            get { return _btnScan; }
            set { _btnScan = value; }
        }
        /// <summary>
        /// Message texts with the Msg_ prefix run from here to the end of the class, apart from the
        /// final UploadFailed.
        /// </summary>
        private string _Msg_SaveSuccess;
        public string Msg_SaveSuccess
        {
            get { return _Msg_SaveSuccess; }
            set { _Msg_SaveSuccess = value; }
        }

        private string _Msg_DataNull;
        public string Msg_DataNull
        {
            get { return _Msg_DataNull; }
            set { _Msg_DataNull = value; }
        }

        private string _Msg_ContentFailure;
        public string Msg_ContentFailure
        {
            get { return _Msg_ContentFailure; }
            set { _Msg_ContentFailure = value; }
        }

        private string _Msg_ContinuousScan;
        public string Msg_ContinuousScan
        {
            get { return _Msg_ContinuousScan; }
            set { _Msg_ContinuousScan = value; }
        }

        private string _Msg_Tips;
        public string Msg_Tips
        {
            get { return _Msg_Tips; }
            set { _Msg_Tips = value; }
        }

        private string _Msg_Help;
        public string Msg_Help
        {
            get { return _Msg_Help; }
            set { _Msg_Help = value; }
        }

        private string _Msg_BarcodeNull;
        public string Msg_BarcodeNull
        {
            get { return _Msg_BarcodeNull; }
            set { _Msg_BarcodeNull = value; }
        }

        private string _Msg_ServerNotResponding;
        public string Msg_ServerNotResponding
        {
            get { return _Msg_ServerNotResponding; }
            set { _Msg_ServerNotResponding = value; }
        }

        private string _Msg_NoNetWork;
        public string Msg_NoNetWork
        {
            get { return _Msg_NoNetWork; }
            set { _Msg_NoNetWork = value; }
        }

        /// <summary>
        /// A second no-network text kept in its own field, independent of Msg_NoNetWork.
        /// </summary>
        private string _Msg_NoNetWork_2;
        public string Msg_NoNetWork_2
        {
            get { return _Msg_NoNetWork_2; }
            set { _Msg_NoNetWork_2 = value; }
        }

        private string _Msg_NoRecords;
        public string Msg_NoRecords
        {
            get { return _Msg_NoRecords; }
            set { _Msg_NoRecords = value; }
        }

        private string _Msg_DownloadSuccess;
        public string Msg_DownloadSuccess
        {
            get { return _Msg_DownloadSuccess; }
            set { _Msg_DownloadSuccess = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this name has no Msg_ or stu_ prefix; any code that matches these
        /// properties by name has to use this exact spelling.
        /// </summary>
        private string _UploadFailed;
        public string UploadFailed
        {
            get { return _UploadFailed; }
            set { _UploadFailed = value; }
        }
    }
}
